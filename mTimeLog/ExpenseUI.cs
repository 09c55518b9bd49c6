using System;
using System.Data;
using System.Windows.Forms;
using Resco.Controls.AdvancedList;

namespace mTimeLog
{
	/// <summary>
	/// Loads the pickers and the logs list of the Expense, Mileage, TimeLog and Invoice screens
	/// (WhatPanel) and of the main screen. Like UserInterface, data is fetched on the calling
	/// thread, and only the binding runs on the controls' thread through Invoke.
	/// </summary>
	public class ExpenseUI
	{
		#region Declerations
		private DataTable myclientDT;
		private DataTable myprojectDT;
		private DataTable mytaskDT;
		private DataTable myexpensetypeDT;
		/// <summary>
		/// Data shown in the AdvancedList control
		/// </summary>
		private DataView myadvlDV;
		/// <summary>
		/// Demonstrates EventHandler IsLoadingEnded
		/// </summary>
		public event IsLoadingComplete OnIsLoadingComplete;

		private ComboBox myclientcbx;
		private ComboBox myprojectscbx;
		private ComboBox mytaskscbx;
		private ComboBox myexpensetypecbx;
		private AdvancedList myadl;
		//Which screen is loaded: Expense, Mileage, TimeLog or Invoice
		private string whatpanel = "";
		//Which entries the invoice list shows: All, TimeLogs, Expenses or Mileage
		private string loadwhat = "All";
		private string rowfilter = "";
		private string sortby = "";
		private string sortorder = "ASC";
		#endregion Declerations

		#region Properies
		public string WhatPanel
		{
			get { return this.whatpanel; }
			set { this.whatpanel = value; }
		}
		public ComboBox myClientCBX
		{
			get { return this.myclientcbx; }
			set { this.myclientcbx = value; }
		}
		public ComboBox myProjectsCBX
		{
			get { return this.myprojectscbx; }
			set { this.myprojectscbx = value; }
		}
		public ComboBox myTasksCBX
		{
			get { return this.mytaskscbx; }
			set { this.mytaskscbx = value; }
		}
		public ComboBox myExpenseTypeCBX
		{
			get { return this.myexpensetypecbx; }
			set { this.myexpensetypecbx = value; }
		}
		public AdvancedList myADVL
		{
			get { return this.myadl; }
			set { this.myadl = value; }
		}
		public string RowFilter
		{
			get { return this.rowfilter; }
			set { this.rowfilter = value; }
		}
		public string SortBy
		{
			get { return this.sortby; }
			set { this.sortby = value; }
		}
		public string SortOrder
		{
			get { return this.sortorder; }
			set { this.sortorder = value; }
		}
		public string LoadWhat
		{
			get { return this.loadwhat; }
			set { this.loadwhat = value; }
		}
		#endregion Properties

		#region eventhandler
		/// <summary>
		/// Demonstrates EventHandler IsLoadingEnded
		/// </summary>
		public delegate void IsLoadingComplete(bool donestr);
		#endregion eventhandler

		#region Methods
		#region Public Methods
		/// <summary>
		/// Fills the client, project and task combo boxes, and for the Expense screen the expense
		/// types, each with index 0 selected.
		/// </summary>
		public void PopulateMyComboBox()
		{
			try
			{
				myclientDT = Global.Data.ListClients();
				myprojectDT = Global.Data.ListProjects();
				mytaskDT = Global.Data.ListTasks();
				this.myclientcbx.Invoke(new System.EventHandler(this.MyComboBoxInvoke));
				if (whatpanel == "Expense")
				{
					myexpensetypeDT = Global.Data.ListExpenseType();
					this.myexpensetypecbx.Invoke(new System.EventHandler(this.MyExpenseTypeInvoke));
				}
			}
			catch (Exception ex)
			{
				Global.HandleError(this, ex);
			}
		}

		/// <summary>
		/// Loads the screen's list, filtered by RowFilter and sorted by "SortBy SortOrder", into
		/// myADVL, then raises OnIsLoadingComplete(false).
		/// </summary>
		public void PopulateMyADVL()
		{
			try
			{
				DataTable dt;
				if (whatpanel == "Expense")
					dt = Global.Data.ListExpenses();
				else if (whatpanel == "Mileage")
					dt = Global.Data.ListMileage();
				else if (whatpanel == "TimeLog")
					dt = Global.Data.ListTimeLogs();
				else
					dt = ListInvoiceEntries();

				myadvlDV = new DataView(dt);
				myadvlDV.RowFilter = rowfilter;
				if (sortby != "")
					myadvlDV.Sort = sortby + " " + sortorder;

				this.myadl.Invoke(new System.EventHandler(this.MyADVLInvoke));
				OnIsLoadingComplete(false);
			}
			catch (Exception ex)
			{
				Global.HandleError(this, ex);
			}
		}
		#endregion Public Methods

		#region Private Methods
		/// <summary>
		/// The unpaid entries for the invoice list, in the columns that LocalStorage's
		/// ListNonPaid methods write by index.
		/// </summary>
		private DataTable ListInvoiceEntries()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("EntryType");
			dt.Columns.Add("FollowupFlag");
			dt.Columns.Add("BillingStatus");
			dt.Columns.Add("EntryDate");
			dt.Columns.Add("EntryDetail");
			dt.Columns.Add("ClientName");
			dt.Columns.Add("ProjectName");
			dt.Columns.Add("TaskName");
			dt.Columns.Add("EntryID");
			dt.Columns.Add("EntrySortDate", typeof(DateTime));
			dt.Columns.Add("EntryMileageTotal");
			dt.Columns.Add("EntryMileageRate");
			dt.Columns.Add("EntryExpensePaidMethod");
			dt.Columns.Add("EntryExpenseTypeName");
			dt.Columns.Add("EntryTimeLogHourly");
			dt.Columns.Add("EntryTimeLogTaxe1");
			dt.Columns.Add("EntryTimeLogTaxe2");

			if (loadwhat == "All" || loadwhat == "TimeLogs")
				Global.Data.ListNonPaidTimeLogs(dt);
			if (loadwhat == "All" || loadwhat == "Expenses")
				Global.Data.ListNonPaidExpenses(dt);
			if (loadwhat == "All" || loadwhat == "Mileage")
				Global.Data.ListNonPaidMileage(dt);
			return dt;
		}

		private void MyComboBoxInvoke(object sender, EventArgs e)
		{
			BindComboBox(this.myclientcbx, myclientDT, "ClientID", "ClientName");
			BindComboBox(this.myprojectscbx, myprojectDT, "ProjectID", "ProjectName");
			BindComboBox(this.mytaskscbx, mytaskDT, "TaskID", "TaskName");
		}

		private void MyExpenseTypeInvoke(object sender, EventArgs e)
		{
			BindComboBox(this.myexpensetypecbx, myexpensetypeDT, "ExpenseTypeID", "ExpenseTypeName");
		}

		private void BindComboBox(ComboBox cbx, DataTable dt, string valuemember, string displaymember)
		{
			cbx.DataSource = null;
			cbx.Items.Clear();
			cbx.ValueMember = valuemember;
			cbx.DisplayMember = displaymember;
			cbx.DataSource = dt;
			// Index 0 is the "<UnFiled>" seed row, which the screens take as no selection.
			cbx.SelectedIndex = 0;
		}

		private void MyADVLInvoke(object sender, EventArgs e)
		{
			this.myADVL.DataSource = this.myadvlDV;
			this.myADVL.ActiveRowIndex = -1;
		}
		#endregion Private Methods
		#endregion Methods
	}
}
