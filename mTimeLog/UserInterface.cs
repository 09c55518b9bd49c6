using System;
using System.Data;
using System.Windows.Forms;
using Resco.Controls.AdvancedList;

namespace mTimeLog
{
	/// <summary>
	/// Loads the list chosen by ShowPanel into myADVL and, for clients and projects, a lookup list
	/// into myCBX. Data is fetched on the calling thread, and only the binding runs on the
	/// controls' thread through Invoke.
	/// </summary>
	public class UserInterface
	{
		#region Declerations
		/// <summary>
		/// Data shown in the AdvancedList control
		/// </summary>
		private DataTable myadvlDT = new DataTable();
		/// <summary>
		/// Data shown in the ComboBox control
		/// </summary>
		private DataTable mycbxDT = new DataTable();
		/// <summary>
		/// Demonstrates EventHandler IsLoadingEnded
		/// </summary>
		public event IsLoadingComplete OnIsLoadingComplete;

		/// <summary>
		/// Initialize AdvancedList Control
		/// </summary>
		private AdvancedList myadl;
		/// <summary>
		/// Initialize ComboBox Control
		/// </summary>
		private ComboBox mycbx;
		//Which opened list panel index (Client index, Project index etc)
		private int mylistpanel;
		#endregion Declerations


		#region Properies
		/// <summary>
		/// Get/Set Method for myADVL
		/// </summary>
		public AdvancedList myADVL
		{
			get
			{
				return this.myadl;
			}
			set
			{
				this.myadl = value;
			}
		}
		/// <summary>
		/// Get/Set Method for myCBX
		/// </summary>
		public ComboBox myCBX
		{
			get
			{
				return this.mycbx;
			}
			set
			{
				this.mycbx = value;
			}
		}
		/// <summary>
		/// Get/Set Method for ShowPanel
		/// </summary>
		public int ShowPanel
		{
			get
			{
				return this.mylistpanel;
			}
			// ShowPanel, myADVL and myCBX must all be set before PopulateMyfrmList runs.
			set
			{
				this.mylistpanel = value;
			}
		}
		#endregion Properties

		#region Enum
		public enum ListPanel
		{
			Clients = 1,
			Projects = 2,
			Tasks = 3,
			Rates = 4,
			ExpenseType = 5

		}

		#endregion Enum

		#region eventhandler
		/// <summary>
		/// Demonstrates EventHandler IsLoadingEnded
		/// </summary>
		public delegate void IsLoadingComplete(bool donestr);

		#endregion eventhandler
		#region Methods
		#region Public Methods
		/// <summary>
		/// Populate clients,projects,tasks,rates,expenses methods assign to mycbx,myadvl
		/// </summary>
		public void PopulateMyfrmList()
		{
			try
			{
				// ShowPanel is compared against ListPanel values. Any other value loads nothing
				// but still raises the completion event.
				if (mylistpanel == (int)ListPanel.Clients)
				{
					myadvlDT = Global.Data.ListClients();

					// Invoke waits for the handler, which reads myadvlDT, so the field must be
					// assigned before this call.
					this.myadl.Invoke(new System.EventHandler(this.MyADVLInvoke));

					mycbxDT = Global.Data.ListRateProfile();

					this.mycbx.Invoke(new System.EventHandler(this.MyComboBoxInvoke));

				}
				else if (mylistpanel == (int)ListPanel.Projects)
				{
					myadvlDT = Global.Data.ListProjects();

					this.myadl.Invoke(new System.EventHandler(this.MyADVLInvoke));

					mycbxDT = Global.Data.ListClients();

					this.mycbx.Invoke(new System.EventHandler(this.MyComboBoxInvoke));

				}
				else if (mylistpanel == (int)ListPanel.Tasks)
				{
					myadvlDT = Global.Data.ListTasks();

					this.myadl.Invoke(new System.EventHandler(this.MyADVLInvoke));

				}
				else if (mylistpanel == (int)ListPanel.Rates)
				{
					myadvlDT = Global.Data.ListRateProfile();

					this.myadl.Invoke(new System.EventHandler(this.MyADVLInvoke));

				}
				else if (mylistpanel == (int)ListPanel.ExpenseType)
				{

					myadvlDT = Global.Data.ListExpenseType();

					this.myadl.Invoke(new System.EventHandler(this.MyADVLInvoke));

				}
				// A subscriber must be attached before this runs. The event is raised only when
				// every load above succeeded.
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
		/// COMBOBOX INVOKE IS USED TO INDICATE THAT WE ARE GOING TO INVOKE A FILLING MECHANISM FOR COMBOBOX 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MyComboBoxInvoke(object sender, EventArgs e)
		{
			// The data source is cleared before Items.Clear because a bound ComboBox does not
			// allow its items to be changed. Hiding the box avoids repaints while it is rebound.
			this.mycbx.DataSource = null;
			this.mycbx.Visible = false;
			this.mycbx.Items.Clear();
			// The member names must match the columns of the table loaded for that panel: rate
			// profile columns for clients, and client columns for projects.
			if (mylistpanel == (int)ListPanel.Clients)
			{
				//Properties of mycbx assigned below
				this.mycbx.ValueMember = "RateProfileID";
				this.mycbx.DisplayMember = "RateProfileName";
			}
			else if (mylistpanel == (int)ListPanel.Projects)
			{
				this.mycbx.ValueMember = "ClientID";
				this.mycbx.DisplayMember = "ClientName";
			}
			else
			{
				this.mycbx.ValueMember = "ID";
				this.mycbx.DisplayMember = "Text";
			}
			//Data to assigned for mycbx
			this.mycbx.DataSource = this.mycbxDT;
			// This selects the first row; an empty table has none to select.
			if (this.mycbxDT.Rows.Count > 0)
				this.mycbx.SelectedIndex = 0;
			this.mycbx.Visible = true;
		}

		/// <summary>
		/// ADVLINVOKE INDCATES THAT WE GOING TO INVOKE A FILLING METHOD WHICH IS CALLED IN OUR FORM
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MyADVLInvoke(object sender, EventArgs e)
		{
			this.myADVL.DataSource = this.myadvlDT;
			// An index of -1 leaves no row active after the reload.
			this.myADVL.ActiveRowIndex = -1;

		}
	}
	#endregion Private Methods

	#endregion Methods
}
