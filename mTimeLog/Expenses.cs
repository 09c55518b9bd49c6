/*
 * Lets the user enter, edit, list and delete expense records on a Windows CE form built from three
 * full-size panels: details, notes and a log list, with only one shown at a time. The constructor
 * moves the designer's controls into these panels. Expenses_Load fills the combo boxes, and
 * LoadAdvlData fills the list, each by handing the controls to an ExpenseUI that runs on a worker
 * thread. While the list loads, RowSelect is detached and is attached again through ExpenseUI's
 * OnIsLoadingComplete callback. Selecting a row reads that record by ID through Global.Data into
 * the details and notes controls, and Save inserts or updates depending on the hidden ID box.
 * Filter and sort choices are kept in three int fields and persisted in Global.Settings.
 * GetRowFilter and GetSortBy turn them into strings for ExpenseUI, and SetFilterMenu turns them
 * into menu check marks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;
using System.Threading;
using Resco.Controls.AdvancedList;


namespace mTimeLog
{
	/// <summary>
	/// Summary description for Expenses.
	/// </summary>
	public class Expenses : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ComboBox cbxClients;
		private System.Windows.Forms.ComboBox cbxProjects;
		private System.Windows.Forms.ComboBox cbxTasks;
		private System.Windows.Forms.ComboBox cbType;
		/// <summary>
		/// Save and Done sit on the details panel. Both are RegImgBtn controls with white bold
		/// italic text.
		/// </summary>
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnSave;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnDone;
		private System.Windows.Forms.TextBox txtbxAmount;
		private System.Windows.Forms.CheckBox chkbxReceipt;
		private System.Windows.Forms.Label lblDate;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnNotes;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnLogs;
		private System.Windows.Forms.Panel pnlExpense;
		/// <summary>
		/// Not created by InitializeComponent; the constructor builds it and puts it in lblDate's
		/// place. Its Text is the date string that btnSave_Click passes to AddExpense and
		/// UpdateExpense.
		/// </summary>
		private DatePicker ctlDPicker1;
		private System.Windows.Forms.Panel pnlExpenseNotes;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlNotesDetails;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlNotesLogs;
		/// <summary>
		/// These three panel objects hold the designer's controls after construction. Their Visible
		/// flags decide which panel vScrollBar1_ValueChanged moves.
		/// </summary>
		private pnlExpenseDetails mynewexpensedetailpnl;
		private pnlExpenseNotes mynewexpensenotespnl;
		private pnlExpenseLogs mynewexpenselogspnl;
		private System.Windows.Forms.TextBox txtbxExpenseNote;
		/// <summary>
		/// Hidden by the designer and shown only while the input panel is enabled. The designer
		/// sets Maximum 65 and SmallChange 5.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar1;
		/// <summary>
		/// Its EnabledChanged event shifts the panels and shows or hides the scroll bar. Dispose
		/// releases it.
		/// </summary>
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.ComboBox cbxAmountType;
		private System.Windows.Forms.Panel pnlExpenseLog;
		private Resco.Controls.AdvancedList.AdvancedList advlExpenseLogs;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlLogLogs;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlLogDetails;
		/// <summary>
		/// Holds the most recently started worker, from Expenses_Load or LoadAdvlData; each start
		/// replaces the reference.
		/// </summary>
		private System.Threading.Thread trd;
		/// <summary>
		/// Hidden and never typed into. Empty means the form holds a new, unsaved expense;
		/// otherwise it holds the ID of the record loaded by advlExpenseLogs_RowSelect. Save and
		/// Delete both branch on it.
		/// </summary>
		private System.Windows.Forms.TextBox txtbxExpenseID;
		/// <summary>
		/// The three radio buttons map to billing status 1, 2 and 3 in btnSave_Click and
		/// advlExpenseLogs_RowSelect. The designer checks Not billed.
		/// </summary>
		private System.Windows.Forms.RadioButton rbtnNotBilled;
		private System.Windows.Forms.RadioButton rbtnBilled;
		private System.Windows.Forms.RadioButton rbtnPaid;
		private System.Windows.Forms.CheckBox chkbxFollowUp;
		/// <summary>
		/// Private and Billable are kept mutually exclusive by their Click handlers, not by the
		/// controls themselves.
		/// </summary>
		private System.Windows.Forms.CheckBox chkbxPrivate;
		private System.Windows.Forms.CheckBox chkbxBillable;
		/// <summary>
		/// Four 16 by 16 images from the form's resources. The follow-up and billing status image
		/// cells of the list templates use them.
		/// </summary>
		private System.Windows.Forms.ImageList imglstExpense;
		private System.Windows.Forms.MenuItem mnuItem;
		private System.Windows.Forms.MenuItem mnuView;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.MenuItem mnuItemNew;
		/// <summary>
		/// The designer disables it, and every form reset disables it again.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuItemDelete;
		
		/// <summary>
		/// SetFilterMenu leaves exactly one of the five filter items checked, matching m_filterID.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuViewFilter;
		private System.Windows.Forms.MenuItem mnuViewFilterShowAll;
		private System.Windows.Forms.MenuItem mnuViewFilterPaid;
		private System.Windows.Forms.MenuItem mnuViewFilterUnPaid;
		private System.Windows.Forms.MenuItem mnuViewFilterBillable;
		private System.Windows.Forms.MenuItem mnuViewFilterPrivate;
		/// <summary>
		/// Holds the six sort-by items, a separator and the Ascending toggle.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuViewSort;
		private System.Windows.Forms.MenuItem mnuViewSortClients;
		private System.Windows.Forms.MenuItem mnuViewSortProjects;
		private System.Windows.Forms.MenuItem mnuViewSortTasks;
		private System.Windows.Forms.MenuItem mnuViewSortBillingStatus;
		private System.Windows.Forms.MenuItem mnuViewSortFollowUp;
		private System.Windows.Forms.MenuItem mnuSep2;
		/// <summary>
		/// Checked means m_sortOrder is ascending (0); mnuViewSortAsc_Click flips it.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuViewSortAsc;
		private System.Windows.Forms.MenuItem mnuViewSortDate;
		private System.Windows.Forms.MenuItem mnuToolsAbout;
		/// <summary>
		/// Either 0 or 1: the template index the next row validated by the list will get.
		/// </summary>
		private int curindex;
		/// <summary>
		/// Read from persisted settings by field initializers, which run before the constructor
		/// body, so SetFilterMenu at the end of the constructor already sees them. Filter: 0 all, 1
		/// paid, 2 unpaid, 3 billable, 4 private. Sort order: 0 ascending, 1 descending. Sort by: 0
		/// client, 1 project, 2 task, 3 date, 4 billing status, 5 follow-up.
		/// </summary>
		private int m_filterID=Global.Settings.GetInt(SettingKeys.LastExpenseFilter);
		private int m_sortOrder=Global.Settings.GetInt(SettingKeys.LastExpenseSortOrder);
		private int m_sortBy=Global.Settings.GetInt(SettingKeys.LastExpenseSort);

        

        /// <summary>
        /// InitializeComponent must run first, because everything after it reads or moves the
        /// designer's panels and lblDate.
        /// </summary>
        public Expenses()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			#region Build Amount Type Combo Box
			//Build database table for combobox1
			DataTable tb=new DataTable();
			// The IDs are ints, so that advlExpenseLogs_RowSelect's int SelectedValue matches them;
			// btnSave_Click converts SelectedValue back through ToString and ToInt32. These IDs are
			// stored as ExpensePaidMethod, so a row's ID must not change once records use it.
			tb.Columns.Add("ID", typeof(int));
			// Added without a type, so it holds strings; it is the text shown in the drop-down.
			tb.Columns.Add("Text");
			
			// Each row is an ID in column 0 and its display text in column 1, added in ID order
			// from 1 to 8.
			DataRow dr=tb.NewRow();
			dr[0]=1;
			dr[1] = "<UnFiled>";
			tb.Rows.Add(dr);

			dr=tb.NewRow();
			dr[0]=2;
			dr[1] = "Cash";
			tb.Rows.Add(dr);

			dr=tb.NewRow();
			dr[0]=3;
			dr[1] = "Check";
			tb.Rows.Add(dr);
			
			dr=tb.NewRow();
			dr[0]=4;
			dr[1] = "Visa";
			tb.Rows.Add(dr);

			dr=tb.NewRow();
			dr[0]=5;
			dr[1] = "MasterCard";
			tb.Rows.Add(dr);

			dr=tb.NewRow();
			dr[0]=6;
			dr[1] = "Discover";
			tb.Rows.Add(dr);

			dr=tb.NewRow();
			dr[0]=7;
			dr[1] = "Americain Express";
			tb.Rows.Add(dr);
			
			dr=tb.NewRow();
			dr[0]=8;
			dr[1]= "Other";
			tb.Rows.Add(dr);
			
			//Set up ComboBox Properties
			this.cbxAmountType.ValueMember="ID";
			// Value and display members are named before DataSource is set, so the binding uses ID
			// and Text as soon as the table is attached.
			this.cbxAmountType.DisplayMember="Text";
			// The table exists only as this data source; nothing else keeps a reference to it.
			this.cbxAmountType.DataSource=tb;
			// Index 0, whose ID is 1, is the default that every form reset returns to.
			this.cbxAmountType.SelectedIndex = 0;

			#endregion

			// Moves the designer-built controls from pnlExpense into a pnlExpenseDetails of the
			// same size under the same parent. Adding a control to a new Controls collection takes
			// it out of the old one. Bounds are read before pnlExpense is removed.
			mynewexpensedetailpnl=new pnlExpenseDetails();
			// Placed at the origin with the designer panel's size, which InitializeComponent sets
			// to 240 by 268.
			mynewexpensedetailpnl.Bounds=new Rectangle(0,0, pnlExpense.Width, pnlExpense.Height);
			// pnlExpense's parent is the form itself, where InitializeComponent added it.
			this.pnlExpense.Parent.Controls.Add(mynewexpensedetailpnl);
			mynewexpensedetailpnl.Controls.Add(this.txtbxExpenseID);
			mynewexpensedetailpnl.Controls.Add(this.btnNotes);
			mynewexpensedetailpnl.Controls.Add(this.btnLogs);
			mynewexpensedetailpnl.Controls.Add(this.lblDate);
			mynewexpensedetailpnl.Controls.Add(this.cbxClients);
			mynewexpensedetailpnl.Controls.Add(this.cbxProjects);
			mynewexpensedetailpnl.Controls.Add(this.cbxTasks);
			mynewexpensedetailpnl.Controls.Add(this.cbType);
			mynewexpensedetailpnl.Controls.Add(this.txtbxAmount);
			mynewexpensedetailpnl.Controls.Add(this.cbxAmountType);
			mynewexpensedetailpnl.Controls.Add(this.chkbxReceipt);
			mynewexpensedetailpnl.Controls.Add(this.btnSave);
			mynewexpensedetailpnl.Controls.Add(this.btnDone);

			this.pnlExpense.Parent.Controls.Remove(this.pnlExpense);
			// Each new panel is brought to the front in turn, so the logs panel ends up on top.
			// Which panel the user sees depends only on Visible.
			mynewexpensedetailpnl.BringToFront();
			mynewexpensedetailpnl.Visible=true;


			// The same move for the notes panel and, below, for the log panel. Only the details
			// panel starts visible, and the handlers keep exactly one of the three visible.
			mynewexpensenotespnl=new pnlExpenseNotes();
			mynewexpensenotespnl.Bounds=new Rectangle(0,0,this.pnlExpenseNotes.Width, this.pnlExpenseNotes.Height);
			this.pnlExpenseNotes.Parent.Controls.Add(mynewexpensenotespnl);			
			mynewexpensenotespnl.Controls.Add(this.btnpnlNotesDetails);
			mynewexpensenotespnl.Controls.Add(this.btnpnlNotesLogs);
			mynewexpensenotespnl.Controls.Add(this.chkbxFollowUp);
			mynewexpensenotespnl.Controls.Add(this.chkbxBillable);
			mynewexpensenotespnl.Controls.Add(this.chkbxPrivate);
			mynewexpensenotespnl.Controls.Add(this.rbtnNotBilled);
			mynewexpensenotespnl.Controls.Add(this.rbtnBilled);
			mynewexpensenotespnl.Controls.Add(this.rbtnPaid);
			mynewexpensenotespnl.Controls.Add(this.txtbxExpenseNote);
			this.pnlExpenseNotes.Parent.Controls.Remove(this.pnlExpenseNotes);			
			mynewexpensenotespnl.BringToFront();
			mynewexpensenotespnl.Visible = false;

			mynewexpenselogspnl=new pnlExpenseLogs();
			mynewexpenselogspnl.Bounds=new Rectangle(0,0, pnlExpenseLog.Width, pnlExpenseLog.Height);
			pnlExpenseLog.Parent.Controls.Add(mynewexpenselogspnl);
			mynewexpenselogspnl.Controls.Add(this.btnpnlLogDetails);
			mynewexpenselogspnl.Controls.Add(this.btnpnlLogLogs);
			mynewexpenselogspnl.Controls.Add(this.advlExpenseLogs);
			pnlExpenseLog.Parent.Controls.Remove(pnlExpenseLog);			
			mynewexpenselogspnl.BringToFront();
			mynewexpenselogspnl.Visible = false;

			// The picker takes the date label's place and bounds. It is added through
			// lblDate.Parent before the label is removed, because the label has no parent
			// afterwards.
			ctlDPicker1 = new DatePicker();
			// lblDate was moved into the details panel above, so its Location is relative to that
			// panel and the picker lands there too.
			ctlDPicker1.Bounds=new Rectangle(lblDate.Location.X,lblDate.Location.Y,lblDate.Width, lblDate.Height);
			ctlDPicker1.Format = DateTimePickerFormat.Short; // Format can also be Time or Custom
			lblDate.Parent.Controls.Add(ctlDPicker1);
			lblDate.Parent.Controls.Remove(lblDate);
            // Brings the menu check marks in line with the persisted filter and sort.
            SetFilterMenu();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The input panel is released however the form closes, not only through Done.
			if (disposing)
				inputPanel1.Dispose();
			// Disposes the form's controls, which include the three new panels, since they were
			// added to the form's Controls.
			base.Dispose( disposing );
		}

		/// <summary>
		/// The combo boxes are filled on a worker thread. The finally block runs as soon as the
		/// thread has started, so the wait cursor shows only briefly, not for the whole load.
		/// </summary>
		private void Expenses_Load(object sender, System.EventArgs e)
		{
			// Only the radio buttons get their background at load time; their color comes from
			// Global.Const.
			this.rbtnNotBilled.BackColor=Global.Const.Color_DarkBlue;
			rbtnBilled.BackColor=Global.Const.Color_DarkBlue;
			rbtnPaid.BackColor=Global.Const.Color_DarkBlue;

			// Gets only the four combo boxes, not the list. The list is first filled when the logs
			// panel is opened, because this handler does not call LoadAdvlData.
			ExpenseUI mynew = new ExpenseUI();
			mynew.WhatPanel="Expense";
			mynew.myClientCBX=this.cbxClients;
			mynew.myProjectsCBX=cbxProjects;
			mynew.myTasksCBX=cbxTasks;
			mynew.myExpenseTypeCBX=cbType;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			try
			{
				// PopulateMyComboBox runs on the new thread and fills the combo boxes passed in
				// above; this handler does not wait for it.
				ThreadStart myThreadDelegate = new ThreadStart(mynew.PopulateMyComboBox);			
				trd = new Thread(myThreadDelegate);
				trd.Start();
				// Sleep(0) gives up the rest of the time slice so the new thread can begin
				// running.
				Thread.Sleep(0);
			}
            catch (Exception ex){MessageBox.Show(ex.Message);}
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }



		}

		/// <summary>
		/// Attached to ExpenseUI.OnIsLoadingComplete. True detaches the RowSelect handler and false
		/// attaches it. Removing a handler that is not attached does nothing, but every false adds
		/// one more. Two falses without a true between them make RowSelect run twice per selection.
		/// </summary>
		private void OnIsLoadingMessage(bool donestr)
		{
			if (donestr)
			{this.advlExpenseLogs.RowSelect-=new Resco.Controls.AdvancedList.RowEventHandler(this.advlExpenseLogs_RowSelect);}
			else
			{this.advlExpenseLogs.RowSelect+=new Resco.Controls.AdvancedList.RowEventHandler(this.advlExpenseLogs_RowSelect);}
		}


        /// <summary>
        /// Billing status 3 is Paid, as set by rbtnPaid in btnSave_Click, so "unpaid" means status
        /// 1 or 2. ID 0 and any unknown ID give string.Empty.
        /// </summary>
        private string GetRowFilter()
        {
            // Turns m_filterID into a DataView-style row filter string for ExpenseUI. For example,
            // m_filterID 1 (Paid) gives "ExpenseBillingStatus = 3", and 2 (UnPaid) gives
            // "ExpenseBillingStatus <> 3".
            switch (m_filterID)
            {
                case (int)Global.FilterTypes.Billable: return "ExpenseBillable = true";
                case (int)Global.FilterTypes.Paid: return "ExpenseBillingStatus = " + (int)Global.BillingStatus.Paid;
                case (int)Global.FilterTypes.UnPaid: return "ExpenseBillingStatus <> " + (int)Global.BillingStatus.Paid;
                case (int)Global.FilterTypes.Private:return "ExpensePrivate = true";
            }
            // The empty string is what ExpenseUI receives for Show All (0).
            return string.Empty;
        }

        /// <summary>
        /// The names returned must be columns of the data ExpenseUI loads. ID 0 and any unknown ID
        /// sort by ClientName.
        /// </summary>
        private string GetSortBy()
        {
            // For example, m_sortBy 3 gives "ExpenseDate". A stored 0, or a value outside 1 to 5,
            // falls through to the client name below.
            switch (m_sortBy)
            {
                case (int)Global.SortBy.Projects: return "ProjectName";
                case (int)Global.SortBy.Tasks: return "TaskName";
                case (int)Global.SortBy.Date: return "ExpenseDate";
                case (int)Global.SortBy.BillingStatus: return "ExpenseBillingStatus";
                case (int)Global.SortBy.FollowUp: return "ExpenseFollowUp";
            }
            return "ClientName";
        }

        /// <summary>
        /// Builds the filter, sort column and sort direction from the three setting fields and
        /// hands them to a fresh ExpenseUI. That ExpenseUI fills advlExpenseLogs on a worker
        /// thread, so the method returns before the list is full.
        /// </summary>
        private void LoadAdvlData()
        {
            // Restarts the row striping so that the first row after a reload gets template 0.
            this.curindex=0;
			
            // A new ExpenseUI per call keeps no state from an earlier load; the completion handler
            // below is attached to this instance only.
            ExpenseUI mynew = new ExpenseUI();
            mynew.WhatPanel = "Expense";
            mynew.myADVL = this.advlExpenseLogs;
            // Worked example: filter 4, sort 3 and order 1 give "ExpensePrivate = true",
            // "ExpenseDate" and "DESC".
            mynew.RowFilter = GetRowFilter();
            mynew.SortBy = GetSortBy();
            // Only 0 sorts ascending; any other value sorts descending.
            if (m_sortOrder == (int)Global.SortOrder.Asc) mynew.SortOrder = "ASC";
            else mynew.SortOrder = "DESC";
			// As in Expenses_Load, the cursor is reset in the finally block right after the thread
			// starts, so it does not cover the load itself.
			System.Windows.Forms.Cursor.Current=Cursors.WaitCursor;
			// Subscribed before the thread starts, so the load cannot finish before this form is
			// listening.
			mynew.OnIsLoadingComplete +=new ExpenseUI.IsLoadingComplete(OnIsLoadingMessage);  //allows to disable row select event while running
			try
			{
				// Detached before the worker starts, so filling the list raises no RowSelect,
				// which would load a record and switch panels during the load. OnIsLoadingMessage
				// attaches it again.
				this.advlExpenseLogs.RowSelect-=new Resco.Controls.AdvancedList.RowEventHandler(this.advlExpenseLogs_RowSelect);
       	
				// PopulateMyADVL reads the filter and sort values set on mynew above, so they must
				// be assigned before the thread starts.
				ThreadStart myThreadDelegate = new ThreadStart(mynew.PopulateMyADVL);
       	
				trd = new Thread(myThreadDelegate);
				trd.Start();
				// Yields the rest of the time slice so the worker can begin.
				Thread.Sleep(0);
			}
            catch(Exception ex){MessageBox.Show(ex.Message);}
            finally
            {
                // Runs whether or not starting the thread threw; the catch shows only the
                // exception message.
                Cursor.Current=Cursors.Default;
            }

			
		}

        /// <summary>
        /// Leaves exactly one filter item and one sort-by item checked, and sets the Ascending
        /// item. Sort order 1 unchecks Ascending; any other value checks it.
        /// </summary>
        private void SetFilterMenu()
        {
            // Called from the constructor and after each filter or sort change, with all three
            // fields already updated.
            switch(this.m_filterID)
            {
                case (int)Global.FilterTypes.Billable:
                    this.mnuViewFilterBillable.Checked=true;
                    this.mnuViewFilterPaid.Checked=false;
                    this.mnuViewFilterUnPaid.Checked=false;
                    this.mnuViewFilterPrivate.Checked=false;
                    this.mnuViewFilterShowAll.Checked=false;
                    break;
                case (int)Global.FilterTypes.Paid:
                    this.mnuViewFilterPaid.Checked=true;
                    this.mnuViewFilterShowAll.Checked=false;
                    this.mnuViewFilterBillable.Checked=false;
                    this.mnuViewFilterPrivate.Checked=false;
                    this.mnuViewFilterUnPaid.Checked=false;
                    break;
                case (int)Global.FilterTypes.UnPaid:
                    this.mnuViewFilterUnPaid.Checked=true;
                    this.mnuViewFilterShowAll.Checked=false;
                    this.mnuViewFilterPaid.Checked=false;
                    this.mnuViewFilterBillable.Checked=false;
                    this.mnuViewFilterPrivate.Checked=false;
                    break;
                case (int)Global.FilterTypes.Private:
                    this.mnuViewFilterPrivate.Checked=true;
                    this.mnuViewFilterShowAll.Checked=false;
                    this.mnuViewFilterPaid.Checked=false;
                    this.mnuViewFilterBillable.Checked=false;
                    this.mnuViewFilterUnPaid.Checked=false;
                    break;
                // Covers Show All (0) and any unknown ID, matching GetRowFilter's empty filter.
                default:
                    this.mnuViewFilterShowAll.Checked=true;
                    this.mnuViewFilterPaid.Checked=false;
                    this.mnuViewFilterBillable.Checked=false;
                    this.mnuViewFilterPrivate.Checked=false;
                    this.mnuViewFilterUnPaid.Checked=false;
                    break;
            }

            // Only the value 1 unchecks Ascending, while LoadAdvlData sorts descending for any
            // value other than 0.
            switch(this.m_sortOrder)
            {
                case (int)Global.SortOrder.Desc:
                    this.mnuViewSortAsc.Checked=false;
                    break;
                default:
                    this.mnuViewSortAsc.Checked=true;
                    break;
            }

            switch(this.m_sortBy)
            {
                case (int)Global.SortBy.Projects:
                    this.mnuViewSortClients.Checked=false;
                    this.mnuViewSortProjects.Checked=true;
                    this.mnuViewSortTasks.Checked=false;
                    this.mnuViewSortDate.Checked=false;
                    this.mnuViewSortBillingStatus.Checked=false;
                    this.mnuViewSortFollowUp.Checked=false;
                    break;
                case (int)Global.SortBy.Tasks:
                    this.mnuViewSortClients.Checked=false;
                    this.mnuViewSortProjects.Checked=false;
                    this.mnuViewSortTasks.Checked=true;
                    this.mnuViewSortDate.Checked=false;
                    this.mnuViewSortBillingStatus.Checked=false;
                    this.mnuViewSortFollowUp.Checked=false;
                    break;
                case (int)Global.SortBy.Date:
                    this.mnuViewSortClients.Checked=false;
                    this.mnuViewSortProjects.Checked=false;
                    this.mnuViewSortTasks.Checked=false;
                    this.mnuViewSortDate.Checked=true;
                    this.mnuViewSortBillingStatus.Checked=false;
                    this.mnuViewSortFollowUp.Checked=false;
                    break;
                case (int)Global.SortBy.BillingStatus:
                    this.mnuViewSortClients.Checked=false;
                    this.mnuViewSortProjects.Checked=false;
                    this.mnuViewSortTasks.Checked=false;
                    this.mnuViewSortDate.Checked=false;
                    this.mnuViewSortBillingStatus.Checked=true;
                    this.mnuViewSortFollowUp.Checked=false;
                    break;
                case (int)Global.SortBy.FollowUp:
                    this.mnuViewSortClients.Checked=false;
                    this.mnuViewSortProjects.Checked=false;
                    this.mnuViewSortTasks.Checked=false;
                    this.mnuViewSortDate.Checked=false;
                    this.mnuViewSortBillingStatus.Checked=false;
                    this.mnuViewSortFollowUp.Checked=true;
                    break;
                // Covers Clients (0) and any unknown ID, matching GetSortBy's ClientName fallback.
                default:
                    this.mnuViewSortClients.Checked=true;
                    this.mnuViewSortProjects.Checked=false;
                    this.mnuViewSortTasks.Checked=false;
                    this.mnuViewSortDate.Checked=false;
                    this.mnuViewSortBillingStatus.Checked=false;
                    this.mnuViewSortFollowUp.Checked=false;
                    break;
            }

        }
		/// <summary>
		/// Checks that the amount parses and that a billable expense has a client. It then inserts
		/// or updates one expense through Global.Data and resets every control on the details and
		/// notes panels for a new entry.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Set only after the amount parses, so the catch below can tell a bad amount from a
			// later failure, which is shown as an error.
			bool bAmountCorrect=false;
			// Copied from the check boxes below and passed to Global.Data in the order receipt,
			// billable, private, then follow-up after the status.
			bool bReceipt,bBillable,bPrivate,bFollowUp;
			// Starts at 0 and gets the status number of whichever radio button is checked.
			int intBS = 0;  //Billing Status
			try
			{
				// Parsed only as a check. The result is discarded and the text is parsed again
				// when saving.
				System.Convert.ToDouble(txtbxAmount.Text);
				bAmountCorrect = true;
				// Index 0 is taken as no client. A billable expense needs a client; nothing is
				// saved and the form keeps its values.
				if (chkbxBillable.Checked&&this.cbxClients.SelectedIndex == 0)
				{
					MessageBox.Show("This expense is flagged as billable, Please select a client." , "Save Entry" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk , MessageBoxDefaultButton.Button1);
					// The client combo is set back to index 0, the entry that triggered the
					// message, and gets focus so a client can be picked.
					this.cbxClients.SelectedIndex =0;
					this.cbxClients.Focus();
				}				
				else
				{
					if(this.chkbxReceipt.Checked){bReceipt = true;}
					else{bReceipt = false;}
					if (this.chkbxBillable.Checked){bBillable = true;}
					else{bBillable = false;}
					if (this.chkbxPrivate.Checked){bPrivate = true;}
					else{bPrivate = false;}
					if (this.chkbxFollowUp.Checked){bFollowUp = true;}
					else{bFollowUp = false;}


					// Billing status: 1 not billed, 2 billed, 3 paid. It stays 0 only if no radio
					// button is checked.
					if (this.rbtnNotBilled.Checked){intBS=(int)Global.BillingStatus.NotBilled;}
					else if (this.rbtnBilled.Checked){intBS=(int)Global.BillingStatus.Billed;}
					else if (this.rbtnPaid.Checked){intBS=(int)Global.BillingStatus.Paid;}
		
					// An empty hidden ID means a new record, so it is added. Otherwise the loaded
					// record with that ID is updated.
					if (this.txtbxExpenseID.Text==""){Global.Data.AddExpense(this.ctlDPicker1.Text, System.Convert.ToDouble(this.txtbxAmount.Text), System.Convert.ToInt32(this.cbxAmountType.SelectedValue.ToString()), bReceipt, bBillable, bPrivate, this.txtbxExpenseNote.Text, intBS,bFollowUp,System.Convert.ToInt32(this.cbxClients.SelectedValue.ToString()), System.Convert.ToInt32(this.cbxProjects.SelectedValue.ToString()), System.Convert.ToInt32(this.cbxTasks.SelectedValue.ToString()), System.Convert.ToInt32(this.cbType.SelectedValue.ToString()));}
					else{Global.Data.UpdateExpense(System.Convert.ToInt32(this.txtbxExpenseID.Text), this.ctlDPicker1.Text,System.Convert.ToDouble((this.txtbxAmount.Text)), System.Convert.ToInt32(this.cbxAmountType.SelectedValue.ToString()), bReceipt, bBillable, bPrivate, this.txtbxExpenseNote.Text, intBS,bFollowUp, System.Convert.ToInt32(this.cbxClients.SelectedValue.ToString()), System.Convert.ToInt32(this.cbxProjects.SelectedValue.ToString()), System.Convert.ToInt32(this.cbxTasks.SelectedValue.ToString()), System.Convert.ToInt32(this.cbType.SelectedValue.ToString()));}
					

					// Resets the form for a new entry, matching the designer defaults (Billable
					// checked, Not billed selected, Delete disabled) with today's date. Clearing
					// the ID makes the next Save insert. The same reset appears in btnLogs_Click,
					// advlExpenseLogs_RowSelect, mnuNew_Click and mnuDelete_Click; keep them
					// alike.
					txtbxExpenseID.Text = "";					
					cbxClients.SelectedIndex=0;	
					cbxProjects.SelectedIndex=0;
					cbxTasks.SelectedIndex=0;
					cbType.SelectedIndex=0;
					txtbxAmount.Text="";					
					cbxAmountType.SelectedIndex=0;

					chkbxReceipt.Checked = false;
					chkbxBillable.Checked = true;
					chkbxPrivate.Checked=false;
					// Sets the picker to today as a short date string in the current culture.
					ctlDPicker1.Text = DateTime.Now.ToShortDateString();
					this.mnuItemDelete.Enabled=false;
					txtbxExpenseNote.Text="";
					rbtnNotBilled.Checked=true;
					chkbxFollowUp.Checked=false;

				}
			}
			catch (Exception ex)
			{
				if (!(bAmountCorrect)) // if amount is not a number
				{
					MessageBox.Show("Please enter an amount for this expense." , "Save Entry" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk , MessageBoxDefaultButton.Button1);
					this.txtbxAmount.Text="";
					this.txtbxAmount.Focus();			
				}
				else
				{
					// Covers database failures and conversion failures of the combo values; the
					// form keeps what the user entered.
					Global.HandleError(this, ex);
				}
			}
		}


		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// Closing the form leads to Dispose, which releases the input panel.
			this.Close();
		}

		/// <summary>
		/// Each panel switch sets all three visibilities so that exactly one stays visible.
		/// vScrollBar1_ValueChanged scrolls whichever panel that is.
		/// </summary>
		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			mynewexpenselogspnl.Visible = false;
			mynewexpensedetailpnl.Visible = false;
			mynewexpensenotespnl.Visible = true;
			
		}

		/// <summary>
		/// Only switches panels; the controls keep their values.
		/// </summary>
		private void btnpnlNotesDetails_Click(object sender, System.EventArgs e)
		{
			mynewexpensenotespnl.Visible = false;
			mynewexpenselogspnl.Visible = false;
			mynewexpensedetailpnl.Visible = true;		
		}

		/// <summary>
		/// Also handles the notes panel's logs button. The list is reloaded every time and the form
		/// is reset, so unsaved input on the details and notes panels is dropped.
		/// </summary>
		private void btnLogs_Click(object sender, System.EventArgs e)
		{
			// Starts the background reload and returns at once, so the logs panel may show while
			// the list is still filling.
			this.LoadAdvlData();
			mynewexpensedetailpnl.Visible = false;
			mynewexpensenotespnl.Visible = false;
			mynewexpenselogspnl.Visible = true;

			txtbxExpenseID.Text = "";					
			cbxClients.SelectedIndex=0;	
			cbxProjects.SelectedIndex=0;
			cbxTasks.SelectedIndex=0;
			cbType.SelectedIndex=0;
			txtbxAmount.Text="";					
			cbxAmountType.SelectedIndex=0;

			chkbxReceipt.Checked = false;
			chkbxBillable.Checked = true;
			chkbxPrivate.Checked=false;
			ctlDPicker1.Text = DateTime.Now.ToShortDateString();
			this.mnuItemDelete.Enabled=false;
			txtbxExpenseNote.Text="";
			rbtnNotBilled.Checked=true;
			chkbxFollowUp.Checked=false;

		}

		/// <summary>
		/// Unlike btnLogs_Click, this switch does not reset the form.
		/// </summary>
		private void btnpnlLogDetails_Click(object sender, System.EventArgs e)
		{
			mynewexpensenotespnl.Visible = false;
			mynewexpenselogspnl.Visible = false;
			mynewexpensedetailpnl.Visible = true;
		
		}


        /// <summary>
        /// Shifts the visible panel up by the scroll value, in pixels. Hidden panels keep their
        /// offset until the input panel changes state.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
			
			// Only the visible panel moves. For example, Value 20 sets its Top to -20 and pulls
			// its content 20 pixels up.
			if (this.mynewexpensedetailpnl.Visible==true)
			{mynewexpensedetailpnl.Top=-vScrollBar1.Value;}
			else if (this.mynewexpensenotespnl.Visible==true)
			{mynewexpensenotespnl.Top=-vScrollBar1.Value;}
			else if (this.mynewexpenselogspnl.Visible==true)
			{mynewexpenselogspnl.Top=-vScrollBar1.Value;}
        }

        /// <summary>
        /// When the input panel shows, all three panels move by the same offset, so switching
        /// panels keeps them aligned, and the scroll bar is shown on top. When it hides, the
        /// positions and the scroll value go back to 0. Setting Value raises ValueChanged, which
        /// also sets the visible panel's Top to 0.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
        {
            if(inputPanel1.Enabled==false)
            {
                mynewexpensedetailpnl.Top=0;
                mynewexpensedetailpnl.Left=0;

                mynewexpensenotespnl.Top=0;
                mynewexpensenotespnl.Left=0;

                mynewexpenselogspnl.Top=0;
                mynewexpenselogspnl.Left=0;

                vScrollBar1.Value=0;
                vScrollBar1.Visible=false;

            }
            else
            {
                // All three panels shift 8 pixels up and left. Any scrolling afterwards sets only
                // the visible panel's Top.
                mynewexpensedetailpnl.Top=-8;
                mynewexpensedetailpnl.Left=-8;

                mynewexpensenotespnl.Top=-8;
                mynewexpensenotespnl.Left=-8;

                mynewexpenselogspnl.Top=-8;
                mynewexpenselogspnl.Left=-8;


                // Brought to the front so it stays above the shifted panels, which are its
                // siblings on the form.
                vScrollBar1.Visible=true;
                vScrollBar1.BringToFront();
            }
        }

		/// <summary>
		/// Loads the chosen expense into both the details and notes controls and shows the details
		/// panel. A call with no active row shows the list and clears the form instead.
		/// </summary>
		private void advlExpenseLogs_RowSelect(object sender, Resco.Controls.AdvancedList.RowEventArgs e)
		{
			// -1 means there is no active row. The list panel is then shown and the form is reset
			// for a new entry.
			if (advlExpenseLogs.ActiveRowIndex!=-1)
			{
				// ExpenseID comes from the zero-width cell in the row templates, and the full
				// record is read again from the database. If no row comes back, nothing on the
				// form changes.
				DataTable dt = Global.Data.ListExpensesByID(System.Convert.ToInt32(advlExpenseLogs.SelectedRow["ExpenseID"].ToString()));
				if (dt.Rows.Count>0)
				{
					this.txtbxExpenseID.Text = dt.Rows[0]["ExpenseID"].ToString();
					this.ctlDPicker1.Text = dt.Rows[0]["ExpenseDate"].ToString();
					// Values are assigned as ints. For cbxAmountType this matches the int ID
					// column built in the constructor; the other combos are filled by ExpenseUI.
					this.cbxClients.SelectedValue=System.Convert.ToInt32(dt.Rows[0]["ClientID"].ToString());
					this.cbxProjects.SelectedValue=System.Convert.ToInt32(dt.Rows[0]["ProjectID"].ToString());
					this.cbxTasks.SelectedValue=System.Convert.ToInt32(dt.Rows[0]["TaskID"].ToString());
					this.cbType.SelectedValue=System.Convert.ToInt32(dt.Rows[0]["ExpenseTypeID"].ToString());
					this.cbxAmountType.SelectedValue=System.Convert.ToInt32(dt.Rows[0]["ExpensePaidMethod"].ToString());
					//Convert textbox to string with 2 charecters after the decimal.
					this.txtbxAmount.Text=string.Format("{0, 6:f2}",System.Convert.ToDouble(dt.Rows[0]["ExpenseAmount"].ToString())).Trim();
					// The column value is turned into text and parsed, so stored booleans must
					// print as "True" or "False".
					this.chkbxReceipt.Checked=System.Convert.ToBoolean(dt.Rows[0]["ExpenseReceipt"].ToString());
					this.chkbxBillable.Checked=System.Convert.ToBoolean(dt.Rows[0]["ExpenseBillable"].ToString());
					this.chkbxPrivate.Checked=System.Convert.ToBoolean(dt.Rows[0]["ExpensePrivate"].ToString());
					this.txtbxExpenseNote.Text=dt.Rows[0]["ExpenseNote"].ToString();

					// A status outside 1 to 3 changes no radio button.
					if (System.Convert.ToInt32(dt.Rows[0]["ExpenseBillingStatus"].ToString())==(int)Global.BillingStatus.NotBilled){rbtnNotBilled.Checked=true;}
					else if (System.Convert.ToInt32(dt.Rows[0]["ExpenseBillingStatus"].ToString())==(int)Global.BillingStatus.Billed){rbtnBilled.Checked=true;}
					else if (System.Convert.ToInt32(dt.Rows[0]["ExpenseBillingStatus"].ToString())==(int)Global.BillingStatus.Paid){rbtnPaid.Checked=true;}

					this.chkbxFollowUp.Checked=System.Convert.ToBoolean(dt.Rows[0]["ExpenseFollowUp"].ToString());
                
					// The notes panel keeps the loaded follow-up, billable, private, status and
					// note values for when the user opens it.
					mynewexpensedetailpnl.Visible=true;
					mynewexpenselogspnl.Visible = false;
					mynewexpensenotespnl.Visible = false;

					// Delete is enabled only while a stored record is loaded.
					mnuItemDelete.Enabled=true;
				}
			}
			else
			{
				mynewexpenselogspnl.Visible = true;
				mynewexpensedetailpnl.Visible = false;
				mynewexpensenotespnl.Visible = false;
				
				txtbxExpenseID.Text="";
				cbxClients.SelectedIndex=0;
				cbxProjects.SelectedIndex=0;
				cbxTasks.SelectedIndex=0;
				cbType.SelectedIndex=0;
				txtbxAmount.Text="";					
				cbxAmountType.SelectedIndex=0;
				
				chkbxReceipt.Checked=false;
				chkbxBillable.Checked=true;
				chkbxPrivate.Checked=false;
				ctlDPicker1.Text=DateTime.Now.ToShortDateString();
				this.mnuItemDelete.Enabled=false;
				txtbxExpenseNote.Text="";
				rbtnNotBilled.Checked=true;
				chkbxFollowUp.Checked=false;
			}
		}

		/// <summary>
		/// Alternates between the two row templates added in InitializeComponent, 0 and 1, flipping
		/// on each call. curindex carries the state from one call to the next, and LoadAdvlData
		/// resets it to 0.
		/// </summary>
		private void advlExpenseLogs_ValidateData(object sender, Resco.Controls.AdvancedList.ValidateDataArgs e)
		{
			// After a reload, rows go 0, 1, 0, 1, so they alternate between the ExpenseLogsEven
			// and ExpenseLogsNonEven templates.
			if (this.curindex == 0)
			{
				e.DataRow.TemplateIndex = 0;
				this.curindex = 1;
			}
			else
			{
				e.DataRow.TemplateIndex = 1;
				this.curindex = 0;
			}
		
		}

        /// <summary>
        /// Billable and Private exclude each other. A click always leaves the clicked box checked
        /// and the other unchecked, so a box cannot be cleared by clicking it again; both branches
        /// end the same way.
        /// </summary>
        private void chkbxBillable_Click(object sender, System.EventArgs e)
        {
            // Private is cleared first when it is set; otherwise Billable is set again.
            if(this.chkbxPrivate.Checked)
            {
                this.chkbxPrivate.Checked=false;this.chkbxBillable.Checked=true;
            }
            else
            {this.chkbxBillable.Checked=true;this.chkbxPrivate.Checked=false;}
        }

        /// <summary>
        /// Mirror of chkbxBillable_Click with the two boxes swapped.
        /// </summary>
        private void chkbxPrivate_Click(object sender, System.EventArgs e)
        {
            // If Billable is set, Private is checked and Billable cleared; otherwise the same end
            // state is set in the other order.
            if(this.chkbxBillable.Checked)
            {
                this.chkbxPrivate.Checked=true;
                this.chkbxBillable.Checked=false;
            }
            else 
			{this.chkbxBillable.Checked=false;this.chkbxPrivate.Checked=true;}
        }

        /// <summary>
        /// Resets the form for a new expense and shows the details panel, leaving the list
        /// untouched.
        /// </summary>
        private void mnuNew_Click(object sender, System.EventArgs e)
        {
            txtbxExpenseID.Text="";
            this.cbxClients.SelectedIndex=0;
            this.cbxProjects.SelectedIndex=0;
            this.cbxTasks.SelectedIndex=0;
            this.cbType.SelectedIndex=0;
            this.txtbxAmount.Text="";					
            this.cbxAmountType.SelectedIndex=0;
				
            this.chkbxReceipt.Checked=false;
            this.chkbxBillable.Checked=true;
            this.chkbxPrivate.Checked=false;
            this.ctlDPicker1.Text=DateTime.Now.ToShortDateString();
            this.mnuItemDelete.Enabled=false;
            this.txtbxExpenseNote.Text="";
            this.rbtnNotBilled.Checked=true;
            this.chkbxFollowUp.Checked=false;

			this.mynewexpensedetailpnl.Visible=true;
			this.mynewexpensenotespnl.Visible=false;
			this.mynewexpenselogspnl.Visible=false;
        }

        /// <summary>
        /// Asks for confirmation first; with an empty ID nothing is deleted. The list is not
        /// reloaded here; btnLogs_Click reloads it.
        /// </summary>
        private void mnuDelete_Click(object sender, System.EventArgs e)
        {
            // Yes is the first button and the default.
            if(MessageBox.Show("Are you sure you wan't to delete this expense?","Delete Expense",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
            {
                if(this.txtbxExpenseID.Text!="")
                {
                    // The record is deleted before the form is cleared, so the ID text is still
                    // set when it is read.
                    Global.Data.DeleteExpense(System.Convert.ToInt32(this.txtbxExpenseID.Text));
                    this.txtbxExpenseID.Text="";
                    this.cbxClients.SelectedIndex=0;
                    this.cbxProjects.SelectedIndex=0;
                    this.cbxTasks.SelectedIndex=0;
                    this.cbType.SelectedIndex=0;
                    this.txtbxAmount.Text="";					
                    this.cbxAmountType.SelectedIndex=0;
				
                    this.chkbxReceipt.Checked=false;
                    this.chkbxBillable.Checked=true;
                    this.chkbxPrivate.Checked=false;
                    this.ctlDPicker1.Text=DateTime.Now.ToShortDateString();
                    this.mnuItemDelete.Enabled=false;
                    this.txtbxExpenseNote.Text="";
                    this.rbtnNotBilled.Checked=true;
                    this.chkbxFollowUp.Checked=false;


                }
            }
     	}

        /// <summary>
        /// The wait cursor covers only the construction of the About form and is reset before the
        /// modal ShowDialog.
        /// </summary>
        private void mnuToolsAbout_Click(object sender, System.EventArgs e)
        {
            // Processes pending messages before the About form is built.
            Application.DoEvents();
            System.Windows.Forms.Cursor.Current=Cursors.WaitCursor;
            About myNew = new About();
            Cursor.Current=System.Windows.Forms.Cursors.Default;
            myNew.ShowDialog();
            // The About form is disposed right after its modal dialog closes.
            myNew.Dispose();
        }

        private void mnuViewFilterShowAll_Click(object sender, System.EventArgs e)
        {
            // DoEvents handles pending messages first. The setting is saved before the list
            // reloads, and the number written must match its case in GetRowFilter and
            // SetFilterMenu; the same holds for the filter handlers below.
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastExpenseFilter, (int)Global.FilterTypes.All);
            // Must be set before LoadAdvlData, which reads it through GetRowFilter.
            this.m_filterID=(int)Global.FilterTypes.All;
            LoadAdvlData();
            // Runs after the reload has started, so the check marks change while the list may
            // still be filling.
            SetFilterMenu();
        }

        private void mnuViewFilterPaid_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // Writes filter 1, which GetRowFilter turns into "ExpenseBillingStatus = 3".
            Global.Settings.SetValue(SettingKeys.LastExpenseFilter, (int)Global.FilterTypes.Paid);
            this.m_filterID=(int)Global.FilterTypes.Paid;
            LoadAdvlData();
            SetFilterMenu();
        }

        private void mnuViewFilterUnPaid_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // Writes filter 2, which selects every status except Paid.
            Global.Settings.SetValue(SettingKeys.LastExpenseFilter, (int)Global.FilterTypes.UnPaid);
            this.m_filterID=(int)Global.FilterTypes.UnPaid;
            LoadAdvlData();
            SetFilterMenu();
        }

        private void mnuViewFilterBillable_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // Writes filter 3, which selects rows where ExpenseBillable is true.
            Global.Settings.SetValue(SettingKeys.LastExpenseFilter, (int)Global.FilterTypes.Billable);
            this.m_filterID=(int)Global.FilterTypes.Billable;
            LoadAdvlData();
			SetFilterMenu();
        }

        private void mnuViewFilterPrivate_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // Writes filter 4, which selects rows where ExpensePrivate is true.
            Global.Settings.SetValue(SettingKeys.LastExpenseFilter, (int)Global.FilterTypes.Private);
            this.m_filterID=(int)Global.FilterTypes.Private;
            LoadAdvlData();
			this.SetFilterMenu();
        }

        private void mnuItemPurge_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Need To Complete This");
        }

        /// <summary>
        /// Toggles between ascending (0) and descending (1). The check mark is set here directly,
        /// so SetFilterMenu is not called.
        /// </summary>
        private void mnuViewSortAsc_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // Decides by the current check mark, not by m_sortOrder. For example, a checked item
            // turns into descending (1) and the list reloads with "DESC".
            if(this.mnuViewSortAsc.Checked)
            {
                this.mnuViewSortAsc.Checked=false;
                Global.Settings.SetValue(SettingKeys.LastExpenseSortOrder, (int)Global.SortOrder.Desc);
                this.m_sortOrder=(int)Global.SortOrder.Desc;
            }
            else
            {
                this.mnuViewSortAsc.Checked=true;
                Global.Settings.SetValue(SettingKeys.LastExpenseSortOrder, (int)Global.SortOrder.Asc);
                this.m_sortOrder=(int)Global.SortOrder.Asc;
            }
            LoadAdvlData();
        }

        private void mnuViewSortClients_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // The number written must match its case in GetSortBy and SetFilterMenu; the same
            // holds for the sort handlers below.
            Global.Settings.SetValue(SettingKeys.LastExpenseSort, (int)Global.SortBy.Clients);
            // Set before the reload, because GetSortBy reads it while LoadAdvlData builds the
            // ExpenseUI.
            this.m_sortBy=(int)Global.SortBy.Clients;
            this.LoadAdvlData();
            this.SetFilterMenu();
        }

        private void mnuViewSortProjects_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastExpenseSort, (int)Global.SortBy.Projects);
            // Sort 1 sorts by ProjectName.
            this.m_sortBy=(int)Global.SortBy.Projects;
            this.LoadAdvlData();
            this.SetFilterMenu();
        }

        private void mnuViewSortTasks_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastExpenseSort, (int)Global.SortBy.Tasks);
            // Sort 2 sorts by TaskName.
            this.m_sortBy=(int)Global.SortBy.Tasks;
            this.LoadAdvlData();
            this.SetFilterMenu();
        }

        private void mnuViewSortDate_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastExpenseSort, (int)Global.SortBy.Date);
            // Sort 3 sorts by ExpenseDate.
            this.m_sortBy=(int)Global.SortBy.Date;
            this.LoadAdvlData();
            this.SetFilterMenu();
        }

        private void mnuViewSortBillingStatus_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastExpenseSort, (int)Global.SortBy.BillingStatus);
            // Sort 4 sorts by ExpenseBillingStatus.
            this.m_sortBy=(int)Global.SortBy.BillingStatus;
            this.LoadAdvlData();
            this.SetFilterMenu();
        }

        private void mnuViewSortFollowUp_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastExpenseSort, (int)Global.SortBy.FollowUp);
            // Sort 5 sorts by ExpenseFollowUp.
            this.m_sortBy=(int)Global.SortBy.FollowUp;
            this.LoadAdvlData();
            this.SetFilterMenu();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Expenses));
			Resco.Controls.AdvancedList.RowTemplate rowTemplate1 = new Resco.Controls.AdvancedList.RowTemplate();
			Resco.Controls.AdvancedList.ImageCell imageCell1 = new Resco.Controls.AdvancedList.ImageCell();
			Resco.Controls.AdvancedList.ImageCell imageCell2 = new Resco.Controls.AdvancedList.ImageCell();
			Resco.Controls.AdvancedList.TextCell textCell1 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell2 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell3 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell4 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell5 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell6 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.RowTemplate rowTemplate2 = new Resco.Controls.AdvancedList.RowTemplate();
			Resco.Controls.AdvancedList.RowTemplate rowTemplate3 = new Resco.Controls.AdvancedList.RowTemplate();
			Resco.Controls.AdvancedList.ImageCell imageCell3 = new Resco.Controls.AdvancedList.ImageCell();
			Resco.Controls.AdvancedList.ImageCell imageCell4 = new Resco.Controls.AdvancedList.ImageCell();
			Resco.Controls.AdvancedList.TextCell textCell7 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell8 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell9 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell10 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell11 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell12 = new Resco.Controls.AdvancedList.TextCell();
            this.pnlExpense = new System.Windows.Forms.Panel();
			this.txtbxExpenseID = new System.Windows.Forms.TextBox();
			this.btnNotes = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnLogs = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.lblDate = new System.Windows.Forms.Label();
			this.cbxClients = new System.Windows.Forms.ComboBox();
			this.cbxProjects = new System.Windows.Forms.ComboBox();
			this.cbxTasks = new System.Windows.Forms.ComboBox();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.txtbxAmount = new System.Windows.Forms.TextBox();
			this.cbxAmountType = new System.Windows.Forms.ComboBox();
			this.chkbxReceipt = new System.Windows.Forms.CheckBox();
			this.btnSave = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnDone = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.pnlExpenseNotes = new System.Windows.Forms.Panel();
			this.btnpnlNotesDetails = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnpnlNotesLogs = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.chkbxFollowUp = new System.Windows.Forms.CheckBox();
			this.chkbxBillable = new System.Windows.Forms.CheckBox();
			this.chkbxPrivate = new System.Windows.Forms.CheckBox();
			this.rbtnNotBilled = new System.Windows.Forms.RadioButton();
			this.rbtnBilled = new System.Windows.Forms.RadioButton();
			this.rbtnPaid = new System.Windows.Forms.RadioButton();
			this.txtbxExpenseNote = new System.Windows.Forms.TextBox();
			this.pnlExpenseLog = new System.Windows.Forms.Panel();
			this.advlExpenseLogs = new Resco.Controls.AdvancedList.AdvancedList();
			this.btnpnlLogDetails = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnpnlLogLogs = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuItem = new System.Windows.Forms.MenuItem();
			this.mnuItemDelete = new System.Windows.Forms.MenuItem();
			this.mnuItemNew = new System.Windows.Forms.MenuItem();
			this.mnuView = new System.Windows.Forms.MenuItem();
			this.mnuViewFilter = new System.Windows.Forms.MenuItem();
			this.mnuViewFilterShowAll = new System.Windows.Forms.MenuItem();
			this.mnuViewFilterPaid = new System.Windows.Forms.MenuItem();
			this.mnuViewFilterUnPaid = new System.Windows.Forms.MenuItem();
			this.mnuViewFilterBillable = new System.Windows.Forms.MenuItem();
			this.mnuViewFilterPrivate = new System.Windows.Forms.MenuItem();
			this.mnuViewSort = new System.Windows.Forms.MenuItem();
			this.mnuViewSortClients = new System.Windows.Forms.MenuItem();
			this.mnuViewSortProjects = new System.Windows.Forms.MenuItem();
			this.mnuViewSortTasks = new System.Windows.Forms.MenuItem();
			this.mnuViewSortDate = new System.Windows.Forms.MenuItem();
			this.mnuViewSortBillingStatus = new System.Windows.Forms.MenuItem();
			this.mnuViewSortFollowUp = new System.Windows.Forms.MenuItem();
			this.mnuSep2 = new System.Windows.Forms.MenuItem();
			this.mnuViewSortAsc = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.mnuToolsAbout = new System.Windows.Forms.MenuItem();
			this.imglstExpense = new System.Windows.Forms.ImageList();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			// 
            // pnlExpense
            // 
            this.pnlExpense.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
            this.pnlExpense.Controls.Add(this.txtbxExpenseID);
            this.pnlExpense.Controls.Add(this.btnNotes);
            this.pnlExpense.Controls.Add(this.btnLogs);
            this.pnlExpense.Controls.Add(this.lblDate);
            this.pnlExpense.Controls.Add(this.cbxClients);
            this.pnlExpense.Controls.Add(this.cbxProjects);
            this.pnlExpense.Controls.Add(this.cbxTasks);
            this.pnlExpense.Controls.Add(this.cbType);
            this.pnlExpense.Controls.Add(this.txtbxAmount);
            this.pnlExpense.Controls.Add(this.cbxAmountType);
            this.pnlExpense.Controls.Add(this.chkbxReceipt);
            this.pnlExpense.Controls.Add(this.btnSave);
            this.pnlExpense.Controls.Add(this.btnDone);
            this.pnlExpense.Location = new System.Drawing.Point(0, 0);
            this.pnlExpense.Size = new System.Drawing.Size(240, 268);
            this.pnlExpense.Visible = false;
			// 
			// txtbxExpenseID
			// 
			this.txtbxExpenseID.Location = new System.Drawing.Point(0, 0);
			this.txtbxExpenseID.Size = new System.Drawing.Size(22, 22);
			this.txtbxExpenseID.Text = "";
			this.txtbxExpenseID.Visible = false;
			// 
			// btnNotes
			// 
			this.btnNotes.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnNotes.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnNotes.BackgroundImagePressed")));
			this.btnNotes.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnNotes.Image = ((System.Drawing.Image)(resources.GetObject("btnNotes.Image")));
			this.btnNotes.Location = new System.Drawing.Point(124, 27);
			this.btnNotes.Size = new System.Drawing.Size(50, 9);
			this.btnNotes.TransparentImage = false;
			this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
			// 
			// btnLogs
			// 
			this.btnLogs.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnLogs.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnLogs.BackgroundImagePressed")));
			this.btnLogs.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnLogs.Image")));
			this.btnLogs.Location = new System.Drawing.Point(174, 27);
			this.btnLogs.Size = new System.Drawing.Size(50, 9);
			this.btnLogs.TransparentImage = false;
			this.btnLogs.Click += new System.EventHandler(this.btnLogs_Click);
			// 
			// lblDate
			// 
			this.lblDate.ForeColor = System.Drawing.Color.White;
			this.lblDate.Location = new System.Drawing.Point(61, 40);
			this.lblDate.Size = new System.Drawing.Size(100, 20);
			this.lblDate.Text = "06/14/2005";
			// 
			// cbxClients
			// 
			this.cbxClients.Location = new System.Drawing.Point(61, 62);
			this.cbxClients.Size = new System.Drawing.Size(160, 22);
			// 
			// cbxProjects
			// 
			this.cbxProjects.Location = new System.Drawing.Point(61, 86);
			this.cbxProjects.Size = new System.Drawing.Size(160, 22);
			// 
			// cbxTasks
			// 
			this.cbxTasks.Location = new System.Drawing.Point(61, 110);
			this.cbxTasks.Size = new System.Drawing.Size(160, 22);
			// 
			// cbType
			// 
			this.cbType.Location = new System.Drawing.Point(61, 134);
			this.cbType.Size = new System.Drawing.Size(160, 22);
			// 
			// txtbxAmount
			// 
			this.txtbxAmount.Location = new System.Drawing.Point(61, 158);
			this.txtbxAmount.Size = new System.Drawing.Size(58, 22);
			this.txtbxAmount.Text = "";
			// 
			// cbxAmountType
			// 
			this.cbxAmountType.Location = new System.Drawing.Point(121, 158);
			this.cbxAmountType.Size = new System.Drawing.Size(100, 20);
			// 
			// chkbxReceipt
			// 
			this.chkbxReceipt.Location = new System.Drawing.Point(61, 185);
			this.chkbxReceipt.Size = new System.Drawing.Size(15, 15);
			// 
			// btnSave
			// 
			this.btnSave.ActiveForeColor = System.Drawing.Color.White;
			this.btnSave.BackColor = System.Drawing.Color.White;
			this.btnSave.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.Location = new System.Drawing.Point(19, 213);
			this.btnSave.Size = new System.Drawing.Size(100, 22);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDone
			// 
			this.btnDone.ActiveForeColor = System.Drawing.Color.White;
			this.btnDone.BackColor = System.Drawing.Color.White;
			this.btnDone.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnDone.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.btnDone.ForeColor = System.Drawing.Color.White;
			this.btnDone.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
			this.btnDone.Location = new System.Drawing.Point(123, 213);
			this.btnDone.Size = new System.Drawing.Size(100, 22);
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
            // pnlExpenseNotes
            // 
            this.pnlExpenseNotes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
            this.pnlExpenseNotes.Controls.Add(this.btnpnlNotesDetails);
            this.pnlExpenseNotes.Controls.Add(this.btnpnlNotesLogs);
            this.pnlExpenseNotes.Controls.Add(this.chkbxFollowUp);
            this.pnlExpenseNotes.Controls.Add(this.chkbxBillable);
            this.pnlExpenseNotes.Controls.Add(this.chkbxPrivate);
            this.pnlExpenseNotes.Controls.Add(this.rbtnNotBilled);
            this.pnlExpenseNotes.Controls.Add(this.rbtnBilled);
            this.pnlExpenseNotes.Controls.Add(this.rbtnPaid);
            this.pnlExpenseNotes.Controls.Add(this.txtbxExpenseNote);
            this.pnlExpenseNotes.Location = new System.Drawing.Point(0, 0);
            this.pnlExpenseNotes.Size = new System.Drawing.Size(240, 268);
            this.pnlExpenseNotes.Visible = false;
            // 
			// btnpnlNotesDetails
			// 
			this.btnpnlNotesDetails.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlNotesDetails.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnpnlNotesDetails.BackgroundImagePressed")));
			this.btnpnlNotesDetails.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlNotesDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnpnlNotesDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnpnlNotesDetails.Image")));
			this.btnpnlNotesDetails.Location = new System.Drawing.Point(124, 27);
			this.btnpnlNotesDetails.Size = new System.Drawing.Size(50, 9);
			this.btnpnlNotesDetails.TransparentImage = false;
			this.btnpnlNotesDetails.Click += new System.EventHandler(this.btnpnlNotesDetails_Click);
			// 
			// btnpnlNotesLogs
			// 
			this.btnpnlNotesLogs.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlNotesLogs.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnpnlNotesLogs.BackgroundImagePressed")));
			this.btnpnlNotesLogs.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlNotesLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnpnlNotesLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnpnlNotesLogs.Image")));
			this.btnpnlNotesLogs.Location = new System.Drawing.Point(174, 27);
			this.btnpnlNotesLogs.Size = new System.Drawing.Size(50, 9);
			this.btnpnlNotesLogs.TransparentImage = false;
			this.btnpnlNotesLogs.Click += new System.EventHandler(this.btnLogs_Click);
			// 
			// chkbxFollowUp
			// 
			this.chkbxFollowUp.Location = new System.Drawing.Point(32, 52);
			this.chkbxFollowUp.Size = new System.Drawing.Size(15, 15);
			// 
			// chkbxBillable
			// 
			this.chkbxBillable.Checked = true;
			this.chkbxBillable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkbxBillable.Location = new System.Drawing.Point(32, 88);
			this.chkbxBillable.Size = new System.Drawing.Size(15, 15);
			this.chkbxBillable.Click += new System.EventHandler(this.chkbxBillable_Click);
			// 
			// chkbxPrivate
			// 
			this.chkbxPrivate.Location = new System.Drawing.Point(110, 88);
			this.chkbxPrivate.Size = new System.Drawing.Size(15, 15);
			this.chkbxPrivate.Click += new System.EventHandler(this.chkbxPrivate_Click);
			// 
			// rbtnNotBilled
			// 
			this.rbtnNotBilled.Checked = true;
			this.rbtnNotBilled.Location = new System.Drawing.Point(32, 126);
			this.rbtnNotBilled.Size = new System.Drawing.Size(15, 15);
			// 
			// rbtnBilled
			// 
			this.rbtnBilled.Location = new System.Drawing.Point(110, 126);
			this.rbtnBilled.Size = new System.Drawing.Size(15, 15);
			// 
			// rbtnPaid
			// 
			this.rbtnPaid.Location = new System.Drawing.Point(168, 126);
			this.rbtnPaid.Size = new System.Drawing.Size(15, 15);
			// 
			// txtbxExpenseNote
			// 
			this.txtbxExpenseNote.AcceptsReturn = true;
			this.txtbxExpenseNote.Location = new System.Drawing.Point(22, 160);
			this.txtbxExpenseNote.Multiline = true;
			this.txtbxExpenseNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtbxExpenseNote.Size = new System.Drawing.Size(198, 72);
			this.txtbxExpenseNote.Text = "";
			// 
            // pnlExpenseLog
            // 
            this.pnlExpenseLog.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
            this.pnlExpenseLog.Controls.Add(this.btnpnlLogDetails);
            this.pnlExpenseLog.Controls.Add(this.btnpnlLogLogs);
            this.pnlExpenseLog.Controls.Add(this.advlExpenseLogs);
            this.pnlExpenseLog.Location = new System.Drawing.Point(0, 0);
            this.pnlExpenseLog.Size = new System.Drawing.Size(240, 268);
            // 
			// btnpnlLogDetails
			// 
			this.btnpnlLogDetails.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlLogDetails.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnpnlLogDetails.BackgroundImagePressed")));
			this.btnpnlLogDetails.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlLogDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnpnlLogDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnpnlLogDetails.Image")));
			this.btnpnlLogDetails.Location = new System.Drawing.Point(124, 27);
			this.btnpnlLogDetails.Size = new System.Drawing.Size(50, 9);
			this.btnpnlLogDetails.TransparentImage = false;
			this.btnpnlLogDetails.Click += new System.EventHandler(this.btnpnlLogDetails_Click);
			// 
			// btnpnlLogLogs
			// 
			this.btnpnlLogLogs.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlLogLogs.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnpnlLogLogs.BackgroundImagePressed")));
			this.btnpnlLogLogs.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlLogLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnpnlLogLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnpnlLogLogs.Image")));
			this.btnpnlLogLogs.Location = new System.Drawing.Point(174, 27);
			this.btnpnlLogLogs.Size = new System.Drawing.Size(50, 9);
			this.btnpnlLogLogs.TransparentImage = false;
			// 
			// advlExpenseLogs
			// 
			this.advlExpenseLogs.BackColor = System.Drawing.Color.White;
			this.advlExpenseLogs.SelectedTemplateIndex = 2;
			this.advlExpenseLogs.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(108)), ((System.Byte)(138)), ((System.Byte)(176)));
			this.advlExpenseLogs.Location = new System.Drawing.Point(18, 40);
			this.advlExpenseLogs.Size = new System.Drawing.Size(206, 195);
			this.advlExpenseLogs.SelectedTemplateIndex = 2;
			this.advlExpenseLogs.SelectionMode = Resco.Controls.AdvancedList.SelectionMode.MultiSimple;
			rowTemplate1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(108)), ((System.Byte)(138)), ((System.Byte)(176)));
			imageCell1.AutoHeight = false;
			imageCell1.AutoTransparent = true;
			imageCell1.Bounds = new System.Drawing.Rectangle(2, 18, 16, 16);
			imageCell1.CellSource.ColumnName = "ExpenseFlagFollowUp";
			imageCell1.ImageList = this.imglstExpense;
			imageCell1.Name = "ExpenseFollowUp";
			imageCell2.AutoHeight = false;
			imageCell2.AutoTransparent = true;
			imageCell2.Bounds = new System.Drawing.Rectangle(0, 32, 16, 16);
			imageCell2.CellSource.ColumnName = "ExpenseBillingStatus";
			imageCell2.ImageList = this.imglstExpense;
			imageCell2.Name = "ExpenseBillingStatus";
			textCell1.Alignment = Resco.Controls.AdvancedList.Alignment.TopCenter;
			textCell1.AutoHeight = false;
			textCell1.Bounds = new System.Drawing.Rectangle(21, 2, 68, 16);
			textCell1.CellSource.ColumnName = "ExpenseDate";
			textCell1.FormatString = "{0:d}";
			textCell1.Name = "ExpenseDate";
			textCell2.Alignment = Resco.Controls.AdvancedList.Alignment.TopCenter;
			textCell2.AutoHeight = false;
			textCell2.Bounds = new System.Drawing.Rectangle(88, 2, -1, 16);
			textCell2.CellSource.ColumnName = "ExpenseAmount";
			textCell2.FormatString = "${0}";
			textCell2.Name = "ExpenseAmount";
			textCell3.AutoHeight = false;
			textCell3.Bounds = new System.Drawing.Rectangle(21, 17, 90, 16);
			textCell3.CellSource.ColumnName = "ClientName";
			textCell3.Name = "ClientName";
			textCell4.AutoHeight = true;
			textCell4.Bounds = new System.Drawing.Rectangle(110, 17, 90, 16);
			textCell4.CellSource.ColumnName = "ProjectName";
			textCell4.Name = "ProjectName";
			textCell5.AutoHeight = true;
			textCell5.Bounds = new System.Drawing.Rectangle(21, 32, 90, 16);
			textCell5.CellSource.ColumnName = "TaskName";
			textCell5.Name = "TaskName";
			textCell6.AutoHeight = false;
			textCell6.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
			textCell6.CellSource.ColumnName = "ExpenseID";
			textCell6.Name = "ExpenseID";
			rowTemplate1.CellTemplates.Add(imageCell1);
			rowTemplate1.CellTemplates.Add(imageCell2);
			rowTemplate1.CellTemplates.Add(textCell1);
			rowTemplate1.CellTemplates.Add(textCell2);
			rowTemplate1.CellTemplates.Add(textCell3);
			rowTemplate1.CellTemplates.Add(textCell4);
			rowTemplate1.CellTemplates.Add(textCell5);
			rowTemplate1.CellTemplates.Add(textCell6);
			rowTemplate1.ForeColor = System.Drawing.Color.White;
			rowTemplate1.Height = 48;
			rowTemplate1.Name = "ExpenseLogsEven";
			rowTemplate2.BackColor = System.Drawing.Color.White;
			imageCell3.AutoHeight = false;
			imageCell3.AutoTransparent = true;
			imageCell3.Bounds = new System.Drawing.Rectangle(2, 18, 16, 16);
			imageCell3.CellSource.ColumnName = "ExpenseFlagFollowUp";
			imageCell3.ImageList = this.imglstExpense;
			imageCell3.Name = "ExpenseFollowUp";
			imageCell4.AutoHeight = false;
			imageCell4.AutoTransparent = true;
			imageCell4.Bounds = new System.Drawing.Rectangle(0, 32, 16, 16);
			imageCell4.CellSource.ColumnName = "ExpenseBillingStatus";
			imageCell4.ImageList = this.imglstExpense;
			imageCell4.Name = "ExpenseBillingStatus";
			textCell7.Alignment = Resco.Controls.AdvancedList.Alignment.TopCenter;
			textCell7.AutoHeight = false;
			textCell7.Bounds = new System.Drawing.Rectangle(21, 2, 68, 16);
			textCell7.CellSource.ColumnName = "ExpenseDate";
			textCell7.FormatString = "{0:d}";
			textCell7.Name = "ExpenseDate";
			textCell8.Alignment = Resco.Controls.AdvancedList.Alignment.TopCenter;
			textCell8.AutoHeight = false;
			textCell8.Bounds = new System.Drawing.Rectangle(88, 2, -1, 16);
			textCell8.CellSource.ColumnName = "ExpenseAmount";
			textCell8.FormatString = "${0}";
			textCell8.Name = "ExpenseAmount";
			textCell9.AutoHeight = false;
			textCell9.Bounds = new System.Drawing.Rectangle(21, 17, 90, 16);
			textCell9.CellSource.ColumnName = "ClientName";
			textCell9.Name = "ClientName";
			textCell10.AutoHeight = true;
			textCell10.Bounds = new System.Drawing.Rectangle(110, 17, 90, 16);
			textCell10.CellSource.ColumnName = "ProjectName";
			textCell10.Name = "ProjectName";
			textCell11.AutoHeight = true;
			textCell11.Bounds = new System.Drawing.Rectangle(21, 32, 90, 16);
			textCell11.CellSource.ColumnName = "TaskName";
			textCell11.Name = "TaskName";
			textCell12.AutoHeight = false;
			textCell12.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
			textCell12.CellSource.ColumnName = "ExpenseID";
			textCell12.Name = "ExpenseID";
			rowTemplate2.CellTemplates.Add(imageCell3);
			rowTemplate2.CellTemplates.Add(imageCell4);
			rowTemplate2.CellTemplates.Add(textCell7);
			rowTemplate2.CellTemplates.Add(textCell8);
			rowTemplate2.CellTemplates.Add(textCell9);
			rowTemplate2.CellTemplates.Add(textCell10);
			rowTemplate2.CellTemplates.Add(textCell11);
			rowTemplate2.CellTemplates.Add(textCell12);
			rowTemplate2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(108)), ((System.Byte)(138)), ((System.Byte)(176)));
			rowTemplate2.Height = 48;
			rowTemplate2.Name = "ExpenseLogsNonEven";
			// The active row, SelectedTemplateIndex 2: the second template's cells in white on royal blue.
			rowTemplate3.BackColor = System.Drawing.Color.RoyalBlue;
			foreach (Resco.Controls.AdvancedList.Cell cell in rowTemplate2.CellTemplates)
				rowTemplate3.CellTemplates.Add(cell);
			rowTemplate3.ForeColor = System.Drawing.Color.White;
			rowTemplate3.Height = 48;
			rowTemplate3.Name = "ExpenseLogsActive";
			this.advlExpenseLogs.Templates.Add(rowTemplate1);
			this.advlExpenseLogs.Templates.Add(rowTemplate2);
			this.advlExpenseLogs.Templates.Add(rowTemplate3);
			this.advlExpenseLogs.ValidateData += new Resco.Controls.AdvancedList.ValidateDataEventHandler(this.advlExpenseLogs_ValidateData);
			this.advlExpenseLogs.RowSelect += new Resco.Controls.AdvancedList.RowEventHandler(this.advlExpenseLogs_RowSelect);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(227, 0);
			this.vScrollBar1.Maximum = 65;
			this.vScrollBar1.SmallChange = 5;
			this.vScrollBar1.Size = new System.Drawing.Size(13, 188);
			this.vScrollBar1.Visible = false;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.mnuItem);
			this.mainMenu1.MenuItems.Add(this.mnuView);
			this.mainMenu1.MenuItems.Add(this.mnuTools);
			// 
			// mnuItem
			// 
			this.mnuItem.MenuItems.Add(this.mnuItemDelete);
			this.mnuItem.MenuItems.Add(this.mnuItemNew);
			this.mnuItem.Text = "Item";
			// 
			// mnuItemDelete
			// 
			this.mnuItemDelete.Enabled = false;
			this.mnuItemDelete.Text = "Delete";
			this.mnuItemDelete.Click += new System.EventHandler(this.mnuDelete_Click);
			// 
			// mnuItemNew
			// 
			this.mnuItemNew.Text = "New...";
			this.mnuItemNew.Click += new System.EventHandler(this.mnuNew_Click);
			// 
			// mnuView
			// 
			this.mnuView.MenuItems.Add(this.mnuViewFilter);
			this.mnuView.MenuItems.Add(this.mnuViewSort);
			this.mnuView.Text = "View";
			// 
			// mnuViewFilter
			// 
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterShowAll);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterPaid);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterUnPaid);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterBillable);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterPrivate);
			this.mnuViewFilter.Text = "Filter";
			// 
			// mnuViewFilterShowAll
			// 
			this.mnuViewFilterShowAll.Checked = true;
			this.mnuViewFilterShowAll.Text = "Show All";
			this.mnuViewFilterShowAll.Click += new System.EventHandler(this.mnuViewFilterShowAll_Click);
			// 
			// mnuViewFilterPaid
			// 
			this.mnuViewFilterPaid.Text = "Paid";
			this.mnuViewFilterPaid.Click += new System.EventHandler(this.mnuViewFilterPaid_Click);
			// 
			// mnuViewFilterUnPaid
			// 
			this.mnuViewFilterUnPaid.Text = "Unpaid";
			this.mnuViewFilterUnPaid.Click += new System.EventHandler(this.mnuViewFilterUnPaid_Click);
			// 
			// mnuViewFilterBillable
			// 
			this.mnuViewFilterBillable.Text = "Billable";
			this.mnuViewFilterBillable.Click += new System.EventHandler(this.mnuViewFilterBillable_Click);
			// 
			// mnuViewFilterPrivate
			// 
			this.mnuViewFilterPrivate.Text = "Private";
			this.mnuViewFilterPrivate.Click += new System.EventHandler(this.mnuViewFilterPrivate_Click);
			// 
			// mnuViewSort
			// 
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortClients);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortProjects);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortTasks);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortDate);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortBillingStatus);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortFollowUp);
			this.mnuViewSort.MenuItems.Add(this.mnuSep2);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortAsc);
			this.mnuViewSort.Text = "Sort";
			// 
			// mnuViewSortClients
			// 
			this.mnuViewSortClients.Text = "Clients";
			this.mnuViewSortClients.Click += new System.EventHandler(this.mnuViewSortClients_Click);
			// 
			// mnuViewSortProjects
			// 
			this.mnuViewSortProjects.Text = "Projects";
			this.mnuViewSortProjects.Click += new System.EventHandler(this.mnuViewSortProjects_Click);
			// 
			// mnuViewSortTasks
			// 
			this.mnuViewSortTasks.Text = "Tasks";
			this.mnuViewSortTasks.Click += new System.EventHandler(this.mnuViewSortTasks_Click);
			// 
			// mnuViewSortDate
			// 
			this.mnuViewSortDate.Text = "Date";
			this.mnuViewSortDate.Click += new System.EventHandler(this.mnuViewSortDate_Click);
			// 
			// mnuViewSortBillingStatus
			// 
			this.mnuViewSortBillingStatus.Text = "Billing Status";
			this.mnuViewSortBillingStatus.Click += new System.EventHandler(this.mnuViewSortBillingStatus_Click);
			// 
			// mnuViewSortFollowUp
			// 
			this.mnuViewSortFollowUp.Text = "Follow Up";
			this.mnuViewSortFollowUp.Click += new System.EventHandler(this.mnuViewSortFollowUp_Click);
			// 
			// mnuSep2
			// 
			this.mnuSep2.Text = "-";
			// 
			// mnuViewSortAsc
			// 
			this.mnuViewSortAsc.Checked = true;
			this.mnuViewSortAsc.Text = "Ascending";
			this.mnuViewSortAsc.Click += new System.EventHandler(this.mnuViewSortAsc_Click);
			// 
			// mnuTools
			// 
			this.mnuTools.MenuItems.Add(this.mnuToolsAbout);
			this.mnuTools.Text = "Tools";
			// 
			// mnuToolsAbout
			// 
			this.mnuToolsAbout.Text = "About";
			this.mnuToolsAbout.Click += new System.EventHandler(this.mnuToolsAbout_Click);
			// 
			// imglstExpense
			// 
			this.imglstExpense.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imglstExpense.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imglstExpense.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imglstExpense.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.imglstExpense.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
			// 
			// Expenses
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.Controls.Add(this.pnlExpense);
			this.Controls.Add(this.pnlExpenseNotes);
			this.Controls.Add(this.pnlExpenseLog);
			this.Controls.Add(this.vScrollBar1);
			this.Menu = this.mainMenu1;
			this.Text = "mTimeLog";
			this.Load += new System.EventHandler(this.Expenses_Load);
            this.pnlExpense.ResumeLayout(false);
			this.pnlExpenseNotes.ResumeLayout(false);
			this.pnlExpenseLog.ResumeLayout(false);
			this.ResumeLayout(false);
        }
        #endregion
    }
}
