/*
 * Runs a Windows CE form for entering, editing, deleting and browsing mileage entries, with a
 * details screen, a notes and billing screen and a log list that all share one set of input
 * controls. The constructor binds the currency choices, swaps each designer panel for a panel
 * subclass, replaces the date label with a DatePicker and syncs the menu with the stored filter
 * and sort settings. Mileage_Load and LoadAdvlData each start a worker thread through a new
 * ExpenseUI, the first for the client, project and task boxes and the second for the log list,
 * built from m_filterID, m_sortBy and m_sortOrder. Selecting a row reads the entry again by its ID
 * into the controls and keeps that ID in a hidden text box. Save inserts when that box is empty
 * and updates otherwise, then resets the controls. The View menu handlers store each choice in the
 * settings, set the matching field, reload the list and refresh the check marks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


using Resco.Controls.AdvancedList;

namespace mTimeLog
{
	/// <summary>
	/// Form for entering and browsing mileage logs.
	/// </summary>
	public class Mileage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ComboBox cbxTasks;
		private System.Windows.Forms.ComboBox cbxProjects;
		private System.Windows.Forms.ComboBox cbxClients;
		/// <summary>
		/// Its Click handler validates the entry and inserts or updates it through Global.Data.
		/// </summary>
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnSave;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnDone;
		private System.Windows.Forms.ComboBox cbxCurrency;
		private System.Windows.Forms.TextBox txtbxRate;
		private System.Windows.Forms.TextBox txtbxStart;
		private System.Windows.Forms.TextBox txtbxStop;
		private System.Windows.Forms.Label lblDate;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnNotes;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnLogs;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.Panel pnlMileage;
		private System.Windows.Forms.Panel pnlMileageNotes;
		private System.Windows.Forms.TextBox txtbxMileageNote;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlMileageLogs;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlMileageDetails;
		private DatePicker ctlDPicker1;
		private System.Windows.Forms.Panel pnlMileageLog;


		/// <summary>
		/// The three panel fields replace the designer panels. Every handler that switches screens
		/// sets one of them visible and the other two hidden, and vScrollBar1_ValueChanged relies
		/// on that to pick the one to move.
		/// </summary>
		private pnlMileageDetails mynewmileagedetailpnl;
		private pnlMileageNotes mynewmileagenotepnl;
		private pnlMileageLogs mynewmileagelogspnl;
		/// <summary>
		/// Visible only while the input panel is enabled. Its Value becomes the negative Top of
		/// whichever panel is showing.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlLogDetails;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlLogLogs;
		/// <summary>
		/// The list is bound to columns such as MileageID, ClientName and MileageBillingStatus.
		/// GetRowFilter and GetSortBy build their strings from these column names.
		/// </summary>
		private Resco.Controls.AdvancedList.AdvancedList advlMileageLogs;
		/// <summary>
		/// Holds the most recently started worker, and each load replaces it.
		/// </summary>
		private System.Threading.Thread trd;
		/// <summary>
		/// Hidden and never moved into a visible panel. RowSelect writes it, and Save and Delete
		/// read it to decide between insert, update and delete.
		/// </summary>
		private System.Windows.Forms.TextBox txtbxMileageID;
		private System.Windows.Forms.RadioButton rbtnNotBilled;
		private System.Windows.Forms.RadioButton rbtnBilled;
		private System.Windows.Forms.RadioButton rbtnPaid;
		private System.Windows.Forms.CheckBox chkbxFollowUp;
		private System.Windows.Forms.CheckBox chkbxPrivate;
		private System.Windows.Forms.CheckBox chkbxBillable;
		/// <summary>
		/// Supplies the 16 by 16 images drawn by the list's follow-up and billing status image
		/// cells.
		/// </summary>
		private System.Windows.Forms.ImageList imglstMileage;
		private System.Windows.Forms.MenuItem mnuItem;
		private System.Windows.Forms.MenuItem mnuView;
		/// <summary>
		/// Parity flag for the alternating row templates; see advlMileageLogs_ValidateData.
		/// </summary>
		private int curindex;
		private System.Windows.Forms.MenuItem mnuViewFilter;
		private System.Windows.Forms.MenuItem mnuViewSort;
		private System.Windows.Forms.MenuItem mnuViewFilterShowAll;
		private System.Windows.Forms.MenuItem mnuViewFilterPaid;
		private System.Windows.Forms.MenuItem mnuViewFilterUnPaid;
		private System.Windows.Forms.MenuItem mnuViewFilterBillable;
		private System.Windows.Forms.MenuItem mnuViewFilterPrivate;
		private System.Windows.Forms.MenuItem mnuViewSortClients;
		private System.Windows.Forms.MenuItem mnuViewSortProjects;
		private System.Windows.Forms.MenuItem mnuViewSortTasks;
		private System.Windows.Forms.MenuItem mnuViewSortDate;
		private System.Windows.Forms.MenuItem mnuViewSortBillingStatus;
		private System.Windows.Forms.MenuItem mnuViewSortFollowUp;
		private System.Windows.Forms.MenuItem mnuViewSortAsc;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.MenuItem mnuToolsAbout;
		private System.Windows.Forms.MenuItem mnuItemNew;
		/// <summary>
		/// Starts disabled. RowSelect enables it once an entry is loaded. New, Logs, a completed
		/// delete and a row select with no active row disable it again.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuItemDelete;
        private System.Windows.Forms.MenuItem mnuSep2;

		/// <summary>
		/// Settings are read when the field initialisers run, before the constructor body. These
		/// numbers must stay in step with the Global.FilterTypes, SortBy and SortOrder values the
		/// menu handlers write back. Any value the switches below do not list falls to Show All and sort by
		/// client.
		/// </summary>
		private int m_filterID = Global.Settings.GetInt(SettingKeys.LastMileageFilter);
		private int m_sortOrder = Global.Settings.GetInt(SettingKeys.LastMileageSortOrder);
		private int m_sortBy = Global.Settings.GetInt(SettingKeys.LastMileageSort);

		
		/// <summary>
		/// InitializeComponent must run first, because every later step moves, reads or replaces
		/// controls it creates.
		/// </summary>
		public Mileage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The IDs are held as ints, so the row select can match the stored MileageRateCurrency
			// through SelectedValue. The save path reads SelectedValue through ToString and
			// Convert.ToInt32, and index 0 is the default after every reset.
			System.Data.DataTable dt = new DataTable();
			dt.Columns.Add("ID", typeof(int));
			dt.Columns.Add("Text");
		
			// Four fixed rows with IDs 1 to 4. The ID, not the text, is what Save passes on and
			// what RowSelect matches against the stored currency.
			System.Data.DataRow dr = dt.NewRow();
			dr[0] = 1;
			dr[1] = "<UnFiled>";
			dt.Rows.Add(dr);
		
			dr = dt.NewRow();
			dr[0] = 2;
			dr[1] = "USD";
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = 3;
			dr[1] = "CND";
			dt.Rows.Add(dr);

			dr = dt.NewRow();
			dr[0] = 4;
			dr[1] = "EURO";
			dt.Rows.Add(dr);
		
			// Both member names are set before DataSource, so the first binding already uses ID as
			// the value and Text as the label.
			cbxCurrency.ValueMember = "ID";
			cbxCurrency.DisplayMember = "Text";
			cbxCurrency.DataSource = dt;
			// Index 0 is the "<UnFiled>" row, so SelectedValue reads 1 after this line and after
			// every reset.
			cbxCurrency.SelectedIndex = 0;


			// Each designer panel is replaced by a pnlMileageDetails, pnlMileageNotes or
			// pnlMileageLogs of the same size at the form origin, and its controls are moved
			// across one by one. txtbxMileageID is not moved. It stays in the removed pnlMileage,
			// but its Text still holds the ID of the loaded entry, and is empty for a new one.
			mynewmileagedetailpnl = new pnlMileageDetails();
			// The designer panel is 240 by 268 at the origin, so the new panel takes the same
			// place.
			mynewmileagedetailpnl.Bounds = new Rectangle(0,0,pnlMileage.Width,pnlMileage.Height);
			// pnlMileage.Parent is the form itself, so the new panel becomes a direct child of the
			// form.
			pnlMileage.Parent.Controls.Add(mynewmileagedetailpnl);

			// Adding a control to another Controls collection takes it out of pnlMileage. Its
			// Location is relative to the parent, and both panels sit at 0,0, so it keeps its
			// place on screen.
			mynewmileagedetailpnl.Controls.Add(this.btnLogs);
			mynewmileagedetailpnl.Controls.Add(this.btnNotes);
			mynewmileagedetailpnl.Controls.Add(this.lblDate);
			mynewmileagedetailpnl.Controls.Add(this.txtbxStop);
			mynewmileagedetailpnl.Controls.Add(this.txtbxStart);
			mynewmileagedetailpnl.Controls.Add(this.txtbxRate);
			mynewmileagedetailpnl.Controls.Add(this.cbxCurrency);
			mynewmileagedetailpnl.Controls.Add(this.btnDone);
			mynewmileagedetailpnl.Controls.Add(this.btnSave);
			mynewmileagedetailpnl.Controls.Add(this.cbxTasks);
			mynewmileagedetailpnl.Controls.Add(this.cbxProjects);
			mynewmileagedetailpnl.Controls.Add(this.cbxClients);

			// The new panel was added to pnlMileage.Parent before this removal. After Remove the
			// designer panel has no parent, so the Add calls above must stay ahead of it.
			pnlMileage.Parent.Controls.Remove(pnlMileage);

			// The details panel is on top and visible, so it is the first screen the user sees.
			mynewmileagedetailpnl.BringToFront();
			mynewmileagedetailpnl.Visible = true;

			// The notes panel is built the same way: created, sized, added to the form, filled
			// with the designer panel's controls, and then the old panel is removed.
			mynewmileagenotepnl = new pnlMileageNotes();
			mynewmileagenotepnl.Bounds = new Rectangle(0,0,pnlMileageNotes.Width,pnlMileageNotes.Height);
			pnlMileageNotes.Parent.Controls.Add(mynewmileagenotepnl);

			mynewmileagenotepnl.Controls.Add(rbtnNotBilled);
			mynewmileagenotepnl.Controls.Add(rbtnBilled);
			mynewmileagenotepnl.Controls.Add(rbtnPaid);
			mynewmileagenotepnl.Controls.Add(chkbxFollowUp);
			mynewmileagenotepnl.Controls.Add(txtbxMileageNote);
			mynewmileagenotepnl.Controls.Add(chkbxPrivate);
			mynewmileagenotepnl.Controls.Add(chkbxBillable);
			mynewmileagenotepnl.Controls.Add(btnpnlMileageLogs);
			mynewmileagenotepnl.Controls.Add(btnpnlMileageDetails);

			pnlMileageNotes.Parent.Controls.Remove(pnlMileageNotes);
			mynewmileagenotepnl.BringToFront();
			// Starts hidden, so only the details panel shows after construction.
			mynewmileagenotepnl.Visible  = false;


			// The list keeps the ValidateData and RowSelect handlers the designer attached when it
			// moves into this panel.
			mynewmileagelogspnl = new pnlMileageLogs();
			mynewmileagelogspnl.Bounds = new Rectangle(0,0,pnlMileageLog.Width,pnlMileageLog.Height);
			pnlMileageLog.Parent.Controls.Add(mynewmileagelogspnl);

			mynewmileagelogspnl.Controls.Add(btnpnlLogLogs);
			mynewmileagelogspnl.Controls.Add(btnpnlLogDetails);
			// The list control itself moves here along with the two tab buttons, so its row
			// templates and bindings carry over unchanged.
			mynewmileagelogspnl.Controls.Add(advlMileageLogs);

			pnlMileageLog.Parent.Controls.Remove(pnlMileageLog);
			mynewmileagelogspnl.BringToFront();
			mynewmileagelogspnl.Visible = false;


			// This must run after lblDate has been moved into the details panel. The picker is
			// added to the label's current parent at the label's bounds, and the label is then
			// dropped.
			ctlDPicker1 = new DatePicker();
			// lblDate.Location is relative to the details panel at this point, so the picker lands
			// in the same spot inside that panel.
			ctlDPicker1.Bounds = new Rectangle(lblDate.Location.X, lblDate.Location.Y, lblDate.Width, lblDate.Height);
			// The short format matches the ToShortDateString text that the reset code writes into
			// ctlDPicker1.Text.
			ctlDPicker1.Format = DateTimePickerFormat.Short;
			lblDate.Parent.Controls.Add(ctlDPicker1);
			lblDate.Parent.Controls.Remove(lblDate);
			
			// Brings the menu check marks in line with the settings read into the fields.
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
			base.Dispose( disposing );
		}

		/// <summary>
		/// Runs when the form first loads. It colours the billing radio buttons and starts the
		/// combo box fill in the background.
		/// </summary>
		private void Mileage_Load(object sender, System.EventArgs e)
		{
			rbtnNotBilled.BackColor = Global.Const.Color_DarkBlue;
			rbtnBilled.BackColor = Global.Const.Color_DarkBlue;
			rbtnPaid.BackColor = Global.Const.Color_DarkBlue;

			// A separate ExpenseUI from the ones LoadAdvlData creates. It is given the three combo
			// boxes to fill, and WhatPanel set to "Mileage".
			ExpenseUI dta = new ExpenseUI();
			dta.WhatPanel = "Mileage";
			dta.myClientCBX = this.cbxClients;
			dta.myProjectsCBX = this.cbxProjects;
			dta.myTasksCBX = this.cbxTasks;
				

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				
				// PopulateMyComboBox runs on a worker thread. The try and finally cover only
				// starting it, so the wait cursor is reset at once. An exception inside the worker
				// is not caught by this catch.
				System.Threading.ThreadStart ts = new System.Threading.ThreadStart(dta.PopulateMyComboBox);
				trd = new System.Threading.Thread(ts);
				trd.Start();
				// Sleep(0) gives up the rest of the UI thread's time slice, so the new worker can
				// start running at once.
				System.Threading.Thread.Sleep(0);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// This resets the cursor while the combo boxes may still be filling on the worker.
				Cursor.Current = Cursors.Default;
			}
			
		}

		/// <summary>
		/// Called back by ExpenseUI through OnIsLoadingComplete. true detaches RowSelect and false
		/// attaches it. LoadAdvlData has already detached it before the fill, so selecting a row
		/// does not load an entry until a false arrives.
		/// </summary>
		private void OnIsLoadingMessage(bool donestr)
		{
			// ExpenseUI decides when each value is sent. This method only maps true to detach and
			// false to attach.
			if(donestr)
			{
				this.advlMileageLogs.RowSelect -=new Resco.Controls.AdvancedList.RowEventHandler(advlMileageLogs_RowSelect);
			}
			else
			{
				this.advlMileageLogs.RowSelect +=new Resco.Controls.AdvancedList.RowEventHandler(advlMileageLogs_RowSelect);
			}

		}
		/// <summary>
		/// Returns a filter expression over the list's columns, and empty means no filter. Unpaid
		/// matches every status except Paid, so both NotBilled and Billed rows appear.
		/// </summary>
		private string GetRowFilter()
		{
			// Each case builds an expression in DataView filter syntax. The status cases add the
			// int value of Global.BillingStatus.Paid to the column name.
			string rowFilter = string.Empty;
			switch(m_filterID)
			{
				case (int)Global.FilterTypes.Billable:
					rowFilter = "MileageBillable = true";
					break;
				case (int)Global.FilterTypes.Paid:
					rowFilter = "MileageBillingStatus = " + (int)Global.BillingStatus.Paid;
					break;
				case (int)Global.FilterTypes.UnPaid:
					rowFilter = "MileageBillingStatus <> " + (int)Global.BillingStatus.Paid;
					break;
				case (int)Global.FilterTypes.Private:
					rowFilter = "MileagePrivate = true"; 
					break;
				// Covers FilterTypes.All and any unlisted stored value, so the list is shown
				// unfiltered.
				default:
					rowFilter = string.Empty;
					break;
			}
			return rowFilter;
		}

		/// <summary>
		/// Any value outside 1 to 5, including 0, sorts by ClientName.
		/// </summary>
		private string GetSortBy()
		{
			// The result is a column name from the list's bindings, and ExpenseUI receives it
			// through SortBy.
			string sortby = string.Empty;
			switch(m_sortBy)
			{
				case (int)Global.SortBy.Projects:
					sortby = "ProjectName";
					break;
				case (int)Global.SortBy.Tasks:
					sortby = "TaskName";
					break;
				case (int)Global.SortBy.Date:
					sortby = "MileageDate";
					break;
				case (int)Global.SortBy.BillingStatus:
					sortby = "MileageBillingStatus";
					break;
				case (int)Global.SortBy.FollowUp:
					sortby = "MileageFollowUp";
					break;
				default:
					// Global.SortBy.Clients has no case of its own and reaches ClientName through
					// this default.
					sortby = "ClientName";
					break;
			}
			return sortby;
		}
		
		/// <summary>
		/// Builds a new loader from the current filter, sort and order fields and fills the list on
		/// a worker thread. The caller must update those fields before calling it.
		/// </summary>
		private void LoadAdvlData()
		{
			// Reset so that the first row validated after a reload gets template 0.
			curindex = 0;
			

			// A new ExpenseUI is made for each load, so each load subscribes its own
			// OnIsLoadingComplete below.
			ExpenseUI dta = new ExpenseUI();
			dta.WhatPanel = "Mileage";
			dta.myADVL = this.advlMileageLogs;
			// Example: with Private filtering and Date sorting in ascending order, the loader gets
			// "MileagePrivate = true", "MileageDate" and "ASC".
			dta.RowFilter = GetRowFilter(); 
			dta.SortBy = GetSortBy();
			// Only 0 gives ASC; every other value sorts DESC.
			if(m_sortOrder == (int)Global.SortOrder.Asc)
			{
				dta.SortOrder = "ASC";
			}
			else
			{
				dta.SortOrder = "DESC";
			}
			
			Cursor.Current = Cursors.WaitCursor;

			// The subscription is made before the thread starts, so a completion message the
			// worker raises early still reaches OnIsLoadingMessage.
			dta.OnIsLoadingComplete +=new ExpenseUI.IsLoadingComplete(OnIsLoadingMessage);
			
			try
			{
				// RowSelect is detached before the fill starts, and only OnIsLoadingMessage
				// attaches it again.
				this.advlMileageLogs.RowSelect -=new Resco.Controls.AdvancedList.RowEventHandler(advlMileageLogs_RowSelect);

				// As in Mileage_Load, the cursor reset and the catch cover only starting the
				// thread. trd is replaced on every load.
				System.Threading.ThreadStart ts = new System.Threading.ThreadStart(dta.PopulateMyADVL);
				// The list is filled from the worker through dta.myADVL, the reference set above.
				trd = new System.Threading.Thread(ts);
				trd.Start();
				System.Threading.Thread.Sleep(0);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Checks exactly one filter item and one sort item, and sets Ascending, to match the
		/// current fields. It runs after each change so the menu reflects what LoadAdvlData used.
		/// </summary>
		private void SetFilterMenu()
		{
			// FILTER
			switch(m_filterID)
			{
				case (int)Global.FilterTypes.Billable:
					this.mnuViewFilterBillable.Checked = true;
					this.mnuViewFilterPaid.Checked = false;
					this.mnuViewFilterUnPaid.Checked = false;
					this.mnuViewFilterPrivate.Checked = false;
					this.mnuViewFilterShowAll.Checked = false;
				break;
				case (int)Global.FilterTypes.Paid:
					this.mnuViewFilterPaid.Checked = true;
					this.mnuViewFilterShowAll.Checked = false;
					this.mnuViewFilterBillable.Checked = false;
					this.mnuViewFilterPrivate.Checked = false;
					this.mnuViewFilterUnPaid.Checked = false;
				break;
				case (int)Global.FilterTypes.UnPaid:
					this.mnuViewFilterUnPaid.Checked = true;
					this.mnuViewFilterShowAll.Checked = false;
					this.mnuViewFilterPaid.Checked = false;
					this.mnuViewFilterBillable.Checked = false;
					this.mnuViewFilterPrivate.Checked = false;
				break;
				case (int)Global.FilterTypes.Private:
					this.mnuViewFilterPrivate.Checked = true;
					this.mnuViewFilterShowAll.Checked = false;
					this.mnuViewFilterPaid.Checked = false;
					this.mnuViewFilterBillable.Checked = false;
					this.mnuViewFilterUnPaid.Checked = false;
				break;
				// Matches GetRowFilter's default, so Show All is checked exactly when the row
				// filter is empty.
				default:
					this.mnuViewFilterShowAll.Checked = true;
					this.mnuViewFilterPaid.Checked = false;
					this.mnuViewFilterBillable.Checked = false;
					this.mnuViewFilterPrivate.Checked = false;
					this.mnuViewFilterUnPaid.Checked = false;
				break;
			}

			// ASC/DESC
			// Only 1 clears Ascending; any other stored value shows it checked.
			if(m_sortOrder == (int)Global.SortOrder.Desc)
			{
				this.mnuViewSortAsc.Checked = false;
			}
			else
			{
				this.mnuViewSortAsc.Checked = true;
			}
		
		
			// SORTS
			switch(m_sortBy)
			{
				case (int)Global.SortBy.Projects:
					this.mnuViewSortClients.Checked = false;
					this.mnuViewSortProjects.Checked = true;
					this.mnuViewSortTasks.Checked = false;
					this.mnuViewSortDate.Checked = false;
					this.mnuViewSortBillingStatus.Checked = false;
					this.mnuViewSortFollowUp.Checked = false;
				break;
				case (int)Global.SortBy.Tasks:
					this.mnuViewSortClients.Checked = false;
					this.mnuViewSortProjects.Checked = false;
					this.mnuViewSortTasks.Checked = true;
					this.mnuViewSortDate.Checked = false;
					this.mnuViewSortBillingStatus.Checked = false;
					this.mnuViewSortFollowUp.Checked = false;
				break;
				case (int)Global.SortBy.Date:
					this.mnuViewSortClients.Checked = false;
					this.mnuViewSortProjects.Checked = false;
					this.mnuViewSortTasks.Checked = false;
					this.mnuViewSortDate.Checked = true;
					this.mnuViewSortBillingStatus.Checked = false;
					this.mnuViewSortFollowUp.Checked = false;
				break;
				case (int)Global.SortBy.BillingStatus:
					this.mnuViewSortClients.Checked = false;
					this.mnuViewSortProjects.Checked = false;
					this.mnuViewSortTasks.Checked = false;
					this.mnuViewSortDate.Checked = false;
					this.mnuViewSortBillingStatus.Checked = true;
					this.mnuViewSortFollowUp.Checked = false;
				break;
				case (int)Global.SortBy.FollowUp:
					this.mnuViewSortClients.Checked = false;
					this.mnuViewSortProjects.Checked = false;
					this.mnuViewSortTasks.Checked = false;
					this.mnuViewSortDate.Checked = false;
					this.mnuViewSortBillingStatus.Checked = false;
					this.mnuViewSortFollowUp.Checked = true;
				break;
				// Matches GetSortBy's default, so Clients is checked exactly when the list sorts
				// by ClientName.
				default:
					this.mnuViewSortClients.Checked = true;
					this.mnuViewSortProjects.Checked = false;
					this.mnuViewSortTasks.Checked = false;
					this.mnuViewSortDate.Checked = false;
					this.mnuViewSortBillingStatus.Checked = false;
					this.mnuViewSortFollowUp.Checked = false;
				break;
			}
		
		}







		#region Button Events
		/// <summary>
		/// Validates the three numeric boxes and the billable-client rule, inserts or updates the
		/// entry, then resets the controls for a new entry.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			bool ratePassed = false;
			bool startPassed =false;
			bool stopPassed = false;

			// The three flags record how far parsing got, so the catch can name the first of rate,
			// start or stop that failed to parse as a double in the current culture. An empty box
			// fails too. An exception raised after all three pass, for example from AddMileage or
			// UpdateMileage, is shown as an error and leaves the form as it was.
			try
			{
				// double.Parse uses the current culture. With a period as the decimal mark, "12.5"
				// passes, while "abc" or "" throws and jumps to the catch.
				double.Parse(this.txtbxRate.Text);
				ratePassed = true;
				double.Parse(this.txtbxStart.Text);
				startPassed = true;
				double.Parse(this.txtbxStop.Text);
				stopPassed = true;
				
				// Client index 0 counts as no client selected, and a billable entry is not saved
				// without one.
				if((this.chkbxBillable.Checked) && (this.cbxClients.SelectedIndex == 0))
				{
					MessageBox.Show("This mileage is flagged as billable, Please select a client." , "Save Entry", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					this.cbxClients.SelectedIndex = 0;
					this.cbxClients.Focus();
				}
				else
				{
					// These locals copy the check boxes and radio buttons, and the same values go
					// to both AddMileage and UpdateMileage.
					bool Billable;
					bool MPrivate;
					bool MFollowUp;
					int MBillingStatus = 0;

					if(this.chkbxBillable.Checked) {Billable = true;}
					else {Billable = false;}
				
					if(this.chkbxPrivate.Checked) {MPrivate = true;}
					else {MPrivate = false;}

					if(this.chkbxFollowUp.Checked) {MFollowUp = true;}
					else {MFollowUp = false;}
				
					// If no billing radio button is checked, MBillingStatus stays 0.
					if(this.rbtnNotBilled.Checked) {MBillingStatus = (int)Global.BillingStatus.NotBilled;}
					else if(this.rbtnBilled.Checked) {MBillingStatus = (int)Global.BillingStatus.Billed;}
					else if(this.rbtnPaid.Checked) {MBillingStatus = (int)Global.BillingStatus.Paid;}

					// An empty hidden ID means a new entry is inserted. Otherwise the loaded entry
					// is updated by its ID.
					if (this.txtbxMileageID.Text == "")
					{
						Global.Data.AddMileage(ctlDPicker1.Text, 
												Convert.ToInt32(this.cbxClients.SelectedValue.ToString()), 
												Convert.ToInt32(this.cbxProjects.SelectedValue.ToString()), 
												Convert.ToInt32(this.cbxTasks.SelectedValue.ToString()), 
												Convert.ToDouble(this.txtbxRate.Text), 
												Convert.ToInt32(this.cbxCurrency.SelectedValue.ToString()), 
												Convert.ToDouble(this.txtbxStart.Text), 
												Convert.ToDouble(this.txtbxStop.Text),
												Billable,
												MPrivate,
												this.txtbxMileageNote.Text,
												MBillingStatus,
												MFollowUp);
					}
					else
					{
						// UpdateMileage takes the same arguments as AddMileage, with the ID parsed
						// from the hidden box added in front.
						Global.Data.UpdateMileage (Convert.ToInt32(this.txtbxMileageID.Text),
												   this.ctlDPicker1.Text, 
												   Convert.ToInt32(this.cbxClients.SelectedValue.ToString()), 
												   Convert.ToInt32(this.cbxProjects.SelectedValue.ToString()), 
												   Convert.ToInt32(this.cbxTasks.SelectedValue.ToString()), 
												   Convert.ToDouble(this.txtbxRate.Text), 
												   Convert.ToInt32(this.cbxCurrency.SelectedValue.ToString()), 
												   Convert.ToDouble(this.txtbxStart.Text), 
												   Convert.ToDouble(this.txtbxStop.Text),
												   Billable,
												   MPrivate,
												   this.txtbxMileageNote.Text,
												   MBillingStatus,
												   MFollowUp);
					}

					// Clearing the ID means the next Save inserts rather than updates.
					this.txtbxMileageID.Text = "";
					// These are the same defaults that New and Logs use. The date becomes today's
					// short date string, in the picker's format.
					this.ctlDPicker1.Text = System.DateTime.Now.ToShortDateString();
					this.cbxClients.SelectedIndex = 0;
					this.cbxProjects.SelectedIndex = 0;
					this.cbxTasks.SelectedIndex = 0;
					this.txtbxRate.Text = "";
					this.cbxCurrency.SelectedIndex = 0;
					this.txtbxStart.Text = "";
					this.txtbxStop.Text = "";
					// Billable checked with Private cleared keeps the one-of-two rule that the two
					// check box handlers enforce.
					this.chkbxBillable.Checked = true;
					this.chkbxPrivate.Checked = false;
					this.rbtnNotBilled.Checked = true;
					this.chkbxFollowUp.Checked = false;
					this.txtbxMileageNote.Text = "";
				}

			}
			catch (Exception ex)
			{
				// The flags are tested in parse order. Example: with rate "1" and start "x",
				// ratePassed is true and startPassed false, so the start message shows and only
				// the start box is cleared.
				if(!(ratePassed))
				{
					MessageBox.Show("Please enter a mileage rate." , "Save Entry", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					this.txtbxRate.Text = "";
					this.txtbxRate.Focus();
				}
				else if(!(startPassed))
				{
					MessageBox.Show("Please enter a mileage start value." , "Save Entry", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					this.txtbxStart.Text = "";
					this.txtbxStart.Focus();
				}
				else if(!(stopPassed))
				{
					MessageBox.Show("Please enter a mileage stop value." , "Save Entry", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					this.txtbxStop.Text = "";
					this.txtbxStop.Focus();
				}
				else
				{
					// All three numbers parsed, so this exception came from the save or reset
					// steps. It goes to Global.HandleError along with the form.
					Global.HandleError(this, ex);
				}
			}
		}
	
		/// <summary>
		/// Closes the form, turning off the soft input panel first.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
            // Disabling the input panel raises EnabledChanged, which resets the panel positions
            // before the form closes.
            if(this.inputPanel1.Enabled)
            {
                this.inputPanel1.Enabled = false;
            }
			this.Close();
		}

		/// <summary>
		/// The entry values live in form-level controls, so switching screens hides panels without
		/// losing what was typed.
		/// </summary>
		private void btnNotes_Click(object sender, EventArgs e)
		{
			mynewmileagenotepnl.Visible = true;
			mynewmileagelogspnl.Visible = false;
			mynewmileagedetailpnl.Visible = false;
		}

		/// <summary>
		/// Handles the Details buttons on the notes panel and the log panel.
		/// </summary>
		private void btnpnlMileageDetails_Click(object sender, EventArgs e)
		{
			mynewmileagedetailpnl.Visible = true;
			mynewmileagelogspnl.Visible = false;
			mynewmileagenotepnl.Visible = false;
		}

		/// <summary>
		/// Also handles the Logs button on the notes panel. The form is cleared and Delete is
		/// disabled, so a Save after browsing inserts a new entry unless a row is selected first.
		/// </summary>
		private void btnLogs_Click(object sender, EventArgs e)
		{
			// LoadAdvlData returns as soon as its worker starts, so the list may still be filling
			// when the panel shows and the controls are reset.
			LoadAdvlData();
			mynewmileagelogspnl.Visible = true;
			mynewmileagedetailpnl.Visible = false;
			mynewmileagenotepnl.Visible = false;
		

			// These are the same defaults that Save and New use, so the form reads as a new entry
			// while the list is open.
			this.txtbxMileageID.Text = "";
			this.ctlDPicker1.Text = System.DateTime.Now.ToShortDateString();
			this.cbxClients.SelectedIndex = 0;
			this.cbxProjects.SelectedIndex = 0;
			this.cbxTasks.SelectedIndex = 0;
			this.cbxCurrency.SelectedIndex = 0;
			this.chkbxBillable.Checked = true;
			this.chkbxPrivate.Checked = false;
			this.txtbxRate.Text= "";
			this.txtbxStart.Text = "";
			this.txtbxStop.Text = "";
			this.txtbxMileageNote.Text = "";
			this.rbtnNotBilled.Checked = true;
			this.chkbxFollowUp.Checked = false;
			this.mnuItemDelete.Enabled = false;

		}


		/// <summary>
		/// Only the visible panel moves. Its Top is the negative of the scroll value, so a value of
		/// 20 puts the panel at Top -20. This replaces the -8 Top set when the input panel opened,
		/// while Left stays at -8.
		/// </summary>
		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			// The visible panels are checked in the order details, notes, logs. Only the one
			// showing moves, and the others keep their Top.
			if(mynewmileagedetailpnl.Visible == true)
			{
				mynewmileagedetailpnl.Top = -vScrollBar1.Value;
			}
			else if(mynewmileagenotepnl.Visible == true)
			{
				mynewmileagenotepnl.Top = -vScrollBar1.Value;
			}
			else if(mynewmileagelogspnl.Visible == true)
			{
				mynewmileagelogspnl.Top = -vScrollBar1.Value;
			}
		}


		/// <summary>
		/// When the soft input panel opens, all three panels shift 8 pixels up and left and the
		/// scroll bar comes to the front. When it closes they return to the origin. Setting Value
		/// to 0 also raises ValueChanged, which sets the visible panel's Top to 0.
		/// </summary>
		private void inputPanel1_EnabledChanged(object sender, EventArgs e)
		{
			// Enabled is read after the change, so false means the input panel has just closed.
			if(!(inputPanel1.Enabled))
			{
				mynewmileagedetailpnl.Top = 0;
				mynewmileagedetailpnl.Left = 0;
				mynewmileagenotepnl.Top = 0;
				mynewmileagenotepnl.Left = 0;
				mynewmileagelogspnl.Top = 0;
				mynewmileagelogspnl.Left = 0;
				vScrollBar1.Value = 0;
				// Hidden while the input panel is closed, so its Value stays at 0 until the panel
				// opens again.
				vScrollBar1.Visible = false;
			}
			else
			{
				mynewmileagedetailpnl.Top = -8;
				mynewmileagedetailpnl.Left = -8;
				mynewmileagenotepnl.Top = -8;
				mynewmileagenotepnl.Left = -8;
				mynewmileagelogspnl.Top = -8;
				mynewmileagelogspnl.Left = -8;
				vScrollBar1.Visible = true;
				// The panels were brought to front in the constructor, so the scroll bar must be
				// raised above them to be seen.
				vScrollBar1.BringToFront();
			}
		}

		/// <summary>
		/// Alternates templates 0 and 1 for each row the list validates, using curindex as a parity
		/// flag. Rows validated in order get 0, 1, 0, 1 and so on.
		/// </summary>
		private void advlMileageLogs_ValidateData(object sender, Resco.Controls.AdvancedList.ValidateDataArgs e)
		{
			// The designer defines three templates: 0 and 1 are the two row styles, and 2 is the
			// SelectedTemplateIndex for the active row.
			if(curindex == 0)
			{
				e.DataRow.TemplateIndex = 0;
				curindex = 1;
			}
			else
			{
				e.DataRow.TemplateIndex = 1;
				curindex = 0;
			}
		}

		/// <summary>
		/// An ActiveRowIndex of -1 means no active row: the form is cleared and the list is shown.
		/// Otherwise the entry is read again from the database by the ID in the hidden MileageID
		/// cell. If no row comes back, the form is left unchanged.
		/// </summary>
		private void advlMileageLogs_RowSelect(object sender, Resco.Controls.AdvancedList.RowEventArgs e)
		{
			if (advlMileageLogs.ActiveRowIndex != -1)
			{
				// SelectedRow["MileageID"] reads the cell bound to MileageID, which each template
				// holds at zero width. Its text is converted to an int for the lookup.
				System.Data.DataTable dt = Global.Data.ListMileageByID(Convert.ToInt32(advlMileageLogs.SelectedRow["MileageID"].ToString()));

				if(dt.Rows.Count > 0)
				{
				
					// The ID is kept as text. Save and Delete test it for empty and convert it
					// back with Convert.ToInt32.
					this.txtbxMileageID.Text = dt.Rows[0]["MileageID"].ToString(); 
					this.ctlDPicker1.Text = dt.Rows[0]["MileageDate"].ToString();
					// SelectedValue is given an int to match the int-typed IDs behind the combo
					// boxes, as the constructor sets up for currency.
					this.cbxClients.SelectedValue = Convert.ToInt32(dt.Rows[0]["ClientID"].ToString());
					this.cbxProjects.SelectedValue = Convert.ToInt32(dt.Rows[0]["ProjectID"].ToString());
					this.cbxTasks.SelectedValue = Convert.ToInt32(dt.Rows[0]["TaskID"].ToString());
					this.cbxCurrency.SelectedValue = Convert.ToInt32(dt.Rows[0]["MileageRateCurrency"].ToString());
					// Width 6 with two decimals pads on the left, and Trim drops the padding: 0.5
					// becomes "  0.50" and then "0.50".
					this.txtbxRate.Text = string.Format("{0, 6:f2}", Convert.ToDouble(dt.Rows[0]["MileageRate"].ToString())).Trim();
					this.chkbxBillable.Checked = Convert.ToBoolean(dt.Rows[0]["MileageBillable"].ToString());
					this.chkbxPrivate.Checked = Convert.ToBoolean(dt.Rows[0]["MileagePrivate"].ToString());
					// Start and stop are shown as their stored text, while the rate above is
					// formatted to two decimals.
					this.txtbxStart.Text = dt.Rows[0]["MileageStart"].ToString(); 
					this.txtbxStop.Text = dt.Rows[0]["MileageStop"].ToString(); 
					this.txtbxMileageNote.Text = dt.Rows[0]["MileageNote"].ToString();
					// A stored status that matches none of the three leaves the radio buttons as
					// they were.
					if(Convert.ToInt32(dt.Rows[0]["MileageBillingStatus"].ToString()) == (int)Global.BillingStatus.NotBilled)
					{
						this.rbtnNotBilled.Checked = true;
					}
					else if(Convert.ToInt32(dt.Rows[0]["MileageBillingStatus"].ToString()) == (int)Global.BillingStatus.Billed)
					{
						this.rbtnBilled.Checked = true;
					}
					else if(Convert.ToInt32(dt.Rows[0]["MileageBillingStatus"].ToString()) == (int)Global.BillingStatus.Paid)
					{
						this.rbtnPaid.Checked = true;
					}
					this.chkbxFollowUp.Checked = Convert.ToBoolean(dt.Rows[0]["MileageFollowUp"].ToString());
					// A loaded entry always opens on the details screen.
					mynewmileagedetailpnl.Visible = true;
					mynewmileagelogspnl.Visible = false;
					mynewmileagenotepnl.Visible = false;
					// mnuDelete_Click also checks for a non-empty ID before deleting.
					this.mnuItemDelete.Enabled = true;
				}
			}
			else
			{
				// No active row: the list stays on screen and the entry controls go back to their
				// defaults.
				mynewmileagelogspnl.Visible = true;
				mynewmileagedetailpnl.Visible = false;
				mynewmileagenotepnl.Visible = false;

				this.cbxClients.SelectedIndex = 0;
				this.cbxProjects.SelectedIndex = 0;
				this.cbxTasks.SelectedIndex = 0;
				this.txtbxRate.Text= "";
				this.cbxCurrency.SelectedIndex = 0;
				this.txtbxStart.Text = "";
				this.txtbxStop.Text = "";
				this.chkbxBillable.Checked = true;
				this.chkbxPrivate.Checked = false;
				this.ctlDPicker1.Text = System.DateTime.Now.ToShortDateString();
				this.mnuItemDelete.Enabled = false;
				this.rbtnNotBilled.Checked = true;
				this.chkbxFollowUp.Checked = false;
				this.txtbxMileageNote.Text = "";
			}
		}

		/// <summary>
		/// Both branches end the same way. A click always leaves Billable checked and Private
		/// cleared, so exactly one of the two is checked. chkbxPrivate_Click mirrors this.
		/// </summary>
		private void chkbxBillable_Click(object sender, EventArgs e)
		{
			if(this.chkbxPrivate.Checked)
			{
				this.chkbxPrivate.Checked = false;
				this.chkbxBillable.Checked = true;
			}
			else
			{
				this.chkbxBillable.Checked = true;
				this.chkbxPrivate.Checked = false;
			}
		}

		/// <summary>
		/// Mirrors chkbxBillable_Click: after any click Private is checked and Billable cleared.
		/// </summary>
		private void chkbxPrivate_Click(object sender, EventArgs e)
		{
			if(this.chkbxBillable.Checked)
			{
				this.chkbxPrivate.Checked = true;
				this.chkbxBillable.Checked = false;
			}
			else
			{
				this.chkbxBillable.Checked = false;
				this.chkbxPrivate.Checked = true;
			}
		}

		/// <summary>
		/// Clears the form to the same defaults used after Save and Logs, then shows the details
		/// panel.
		/// </summary>
		private void mnuNew_Click(object sender, EventArgs e)
		{
			// Clearing the ID is what makes the next Save insert.
			this.txtbxMileageID.Text = "";
			this.ctlDPicker1.Text = System.DateTime.Now.ToShortDateString();
			this.cbxClients.SelectedIndex = 0;
			this.cbxProjects.SelectedIndex = 0;
			this.cbxTasks.SelectedIndex = 0;
			this.cbxCurrency.SelectedIndex = 0;
			this.chkbxBillable.Checked = true;
			this.chkbxPrivate.Checked = false;
			this.txtbxRate.Text= "";
			this.txtbxStart.Text = "";
			this.txtbxStop.Text = "";
			this.txtbxMileageNote.Text = "";
			this.rbtnNotBilled.Checked = true;
			this.chkbxFollowUp.Checked = false;
			this.mnuItemDelete.Enabled = false;
			
			// New always lands on the details screen, whichever screen was showing.
			this.mynewmileagedetailpnl.Visible = true;
			this.mynewmileagenotepnl.Visible = false;
			this.mynewmileagelogspnl.Visible = false;
		}
		
		/// <summary>
		/// Asks first, then deletes the loaded entry by its ID and resets the form.
		/// </summary>
		private void mnuDelete_Click(object sender, EventArgs e)
		{
			DialogResult dlgresult;
			// Button1 is Yes, so Yes is the default answer.
			dlgresult = MessageBox.Show("Are you sure you wan't to delete this entry?" , "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if(dlgresult == DialogResult.Yes)
			{
				// The confirmation appears even for an entry that was never saved. With no ID
				// nothing is deleted and the form is kept.
				if (this.txtbxMileageID.Text != "")
				{
					// The list is not reloaded here, and the next LoadAdvlData call is what
					// refreshes it.
					Global.Data.DeleteMileage(Convert.ToInt32(this.txtbxMileageID.Text));
					// After a delete the form gets the same defaults as New and Delete is
					// disabled.
					this.txtbxMileageID.Text = "";
					this.ctlDPicker1.Text = System.DateTime.Now.ToShortDateString();
					this.cbxClients.SelectedIndex = 0;
					this.cbxProjects.SelectedIndex = 0;
					this.cbxTasks.SelectedIndex = 0;
					this.cbxCurrency.SelectedIndex = 0;
					this.chkbxBillable.Checked = true;
					this.chkbxPrivate.Checked = false;
					this.txtbxRate.Text= "";
					this.txtbxStart.Text = "";
					this.txtbxStop.Text = "";
					this.txtbxMileageNote.Text = "";
					this.rbtnNotBilled.Checked = true;
					this.chkbxFollowUp.Checked = false;
					this.mnuItemDelete.Enabled = false;
				}
				
				
			}
		}

		#region MENU
		#region TOOLS MENU EVENTS
		private void mnuToolsAbout_Click(object sender, System.EventArgs e)
		{		
			// Pending messages are processed before the wait cursor is shown and the About form is
			// built.
			Application.DoEvents();
			Cursor.Current = Cursors.WaitCursor;
			About frm = new About();
			Cursor.Current = Cursors.Default;
			// ShowDialog blocks until the About form closes. A form shown modally is not disposed
			// on close, so it is disposed on the next line.
			frm.ShowDialog();
			frm.Dispose();
		}
		#endregion
		#region VIEW MENU EVENTS
		#region FILTER EVENTS
		/// <summary>
		/// The setting is written first so the choice survives the next form load. The field is set
		/// before LoadAdvlData because GetRowFilter reads it. SetFilterMenu runs last so the check
		/// mark follows the new value.
		/// </summary>
		private void mnuViewFilterShowAll_Click(object sender, System.EventArgs e)
		{	
			// DoEvents handles pending messages before the setting is written and the reload
			// begins.
			Application.DoEvents();
			Global.Settings.SetValue(SettingKeys.LastMileageFilter,(int)Global.FilterTypes.All);
			m_filterID = (int)Global.FilterTypes.All;
			LoadAdvlData();
			SetFilterMenu();
		}
		
		private void mnuViewFilterPaid_Click(object sender, System.EventArgs e)
		{	
			// Follows the same order as Show All: store the setting, set the field, reload, then
			// update the check marks.
			Application.DoEvents();
			Global.Settings.SetValue(SettingKeys.LastMileageFilter,(int)Global.FilterTypes.Paid);
			m_filterID = (int)Global.FilterTypes.Paid;
			LoadAdvlData();
			SetFilterMenu();
		}
		
		private void mnuViewFilterUnPaid_Click(object sender, System.EventArgs e)
		{	
			// Stores UnPaid, which GetRowFilter turns into a "not equal to Paid" status filter.
			Application.DoEvents();
			Global.Settings.SetValue(SettingKeys.LastMileageFilter,(int)Global.FilterTypes.UnPaid);
			m_filterID =(int)Global.FilterTypes.UnPaid;
			LoadAdvlData();
			SetFilterMenu();
		}
		
		private void mnuViewFilterBillable_Click(object sender, System.EventArgs e)
		{	
			// Stores Billable, which GetRowFilter turns into "MileageBillable = true".
			Application.DoEvents();
			Global.Settings.SetValue(SettingKeys.LastMileageFilter,(int)Global.FilterTypes.Billable);
			m_filterID = (int)Global.FilterTypes.Billable;
			LoadAdvlData();
			SetFilterMenu();
		}
		
		private void mnuViewFilterPrivate_Click(object sender, System.EventArgs e)
		{	
			// Stores Private, which GetRowFilter turns into "MileagePrivate = true".
			Application.DoEvents();
			Global.Settings.SetValue(SettingKeys.LastMileageFilter,(int)Global.FilterTypes.Private);
			m_filterID =(int)Global.FilterTypes.Private;
			LoadAdvlData();
			SetFilterMenu();
		}
		#endregion
		#region SORT EVENTS
		/// <summary>
		/// This item toggles its own check mark instead of calling SetFilterMenu.
		/// </summary>
		private void mnuViewSortAsc_Click(object sender, System.EventArgs e)
		{	
			Application.DoEvents();
			// The current check mark decides the new order. Example: when it is checked, it
			// clears, Desc is stored and LoadAdvlData sends "DESC".
			if(this.mnuViewSortAsc.Checked)
			{
				this.mnuViewSortAsc.Checked = false;
				Global.Settings.SetValue(SettingKeys.LastMileageSortOrder,(int)Global.SortOrder.Desc);
				m_sortOrder = (int)Global.SortOrder.Desc;
			}
			else
			{
				this.mnuViewSortAsc.Checked = true;
				Global.Settings.SetValue(SettingKeys.LastMileageSortOrder,(int)Global.SortOrder.Asc);
				m_sortOrder = (int)Global.SortOrder.Asc;
			}
			// The filter and sort check marks do not change here, so SetFilterMenu is not called.
			LoadAdvlData();
		}
		
		private void mnuViewSortClients_Click(object sender, System.EventArgs e)
		{	
			Application.DoEvents();
			// Clients is stored by its own value, and GetSortBy and SetFilterMenu reach it through
			// their default branches.
			Global.Settings.SetValue(SettingKeys.LastMileageSort,(int)Global.SortBy.Clients);
			m_sortBy = (int)Global.SortBy.Clients;
			LoadAdvlData();
			SetFilterMenu();
		}
		private void mnuViewSortProjects_Click(object sender, System.EventArgs e)
		{	
			Application.DoEvents();
			// Each sort handler follows the filter handlers' order: store the setting, set
			// m_sortBy, reload, then update the check marks.
			Global.Settings.SetValue(SettingKeys.LastMileageSort,(int)Global.SortBy.Projects);
			m_sortBy = (int)Global.SortBy.Projects;
			LoadAdvlData();
			SetFilterMenu();
		}
		private void mnuViewSortTasks_Click(object sender, System.EventArgs e)
		{	
			Application.DoEvents();
			// Stores Tasks, which GetSortBy maps to the TaskName column.
			Global.Settings.SetValue(SettingKeys.LastMileageSort,(int)Global.SortBy.Tasks);
			m_sortBy = (int)Global.SortBy.Tasks;
			LoadAdvlData();
			SetFilterMenu();
		}
		
		private void mnuViewSortDate_Click(object sender, System.EventArgs e)
		{	
			Application.DoEvents();
			// Stores Date, which GetSortBy maps to the MileageDate column.
			Global.Settings.SetValue(SettingKeys.LastMileageSort,(int)Global.SortBy.Date);
			m_sortBy = (int)Global.SortBy.Date;
			LoadAdvlData();
			SetFilterMenu();
		}
		
		private void mnuViewSortBillingStatus_Click(object sender, System.EventArgs e)
		{	
			Application.DoEvents();
			// Stores BillingStatus, which GetSortBy maps to the MileageBillingStatus column.
			Global.Settings.SetValue(SettingKeys.LastMileageSort,(int)Global.SortBy.BillingStatus);
			m_sortBy = (int)Global.SortBy.BillingStatus;
			LoadAdvlData();
			SetFilterMenu();
		}
		private void mnuViewSortFollowUp_Click(object sender, System.EventArgs e)
		{	
			Application.DoEvents();
			// Stores FollowUp, which GetSortBy maps to MileageFollowUp. SetFilterMenu then checks
			// only Follow Up among the sort items.
			Global.Settings.SetValue(SettingKeys.LastMileageSort, (int)Global.SortBy.FollowUp);
			m_sortBy = (int)Global.SortBy.FollowUp;
			LoadAdvlData();
			SetFilterMenu();
		}
		#endregion
		#endregion
		
		#endregion
		#endregion
		
		#region Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Mileage));
			this.pnlMileage = new System.Windows.Forms.Panel();
			this.btnNotes = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnLogs = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.txtbxMileageID = new System.Windows.Forms.TextBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.cbxClients = new System.Windows.Forms.ComboBox();
			this.cbxProjects = new System.Windows.Forms.ComboBox();
			this.cbxTasks = new System.Windows.Forms.ComboBox();
			this.txtbxRate = new System.Windows.Forms.TextBox();
			this.cbxCurrency = new System.Windows.Forms.ComboBox();
			this.txtbxStart = new System.Windows.Forms.TextBox();
			this.txtbxStop = new System.Windows.Forms.TextBox();
			this.btnSave = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnDone = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.pnlMileageNotes = new System.Windows.Forms.Panel();
			this.btnpnlMileageDetails = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnpnlMileageLogs = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.chkbxFollowUp = new System.Windows.Forms.CheckBox();
			this.chkbxBillable = new System.Windows.Forms.CheckBox();
			this.chkbxPrivate = new System.Windows.Forms.CheckBox();
			this.rbtnNotBilled = new System.Windows.Forms.RadioButton();
			this.rbtnBilled = new System.Windows.Forms.RadioButton();
			this.rbtnPaid = new System.Windows.Forms.RadioButton();
			this.txtbxMileageNote = new System.Windows.Forms.TextBox();
			this.pnlMileageLog = new System.Windows.Forms.Panel();
			this.advlMileageLogs = new Resco.Controls.AdvancedList.AdvancedList();
			this.btnpnlLogDetails = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnpnlLogLogs = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			Resco.Controls.AdvancedList.RowTemplate rowTemplate1 = new Resco.Controls.AdvancedList.RowTemplate();
			Resco.Controls.AdvancedList.ImageCell imageCell1 = new Resco.Controls.AdvancedList.ImageCell();
			Resco.Controls.AdvancedList.ImageCell imageCell2 = new Resco.Controls.AdvancedList.ImageCell();
			Resco.Controls.AdvancedList.TextCell textCell1 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell2 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell3 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell4 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell5 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell6 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell7 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell8 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell9 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.RowTemplate rowTemplate2 = new Resco.Controls.AdvancedList.RowTemplate();
			Resco.Controls.AdvancedList.RowTemplate rowTemplate3 = new Resco.Controls.AdvancedList.RowTemplate();
			Resco.Controls.AdvancedList.ImageCell imageCell3 = new Resco.Controls.AdvancedList.ImageCell();
			Resco.Controls.AdvancedList.ImageCell imageCell4 = new Resco.Controls.AdvancedList.ImageCell();
			Resco.Controls.AdvancedList.TextCell textCell12 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell13 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell14 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell15 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell16 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell17 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell18 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell19 = new Resco.Controls.AdvancedList.TextCell();
			Resco.Controls.AdvancedList.TextCell textCell20 = new Resco.Controls.AdvancedList.TextCell();
			this.imglstMileage = new System.Windows.Forms.ImageList();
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
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.pnlMileage.Parent = this;
			this.pnlMileage.Controls.Add(this.txtbxMileageID);
			this.pnlMileage.Controls.Add(this.btnNotes);
			this.pnlMileage.Controls.Add(this.btnLogs);
			this.pnlMileage.Controls.Add(this.lblDate);
			this.pnlMileage.Controls.Add(this.cbxClients);
			this.pnlMileage.Controls.Add(this.cbxProjects);
			this.pnlMileage.Controls.Add(this.cbxTasks);
			this.pnlMileage.Controls.Add(this.txtbxRate);
			this.pnlMileage.Controls.Add(this.cbxCurrency);
			this.pnlMileage.Controls.Add(this.txtbxStart);
			this.pnlMileage.Controls.Add(this.txtbxStop);
			this.pnlMileage.Controls.Add(this.btnSave);
			this.pnlMileage.Controls.Add(this.btnDone);
			this.pnlMileage.Bounds = new System.Drawing.Rectangle(0, 0, 240, 268);
			this.txtbxMileageID.Parent = pnlMileage;
			this.txtbxMileageID.Bounds = new System.Drawing.Rectangle(0, 0, 22, 22);
			this.txtbxMileageID.Text = "";
			this.txtbxMileageID.Visible = false;
			this.btnNotes.Parent = pnlMileage;
			this.btnNotes.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnNotes.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnNotes.BackgroundImagePressed")));
			this.btnNotes.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnNotes.Image = ((System.Drawing.Image)(resources.GetObject("btnNotes.Image")));
			this.btnNotes.Bounds = new System.Drawing.Rectangle(124, 27, 50, 9);
			this.btnNotes.TransparentImage = false;
			this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
			this.btnLogs.Parent = pnlMileage;
			this.btnLogs.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnLogs.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnLogs.BackgroundImagePressed")));
			this.btnLogs.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnLogs.Image")));
			this.btnLogs.Bounds = new System.Drawing.Rectangle(174, 27, 50, 9);
			this.btnLogs.TransparentImage = false;
			this.btnLogs.Click += new System.EventHandler(this.btnLogs_Click);
			this.lblDate.Parent = pnlMileage;
			this.lblDate.ForeColor = System.Drawing.Color.White;
			this.lblDate.Bounds = new System.Drawing.Rectangle(61, 40, 100, 20);
			this.lblDate.Text = "06/15/2005";
			this.cbxClients.Parent = pnlMileage;
			this.cbxClients.Bounds = new System.Drawing.Rectangle(61, 62, 160, 22);
			this.cbxProjects.Parent = pnlMileage;
			this.cbxProjects.Bounds = new System.Drawing.Rectangle(61, 86, 160, 22);
			this.cbxTasks.Parent = pnlMileage;
			this.cbxTasks.Bounds = new System.Drawing.Rectangle(61, 110, 160, 22);
			this.txtbxRate.Parent = pnlMileage;
			this.txtbxRate.Bounds = new System.Drawing.Rectangle(61, 134, 78, 22);
			this.txtbxRate.Text = "";
			this.cbxCurrency.Parent = pnlMileage;
			this.cbxCurrency.Bounds = new System.Drawing.Rectangle(141, 134, 80, 22);
			this.txtbxStart.Parent = pnlMileage;
			this.txtbxStart.Bounds = new System.Drawing.Rectangle(61, 158, 78, 22);
			this.txtbxStart.Text = "";
			this.txtbxStop.Parent = pnlMileage;
			this.txtbxStop.Bounds = new System.Drawing.Rectangle(61, 182, 78, 22);
			this.txtbxStop.Text = "";
			this.btnSave.Parent = pnlMileage;
			this.btnSave.ActiveForeColor = System.Drawing.Color.White;
			this.btnSave.BackColor = System.Drawing.Color.White;
			this.btnSave.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSave.Font = new System.Drawing.Font("Arial", ((float)(9.75F)), ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.Bounds = new System.Drawing.Rectangle(19, 213, 100, 22);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnDone.Parent = pnlMileage;
			this.btnDone.ActiveForeColor = System.Drawing.Color.White;
			this.btnDone.BackColor = System.Drawing.Color.White;
			this.btnDone.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnDone.Font = new System.Drawing.Font("Arial", ((float)(9.75F)), ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.btnDone.ForeColor = System.Drawing.Color.White;
			this.btnDone.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
			this.btnDone.Bounds = new System.Drawing.Rectangle(123, 213, 100, 22);
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			this.pnlMileageNotes.Parent = this;
			this.pnlMileageNotes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.pnlMileageNotes.Controls.Add(this.btnpnlMileageDetails);
			this.pnlMileageNotes.Controls.Add(this.btnpnlMileageLogs);
			this.pnlMileageNotes.Controls.Add(this.chkbxFollowUp);
			this.pnlMileageNotes.Controls.Add(this.chkbxBillable);
			this.pnlMileageNotes.Controls.Add(this.chkbxPrivate);
			this.pnlMileageNotes.Controls.Add(this.rbtnNotBilled);
			this.pnlMileageNotes.Controls.Add(this.rbtnBilled);
			this.pnlMileageNotes.Controls.Add(this.rbtnPaid);
			this.pnlMileageNotes.Controls.Add(this.txtbxMileageNote);
			this.pnlMileageNotes.Bounds = new System.Drawing.Rectangle(0, 0, 240, 268);
			this.pnlMileageNotes.Visible = false;
			this.btnpnlMileageDetails.Parent = this.pnlMileageNotes;
			this.btnpnlMileageDetails.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlMileageDetails.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnpnlMileageDetails.BackgroundImagePressed")));
			this.btnpnlMileageDetails.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlMileageDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnpnlMileageDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnpnlMileageDetails.Image")));
			this.btnpnlMileageDetails.Bounds = new System.Drawing.Rectangle(124, 27, 50, 9);
			this.btnpnlMileageDetails.TransparentImage = false;
			this.btnpnlMileageDetails.Click += new System.EventHandler(this.btnpnlMileageDetails_Click);
			this.btnpnlMileageLogs.Parent = this.pnlMileageNotes;
			this.btnpnlMileageLogs.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlMileageLogs.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnpnlMileageLogs.BackgroundImagePressed")));
			this.btnpnlMileageLogs.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlMileageLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnpnlMileageLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnpnlMileageLogs.Image")));
			this.btnpnlMileageLogs.Bounds = new System.Drawing.Rectangle(174, 27, 50, 9);
			this.btnpnlMileageLogs.TransparentImage = false;
			this.btnpnlMileageLogs.Click += new System.EventHandler(this.btnLogs_Click);
			this.chkbxFollowUp.Parent = pnlMileageNotes;
			this.chkbxFollowUp.Bounds = new System.Drawing.Rectangle(32, 52, 15, 15);
			this.chkbxBillable.Parent = pnlMileageNotes;
			this.chkbxBillable.Checked = true;
			this.chkbxBillable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkbxBillable.Bounds = new System.Drawing.Rectangle(32, 88, 15, 15);
			this.chkbxBillable.Click += new System.EventHandler(this.chkbxBillable_Click);
			this.chkbxPrivate.Parent = pnlMileageNotes;
			this.chkbxPrivate.Bounds = new System.Drawing.Rectangle(110, 88, 15, 15);
			this.chkbxPrivate.Click += new System.EventHandler(this.chkbxPrivate_Click);
			this.rbtnNotBilled.Parent = pnlMileageNotes;
			this.rbtnNotBilled.Checked = true;
			this.rbtnNotBilled.Bounds = new System.Drawing.Rectangle(32, 126, 15, 15);
			this.rbtnBilled.Parent = pnlMileageNotes;
			this.rbtnBilled.Bounds = new System.Drawing.Rectangle(110, 126, 15, 15);
			this.rbtnPaid.Parent = pnlMileageNotes;
			this.rbtnPaid.Bounds = new System.Drawing.Rectangle(168, 126, 15, 15);
			this.txtbxMileageNote.Parent = pnlMileageNotes;
			this.txtbxMileageNote.AcceptsReturn = true;
			this.txtbxMileageNote.Bounds = new System.Drawing.Rectangle(22, 160, 198, 72);
			this.txtbxMileageNote.Multiline = true;
			this.txtbxMileageNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtbxMileageNote.Text = "";
			this.pnlMileageLog.Parent = this;
			this.pnlMileageLog.Controls.Add(this.advlMileageLogs);
			this.pnlMileageLog.Controls.Add(this.btnpnlLogDetails);
			this.pnlMileageLog.Controls.Add(this.btnpnlLogLogs);
			this.pnlMileageLog.Bounds = new System.Drawing.Rectangle(0, 0, 240, 268);
			this.advlMileageLogs.Parent = pnlMileageLog;
			this.advlMileageLogs.BackColor = System.Drawing.Color.White;
			this.advlMileageLogs.SelectedTemplateIndex = 2;
			this.advlMileageLogs.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(108)), ((System.Byte)(138)), ((System.Byte)(176)));
			this.advlMileageLogs.Bounds = new System.Drawing.Rectangle(18, 40, 206, 195);
			this.advlMileageLogs.SelectedTemplateIndex = 2;
			this.advlMileageLogs.SelectionMode = Resco.Controls.AdvancedList.SelectionMode.One;
			rowTemplate1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(108)), ((System.Byte)(138)), ((System.Byte)(176)));
			imageCell1.AutoHeight = false;
			imageCell1.AutoTransparent = true;
			imageCell1.Bounds = new System.Drawing.Rectangle(2, 18, 16, 16);
			imageCell1.CellSource.ColumnName = "MileageFlagFollowUp";
			imageCell1.ImageList = this.imglstMileage;
			imageCell1.Name = "MileageFlag";
			imageCell2.AutoHeight = false;
			imageCell2.AutoTransparent = true;
			imageCell2.Bounds = new System.Drawing.Rectangle(0, 32, 16, 16);
			imageCell2.CellSource.ColumnName = "MileageBillingStatus";
			imageCell2.ImageList = this.imglstMileage;
			imageCell2.Name = "MileageBillingStatus";
			textCell1.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
			textCell1.AutoHeight = false;
			textCell1.Bounds = new System.Drawing.Rectangle(21, 2, 68, 16);
			textCell1.CellSource.ColumnName = "MileageDate";
			textCell1.FormatString = "{0:d}";
			textCell1.Name = "MileageDate";
			textCell2.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
			textCell2.AutoHeight = false;
			textCell2.Bounds = new System.Drawing.Rectangle(76, 2, 40, 16);
			textCell2.CellSource.ColumnName = "MileageRate";
			textCell2.FormatString = "${0}";
			textCell2.Name = "MileageRate";
			textCell3.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleRight;
			textCell3.AutoHeight = false;
			textCell3.Bounds = new System.Drawing.Rectangle(114, 2, 8, 16);
			textCell3.FormatString = "x";
			textCell3.Name = "MileageX";
			textCell4.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
			textCell4.AutoHeight = false;
			textCell4.Bounds = new System.Drawing.Rectangle(122, 2, 35, 16);
			textCell4.CellSource.ColumnName = "MileageTotal";
			textCell4.FormatString = "{0} =";
			textCell4.Name = "MileageTotal";
			textCell5.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
			textCell5.AutoHeight = false;
			textCell5.Bounds = new System.Drawing.Rectangle(152, 2, -1, 16);
			textCell5.CellSource.ColumnName = "MileageAmountDue";
			textCell5.FormatString = "${0}";
			textCell5.Name = "MileageAmountDue";
			textCell6.AutoHeight = false;
			textCell6.Bounds = new System.Drawing.Rectangle(21, 17, 90, 16);
			textCell6.CellSource.ColumnName = "ClientName";
			textCell6.Name = "ClientName";
			textCell7.AutoHeight = true;
			textCell7.Bounds = new System.Drawing.Rectangle(110, 17, 90, 16);
			textCell7.CellSource.ColumnName = "ProjectName";
			textCell7.Name = "ProjectName";
			textCell8.AutoHeight = true;
			textCell8.Bounds = new System.Drawing.Rectangle(21, 32, 90, 16);
			textCell8.CellSource.ColumnName = "TaskName";
			textCell8.Name = "TaskName";
			textCell9.AutoHeight = false;
			textCell9.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
			textCell9.CellSource.ColumnName = "MileageID";
			textCell9.Name = "MileageID";
			rowTemplate1.CellTemplates.Add(imageCell1);
			rowTemplate1.CellTemplates.Add(imageCell2);
			rowTemplate1.CellTemplates.Add(textCell1);
			rowTemplate1.CellTemplates.Add(textCell2);
			rowTemplate1.CellTemplates.Add(textCell3);
			rowTemplate1.CellTemplates.Add(textCell4);
			rowTemplate1.CellTemplates.Add(textCell5);
			rowTemplate1.CellTemplates.Add(textCell6);
			rowTemplate1.CellTemplates.Add(textCell7);
			rowTemplate1.CellTemplates.Add(textCell8);
			rowTemplate1.CellTemplates.Add(textCell9);
			rowTemplate1.ForeColor = System.Drawing.Color.White;
			rowTemplate1.Height = 48;
			rowTemplate1.Name = "MIleageLogsEven";
			rowTemplate2.BackColor = System.Drawing.Color.White;
			imageCell3.AutoHeight = false;
			imageCell3.AutoTransparent = true;
			imageCell3.Bounds = new System.Drawing.Rectangle(2, 18, 16, 16);
			imageCell3.CellSource.ColumnName = "MileageFlagFollowUp";
			imageCell3.ImageList = this.imglstMileage;
			imageCell3.Name = "MileageFollowUp";
			imageCell4.AutoHeight = false;
			imageCell4.AutoTransparent = true;
			imageCell4.Bounds = new System.Drawing.Rectangle(0, 32, 16, 16);
			imageCell4.CellSource.ColumnName = "MileageBillingStatus";
			imageCell4.ImageList = this.imglstMileage;
			imageCell4.Name = "MileageBillingStatus";
			textCell12.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
			textCell12.AutoHeight = false;
			textCell12.Bounds = new System.Drawing.Rectangle(21, 2, 68, 16);
			textCell12.CellSource.ColumnName = "MileageDate";
			textCell12.FormatString = "{0:d}";
			textCell12.Name = "MileageDate";
			textCell13.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
			textCell13.AutoHeight = false;
			textCell13.Bounds = new System.Drawing.Rectangle(76, 2, 40, 16);
			textCell13.CellSource.ColumnName = "MileageRate";
			textCell13.FormatString = "${0}";
			textCell13.Name = "MileageRate";
			textCell14.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleRight;
			textCell14.AutoHeight = false;
			textCell14.Bounds = new System.Drawing.Rectangle(114, 2, 8, 16);
			textCell14.FormatString = "x";
			textCell14.Name = "MileageX";
			textCell15.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
			textCell15.AutoHeight = false;
			textCell15.Bounds = new System.Drawing.Rectangle(122, 2, 35, 16);
			textCell15.CellSource.ColumnName = "MileageTotal";
			textCell15.FormatString = "{0} =";
			textCell15.Name = "MileageTotal";
			textCell16.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
			textCell16.AutoHeight = false;
			textCell16.Bounds = new System.Drawing.Rectangle(152, 2, -1, 16);
			textCell16.CellSource.ColumnName = "MileageAmountDue";
			textCell16.FormatString = "${0}";
			textCell16.Name = "MileageAmountDue";
			textCell17.AutoHeight = false;
			textCell17.Bounds = new System.Drawing.Rectangle(21, 17, 90, 16);
			textCell17.CellSource.ColumnName = "ClientName";
			textCell17.Name = "ClientName";
			textCell18.AutoHeight = true;
			textCell18.Bounds = new System.Drawing.Rectangle(110, 17, 90, 16);
			textCell18.CellSource.ColumnName = "ProjectName";
			textCell18.Name = "ProjectName";
			textCell19.AutoHeight = true;
			textCell19.Bounds = new System.Drawing.Rectangle(21, 32, 90, 16);
			textCell19.CellSource.ColumnName = "TaskName";
			textCell19.Name = "TaskName";
			textCell20.AutoHeight = false;
			textCell20.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
			textCell20.CellSource.ColumnName = "MileageID";
			textCell20.Name = "MileageID";
			rowTemplate2.CellTemplates.Add(imageCell3);
			rowTemplate2.CellTemplates.Add(imageCell4);
			rowTemplate2.CellTemplates.Add(textCell12);
			rowTemplate2.CellTemplates.Add(textCell13);
			rowTemplate2.CellTemplates.Add(textCell14);
			rowTemplate2.CellTemplates.Add(textCell15);
			rowTemplate2.CellTemplates.Add(textCell16);
			rowTemplate2.CellTemplates.Add(textCell17);
			rowTemplate2.CellTemplates.Add(textCell18);
			rowTemplate2.CellTemplates.Add(textCell19);
			rowTemplate2.CellTemplates.Add(textCell20);
			rowTemplate2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(108)), ((System.Byte)(138)), ((System.Byte)(176)));
			rowTemplate2.Height = 48;
			rowTemplate2.Name = "MileageLogsNonEven";
			// The active row, SelectedTemplateIndex 2: the second template's cells in white on royal blue.
			rowTemplate3.BackColor = System.Drawing.Color.RoyalBlue;
			foreach (Resco.Controls.AdvancedList.Cell cell in rowTemplate2.CellTemplates)
				rowTemplate3.CellTemplates.Add(cell);
			rowTemplate3.ForeColor = System.Drawing.Color.White;
			rowTemplate3.Height = 48;
			rowTemplate3.Name = "MileageLogsActive";
			this.advlMileageLogs.Templates.Add(rowTemplate1);
			this.advlMileageLogs.Templates.Add(rowTemplate2);
			this.advlMileageLogs.Templates.Add(rowTemplate3);
			this.advlMileageLogs.ValidateData += new Resco.Controls.AdvancedList.ValidateDataEventHandler(this.advlMileageLogs_ValidateData);
			this.advlMileageLogs.RowSelect += new Resco.Controls.AdvancedList.RowEventHandler(this.advlMileageLogs_RowSelect);
			this.btnpnlLogDetails.Parent = pnlMileageLog;
			this.btnpnlLogDetails.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlLogDetails.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnpnlLogDetails.BackgroundImagePressed")));
			this.btnpnlLogDetails.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlLogDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnpnlLogDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnpnlLogDetails.Image")));
			this.btnpnlLogDetails.Bounds = new System.Drawing.Rectangle(124, 27, 50, 9);
			this.btnpnlLogDetails.TransparentImage = false;
			this.btnpnlLogDetails.Click += new System.EventHandler(this.btnpnlMileageDetails_Click);
			this.btnpnlLogLogs.Parent = pnlMileageLog;
			this.btnpnlLogLogs.ActiveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlLogLogs.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject("btnpnlLogLogs.BackgroundImagePressed")));
			this.btnpnlLogLogs.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.btnpnlLogLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnpnlLogLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnpnlLogLogs.Image")));
			this.btnpnlLogLogs.Bounds = new System.Drawing.Rectangle(174, 27, 50, 9);
			this.btnpnlLogLogs.TransparentImage = false;
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
			this.vScrollBar1.Parent = this;
			this.vScrollBar1.Bounds = new System.Drawing.Rectangle(227, 0, 13, 188);
			this.vScrollBar1.Maximum = 65;
			this.vScrollBar1.SmallChange = 5;
			this.vScrollBar1.Visible = false;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			this.imglstMileage.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imglstMileage.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imglstMileage.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imglstMileage.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.imglstMileage.ImageSize = new System.Drawing.Size(16, 16);
			this.mainMenu1.MenuItems.Add(this.mnuItem);
			this.mainMenu1.MenuItems.Add(this.mnuView);
			this.mainMenu1.MenuItems.Add(this.mnuTools);
			this.mnuItem.MenuItems.Add(this.mnuItemDelete);
			this.mnuItem.MenuItems.Add(this.mnuItemNew);
			this.mnuItem.Text = "Item";		
			this.mnuItemDelete.Enabled = false;
			this.mnuItemDelete.Text = "Delete";
			this.mnuItemDelete.Click += new System.EventHandler(this.mnuDelete_Click);
			this.mnuItemNew.Text = "New...";
			this.mnuItemNew.Click += new System.EventHandler(this.mnuNew_Click);
			this.mnuView.MenuItems.Add(this.mnuViewFilter);
			this.mnuView.MenuItems.Add(this.mnuViewSort);			
			this.mnuView.Text = "View";			
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterShowAll);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterPaid);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterUnPaid);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterBillable);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterPrivate);
			this.mnuViewFilter.Text = "Filter";			
			this.mnuViewFilterShowAll.Checked = true;
			this.mnuViewFilterShowAll.Text = "Show All";
			this.mnuViewFilterShowAll.Click += new System.EventHandler(this.mnuViewFilterShowAll_Click);		
			this.mnuViewFilterPaid.Text = "Paid";
			this.mnuViewFilterPaid.Click += new System.EventHandler(this.mnuViewFilterPaid_Click);		
			this.mnuViewFilterUnPaid.Text = "Unpaid";
			this.mnuViewFilterUnPaid.Click += new System.EventHandler(this.mnuViewFilterUnPaid_Click);
			this.mnuViewFilterBillable.Text = "Billable";
			this.mnuViewFilterBillable.Click += new System.EventHandler(this.mnuViewFilterBillable_Click);
			this.mnuViewFilterPrivate.Text = "Private";
			this.mnuViewFilterPrivate.Click += new System.EventHandler(this.mnuViewFilterPrivate_Click);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortClients);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortProjects);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortTasks);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortDate);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortBillingStatus);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortFollowUp);
			this.mnuViewSort.MenuItems.Add(this.mnuSep2);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortAsc);
			this.mnuViewSort.Text = "Sort";
			this.mnuViewSortClients.Text = "Clients";				
			this.mnuViewSortClients.Click += new System.EventHandler(this.mnuViewSortClients_Click);
			this.mnuViewSortProjects.Text = "Projects";
			this.mnuViewSortProjects.Click += new System.EventHandler(this.mnuViewSortProjects_Click);		
			this.mnuViewSortTasks.Text = "Tasks";			
			this.mnuViewSortTasks.Click += new System.EventHandler(this.mnuViewSortTasks_Click);
			this.mnuViewSortDate.Text = "Date";
			this.mnuViewSortDate.Click += new System.EventHandler(this.mnuViewSortDate_Click);
			this.mnuViewSortBillingStatus.Text = "Billing Status";
			this.mnuViewSortBillingStatus.Click += new System.EventHandler(this.mnuViewSortBillingStatus_Click);
			this.mnuViewSortFollowUp.Text = "Follow Up";
			this.mnuViewSortFollowUp.Click += new System.EventHandler(this.mnuViewSortFollowUp_Click);
			this.mnuSep2.Text = "-";		
			this.mnuViewSortAsc.Checked = true;
			this.mnuViewSortAsc.Text = "Ascending";		
			this.mnuViewSortAsc.Click += new System.EventHandler(this.mnuViewSortAsc_Click);		
			this.mnuTools.MenuItems.Add(this.mnuToolsAbout);
			this.mnuTools.Text = "Tools";			
			this.mnuToolsAbout.Text = "About";	
			this.mnuToolsAbout.Click += new System.EventHandler(this.mnuToolsAbout_Click);	
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.Controls.Add(this.pnlMileage);
			this.Controls.Add(this.pnlMileageNotes);
			this.Controls.Add(this.pnlMileageLog);
			this.Controls.Add(this.vScrollBar1);
			this.Menu = this.mainMenu1;
			this.Text = "mTimeLog";
			this.Load += new System.EventHandler(this.Mileage_Load);
			this.pnlMileage.ResumeLayout(false);
			this.pnlMileageNotes.ResumeLayout(false);
			this.pnlMileageLog.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
