using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using Resco.Controls.AdvancedList;


namespace mTimeLog
{
	/// <summary>
	/// Form for entering and browsing time logs. It has the same three panels, menus and flow as
	/// Expenses and Mileage: details (start date and time, client, project, task, stop date and
	/// time), notes (follow-up, billable or private, billing status, note) and the logs list.
	/// </summary>
	public class TimeLog : System.Windows.Forms.Form
	{
		#region Fields
		private System.Windows.Forms.MainMenu mainMenu1;
		private pnlTimeLogDetails mynewtimelogdetailpnl;
		private pnlTimeLogNotes mynewtimelognotespnl;
		private pnlTimeLogLogs mynewtimeloglogspnl;
		/// <summary>
		/// The three panels above, in that order; exactly one of them is visible at a time.
		/// </summary>
		private Control[] panels;
		private System.Windows.Forms.TextBox txtbxTimeLogID;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnNotes;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnLogs;
		private DatePicker ctlDPickerStart;
		private System.Windows.Forms.TextBox txtbxStartTime;
		private System.Windows.Forms.ComboBox cbxClients;
		private System.Windows.Forms.ComboBox cbxProjects;
		private System.Windows.Forms.ComboBox cbxTasks;
		private DatePicker ctlDPickerStop;
		private System.Windows.Forms.TextBox txtbxStopTime;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnSave;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnDone;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlNotesDetails;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlNotesLogs;
		private System.Windows.Forms.CheckBox chkbxFollowUp;
		private System.Windows.Forms.CheckBox chkbxBillable;
		private System.Windows.Forms.CheckBox chkbxPrivate;
		private System.Windows.Forms.RadioButton rbtnNotBilled;
		private System.Windows.Forms.RadioButton rbtnBilled;
		private System.Windows.Forms.RadioButton rbtnPaid;
		private System.Windows.Forms.TextBox txtbxTimeLogNote;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlLogDetails;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnpnlLogLogs;
		private Resco.Controls.AdvancedList.AdvancedList advlTimeLogs;
		private System.Windows.Forms.ImageList imglstTimeLog;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.MenuItem mnuItem;
		private System.Windows.Forms.MenuItem mnuItemDelete;
		private System.Windows.Forms.MenuItem mnuItemNew;
		private System.Windows.Forms.MenuItem mnuView;
		private System.Windows.Forms.MenuItem mnuViewFilter;
		private System.Windows.Forms.MenuItem mnuViewFilterShowAll;
		private System.Windows.Forms.MenuItem mnuViewFilterPaid;
		private System.Windows.Forms.MenuItem mnuViewFilterUnPaid;
		private System.Windows.Forms.MenuItem mnuViewFilterBillable;
		private System.Windows.Forms.MenuItem mnuViewFilterPrivate;
		private System.Windows.Forms.MenuItem mnuViewSort;
		private System.Windows.Forms.MenuItem mnuViewSortClients;
		private System.Windows.Forms.MenuItem mnuViewSortProjects;
		private System.Windows.Forms.MenuItem mnuViewSortTasks;
		private System.Windows.Forms.MenuItem mnuViewSortDate;
		private System.Windows.Forms.MenuItem mnuViewSortBillingStatus;
		private System.Windows.Forms.MenuItem mnuViewSortFollowUp;
		private System.Windows.Forms.MenuItem mnuSep2;
		private System.Windows.Forms.MenuItem mnuViewSortAsc;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.MenuItem mnuToolsAbout;
		/// <summary>
		/// Holds the most recently started worker, and each load replaces it.
		/// </summary>
		private System.Threading.Thread trd;
		/// <summary>
		/// Parity flag for the alternating row templates; see advlTimeLogs_ValidateData.
		/// </summary>
		private int curindex;
		/// <summary>
		/// Read from persisted settings by field initializers, before the constructor body. Filter:
		/// 0 all, 1 paid, 2 unpaid, 3 billable, 4 private. Sort order: 0 ascending, 1 descending.
		/// Sort by: 0 client, 1 project, 2 task, 3 start date, 4 billing status, 5 follow-up. Each
		/// number is also the place of its item in the Filter or Sort menu.
		/// </summary>
		private int m_filterID=Global.Settings.GetInt(SettingKeys.LastTimeLogFilter);
		private int m_sortOrder=Global.Settings.GetInt(SettingKeys.LastTimeLogSortOrder);
		private int m_sortBy=Global.Settings.GetInt(SettingKeys.LastTimeLogSort);
		#endregion Fields

		public TimeLog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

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
			base.Dispose( disposing );
		}

		/// <summary>
		/// The combo boxes are filled on a worker thread. The finally block runs as soon as the
		/// thread has started, so the wait cursor shows only briefly, not for the whole load.
		/// </summary>
		private void TimeLog_Load(object sender, System.EventArgs e)
		{
			rbtnNotBilled.BackColor=Global.Const.Color_DarkBlue;
			rbtnBilled.BackColor=Global.Const.Color_DarkBlue;
			rbtnPaid.BackColor=Global.Const.Color_DarkBlue;

			ExpenseUI mynew = new ExpenseUI();
			mynew.WhatPanel="TimeLog";
			mynew.myClientCBX=this.cbxClients;
			mynew.myProjectsCBX=this.cbxProjects;
			mynew.myTasksCBX=this.cbxTasks;
			Cursor.Current=Cursors.WaitCursor;
			try
			{
				trd = new Thread(new ThreadStart(mynew.PopulateMyComboBox));
				trd.Start();
				Thread.Sleep(0);
			}
			catch (Exception ex){MessageBox.Show(ex.Message);}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		/// <summary>
		/// Attached to ExpenseUI.OnIsLoadingComplete. True detaches the RowSelect handler and false
		/// attaches it; LoadAdvlData detaches it before every load.
		/// </summary>
		private void OnIsLoadingMessage(bool donestr)
		{
			if (donestr)
			{this.advlTimeLogs.RowSelect-=new Resco.Controls.AdvancedList.RowEventHandler(this.advlTimeLogs_RowSelect);}
			else
			{this.advlTimeLogs.RowSelect+=new Resco.Controls.AdvancedList.RowEventHandler(this.advlTimeLogs_RowSelect);}
		}

		#region List
		/// <summary>
		/// Unpaid means any status but Paid, so Not billed and Billed rows both appear. ID 0 and
		/// any unknown ID give string.Empty.
		/// </summary>
		private string GetRowFilter()
		{
			switch (m_filterID)
			{
				case (int)Global.FilterTypes.Paid: return "TimeLogBillingStatus = " + (int)Global.BillingStatus.Paid;
				case (int)Global.FilterTypes.UnPaid: return "TimeLogBillingStatus <> " + (int)Global.BillingStatus.Paid;
				case (int)Global.FilterTypes.Billable: return "TimeLogBillable = true";
				case (int)Global.FilterTypes.Private: return "TimeLogPrivate = true";
			}
			return string.Empty;
		}

		/// <summary>
		/// The names returned must be columns of ListTimeLogs. ID 0 and any unknown ID sort by
		/// ClientName.
		/// </summary>
		private string GetSortBy()
		{
			switch (m_sortBy)
			{
				case (int)Global.SortBy.Projects: return "ProjectName";
				case (int)Global.SortBy.Tasks: return "TaskName";
				case (int)Global.SortBy.Date: return "TimeLogStartDate";
				case (int)Global.SortBy.BillingStatus: return "TimeLogBillingStatus";
				case (int)Global.SortBy.FollowUp: return "TimeLogFollowUp";
			}
			return "ClientName";
		}

		private void LoadAdvlData()
		{
			// Restarts the row striping so that the first row after a reload gets template 0.
			this.curindex=0;

			ExpenseUI mynew = new ExpenseUI();
			mynew.WhatPanel="TimeLog";
			mynew.myADVL=this.advlTimeLogs;
			mynew.RowFilter=GetRowFilter();
			mynew.SortBy=GetSortBy();
			// Only 0 sorts ascending; any other value sorts descending.
			if (m_sortOrder==(int)Global.SortOrder.Asc) mynew.SortOrder="ASC";
			else mynew.SortOrder="DESC";
			Cursor.Current=Cursors.WaitCursor;
			// Subscribed before the thread starts, so the load cannot finish before this form is
			// listening.
			mynew.OnIsLoadingComplete+=new ExpenseUI.IsLoadingComplete(OnIsLoadingMessage);
			try
			{
				// Detached before the worker starts, so filling the list raises no RowSelect.
				// OnIsLoadingMessage attaches it again.
				this.advlTimeLogs.RowSelect-=new Resco.Controls.AdvancedList.RowEventHandler(this.advlTimeLogs_RowSelect);
				trd = new Thread(new ThreadStart(mynew.PopulateMyADVL));
				trd.Start();
				Thread.Sleep(0);
			}
			catch (Exception ex){MessageBox.Show(ex.Message);}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		/// <summary>
		/// Leaves exactly one filter item and one sort-by item checked, and sets Ascending. A
		/// stored number with no menu item shows as Show All or Clients, as GetRowFilter and
		/// GetSortBy read it.
		/// </summary>
		private void SetFilterMenu()
		{
			int filterCount=this.mnuViewFilter.MenuItems.Count;
			int filter=(m_filterID>=0 && m_filterID<filterCount) ? m_filterID : 0;
			for (int i=0; i<filterCount; i++)
			{this.mnuViewFilter.MenuItems[i].Checked=(i==filter);}

			// The sort-by items come before the separator.
			int sortCount=this.mnuViewSort.MenuItems.IndexOf(this.mnuSep2);
			int sort=(m_sortBy>=0 && m_sortBy<sortCount) ? m_sortBy : 0;
			for (int i=0; i<sortCount; i++)
			{this.mnuViewSort.MenuItems[i].Checked=(i==sort);}

			// Only 1 clears Ascending, as only 0 sorts ascending in LoadAdvlData.
			this.mnuViewSortAsc.Checked=(m_sortOrder!=(int)Global.SortOrder.Desc);
		}
		#endregion List

		#region Form
		private void ShowPanel(Control pnl)
		{
			foreach (Control p in panels)
			{p.Visible=(p==pnl);}
		}

		/// <summary>
		/// Returns the form to a new entry: the designer defaults (Billable checked, Not billed
		/// selected, Delete disabled), today's dates and empty times. Clearing the ID makes the
		/// next Save insert.
		/// </summary>
		private void ResetForm()
		{
			this.txtbxTimeLogID.Text="";
			this.ctlDPickerStart.Text=DateTime.Now.ToShortDateString();
			this.txtbxStartTime.Text="";
			this.cbxClients.SelectedIndex=0;
			this.cbxProjects.SelectedIndex=0;
			this.cbxTasks.SelectedIndex=0;
			this.ctlDPickerStop.Text=DateTime.Now.ToShortDateString();
			this.txtbxStopTime.Text="";
			this.chkbxFollowUp.Checked=false;
			this.chkbxBillable.Checked=true;
			this.chkbxPrivate.Checked=false;
			this.rbtnNotBilled.Checked=true;
			this.txtbxTimeLogNote.Text="";
			this.mnuItemDelete.Enabled=false;
		}
		#endregion Form

		#region Button Events
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Set as each time parses, so the catch can name the first one that failed; an empty
			// box fails too. A failure after both parse shows no message and keeps the form.
			bool bStartCorrect=false;
			bool bStopCorrect=false;
			int intBS=0;  //Billing Status
			try
			{
				DateTime startTime=System.Convert.ToDateTime(this.txtbxStartTime.Text);
				bStartCorrect=true;
				DateTime stopTime=System.Convert.ToDateTime(this.txtbxStopTime.Text);
				bStopCorrect=true;
				// Index 0 is taken as no client. A billable time log needs a client; nothing is
				// saved and the form keeps its values.
				if (this.chkbxBillable.Checked && this.cbxClients.SelectedIndex==0)
				{
					MessageBox.Show("This time log is flagged as billable, Please select a client." , "Save Entry" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk , MessageBoxDefaultButton.Button1);
					this.cbxClients.SelectedIndex=0;
					this.cbxClients.Focus();
				}
				else
				{
					// It stays 0 only if no radio button is checked.
					if (this.rbtnNotBilled.Checked){intBS=(int)Global.BillingStatus.NotBilled;}
					else if (this.rbtnBilled.Checked){intBS=(int)Global.BillingStatus.Billed;}
					else if (this.rbtnPaid.Checked){intBS=(int)Global.BillingStatus.Paid;}

					int clientID=System.Convert.ToInt32(this.cbxClients.SelectedValue.ToString());
					int projectID=System.Convert.ToInt32(this.cbxProjects.SelectedValue.ToString());
					int taskID=System.Convert.ToInt32(this.cbxTasks.SelectedValue.ToString());
					DateTime startDate=System.Convert.ToDateTime(this.ctlDPickerStart.Text);
					DateTime stopDate=System.Convert.ToDateTime(this.ctlDPickerStop.Text);

					// An empty hidden ID means a new record, so it is added. Otherwise the loaded
					// record with that ID is updated; its times go as text, as the main screen's
					// Stop writes them.
					if (this.txtbxTimeLogID.Text=="")
					{Global.Data.AddTimeLog(startTime, stopTime, startDate, stopDate, this.chkbxBillable.Checked, this.chkbxPrivate.Checked, this.txtbxTimeLogNote.Text, clientID, projectID, taskID, intBS, this.chkbxFollowUp.Checked);}
					else
					{Global.Data.UpdateTimeLog(System.Convert.ToInt32(this.txtbxTimeLogID.Text), startTime.ToLongTimeString(), stopTime.ToLongTimeString(), startDate, stopDate, this.chkbxBillable.Checked, this.chkbxPrivate.Checked, this.txtbxTimeLogNote.Text, clientID, projectID, taskID, intBS, this.chkbxFollowUp.Checked);}

					ResetForm();
				}
			}
			catch
			{
				if (!(bStartCorrect))
				{
					MessageBox.Show("Please enter a start time for this time log." , "Save Entry" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk , MessageBoxDefaultButton.Button1);
					this.txtbxStartTime.Text="";
					this.txtbxStartTime.Focus();
				}
				else if (!(bStopCorrect))
				{
					MessageBox.Show("Please enter a stop time for this time log." , "Save Entry" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk , MessageBoxDefaultButton.Button1);
					this.txtbxStopTime.Text="";
					this.txtbxStopTime.Focus();
				}
			}
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// Disabling the input panel raises EnabledChanged, which resets the panel positions
			// before the form closes.
			if (this.inputPanel1.Enabled)
			{this.inputPanel1.Enabled=false;}
			this.Close();
		}

		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			ShowPanel(mynewtimelognotespnl);
		}

		/// <summary>
		/// Handles the details buttons of the notes and logs panels.
		/// </summary>
		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			ShowPanel(mynewtimelogdetailpnl);
		}

		/// <summary>
		/// Also handles the notes panel's logs button. The list is reloaded every time and the form
		/// is reset, so unsaved input on the details and notes panels is dropped.
		/// </summary>
		private void btnLogs_Click(object sender, System.EventArgs e)
		{
			this.LoadAdvlData();
			ShowPanel(mynewtimeloglogspnl);
			ResetForm();
		}
		#endregion Button Events

		/// <summary>
		/// Shifts the visible panel up by the scroll value, in pixels.
		/// </summary>
		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			foreach (Control p in panels)
			{
				if (p.Visible){p.Top=-vScrollBar1.Value;}
			}
		}

		/// <summary>
		/// When the input panel shows, all three panels move by the same offset and the scroll bar
		/// is shown on top. When it hides, the positions and the scroll value go back to 0.
		/// </summary>
		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
			int offset=inputPanel1.Enabled ? -8 : 0;
			foreach (Control p in panels)
			{
				p.Top=offset;
				p.Left=offset;
			}
			if (inputPanel1.Enabled)
			{
				vScrollBar1.Visible=true;
				vScrollBar1.BringToFront();
			}
			else
			{
				vScrollBar1.Value=0;
				vScrollBar1.Visible=false;
			}
		}

		private void advlTimeLogs_RowSelect(object sender, Resco.Controls.AdvancedList.RowEventArgs e)
		{
			// -1 means there is no active row. The list panel is then shown and the form is reset
			// for a new entry.
			if (advlTimeLogs.ActiveRowIndex!=-1)
			{
				// TimeLogID comes from the zero-width cell in the row templates, and the full
				// record is read again from the database. If no row comes back, nothing on the
				// form changes.
				DataTable dt=Global.Data.ListTimeLogsByID(System.Convert.ToInt32(advlTimeLogs.SelectedRow["TimeLogID"].ToString()));
				if (dt.Rows.Count>0)
				{
					DataRow dr=dt.Rows[0];
					this.txtbxTimeLogID.Text=dr["TimeLogID"].ToString();
					this.ctlDPickerStart.Text=dr["TimeLogStartDate"].ToString();
					this.txtbxStartTime.Text=System.Convert.ToDateTime(dr["TimeLogStartTime"].ToString()).ToLongTimeString();
					this.cbxClients.SelectedValue=System.Convert.ToInt32(dr["ClientID"].ToString());
					this.cbxProjects.SelectedValue=System.Convert.ToInt32(dr["ProjectID"].ToString());
					this.cbxTasks.SelectedValue=System.Convert.ToInt32(dr["TaskID"].ToString());
					this.ctlDPickerStop.Text=dr["TimeLogStopDate"].ToString();
					this.txtbxStopTime.Text=System.Convert.ToDateTime(dr["TimeLogStopTime"].ToString()).ToLongTimeString();
					this.chkbxFollowUp.Checked=System.Convert.ToBoolean(dr["TimeLogFollowUp"].ToString());
					this.chkbxBillable.Checked=System.Convert.ToBoolean(dr["TimeLogBillable"].ToString());
					this.chkbxPrivate.Checked=System.Convert.ToBoolean(dr["TimeLogPrivate"].ToString());
					this.txtbxTimeLogNote.Text=dr["TimeLogNote"].ToString();

					// A status outside 1 to 3 changes no radio button.
					switch (System.Convert.ToInt32(dr["TimeLogBillingStatus"].ToString()))
					{
						case (int)Global.BillingStatus.NotBilled: this.rbtnNotBilled.Checked=true; break;
						case (int)Global.BillingStatus.Billed: this.rbtnBilled.Checked=true; break;
						case (int)Global.BillingStatus.Paid: this.rbtnPaid.Checked=true; break;
					}

					ShowPanel(mynewtimelogdetailpnl);
					// Delete is enabled only while a stored record is loaded.
					this.mnuItemDelete.Enabled=true;
				}
			}
			else
			{
				ShowPanel(mynewtimeloglogspnl);
				ResetForm();
			}
		}

		/// <summary>
		/// Alternates between the two row templates, 0 and 1, flipping on each call. LoadAdvlData
		/// resets curindex to 0.
		/// </summary>
		private void advlTimeLogs_ValidateData(object sender, Resco.Controls.AdvancedList.ValidateDataArgs e)
		{
			e.DataRow.TemplateIndex=this.curindex;
			this.curindex=1-this.curindex;
		}

		/// <summary>
		/// Billable and Private exclude each other. A click always leaves the clicked box checked
		/// and the other unchecked, so a box cannot be cleared by clicking it again.
		/// </summary>
		private void chkbxBillable_Click(object sender, System.EventArgs e)
		{
			this.chkbxBillable.Checked=true;
			this.chkbxPrivate.Checked=false;
		}

		private void chkbxPrivate_Click(object sender, System.EventArgs e)
		{
			this.chkbxPrivate.Checked=true;
			this.chkbxBillable.Checked=false;
		}

		#region Menu Events
		private void mnuNew_Click(object sender, System.EventArgs e)
		{
			ResetForm();
			ShowPanel(mynewtimelogdetailpnl);
		}

		/// <summary>
		/// Asks for confirmation first; with an empty ID nothing is deleted. The list is not
		/// reloaded here; btnLogs_Click reloads it.
		/// </summary>
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete this time log?","Delete Time Log",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
			{
				if (this.txtbxTimeLogID.Text!="")
				{
					Global.Data.DeleteTimeLog(System.Convert.ToInt32(this.txtbxTimeLogID.Text));
					ResetForm();
				}
			}
		}

		/// <summary>
		/// The wait cursor covers only the construction of the About form and is reset before the
		/// modal ShowDialog.
		/// </summary>
		private void mnuToolsAbout_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			Cursor.Current=Cursors.WaitCursor;
			About myNew = new About();
			Cursor.Current=Cursors.Default;
			myNew.ShowDialog();
			myNew.Dispose();
		}

		/// <summary>
		/// Handles every Filter item: the item's place in the menu is the filter number, which is
		/// saved before the list reloads, so the choice survives the next opening of the form.
		/// </summary>
		private void mnuViewFilter_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			this.m_filterID=this.mnuViewFilter.MenuItems.IndexOf((MenuItem)sender);
			Global.Settings.SetValue(SettingKeys.LastTimeLogFilter, this.m_filterID);
			LoadAdvlData();
			SetFilterMenu();
		}

		/// <summary>
		/// Handles every sort-by item in the same way as mnuViewFilter_Click.
		/// </summary>
		private void mnuViewSort_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			this.m_sortBy=this.mnuViewSort.MenuItems.IndexOf((MenuItem)sender);
			Global.Settings.SetValue(SettingKeys.LastTimeLogSort, this.m_sortBy);
			LoadAdvlData();
			SetFilterMenu();
		}

		/// <summary>
		/// Toggles between ascending (0) and descending (1).
		/// </summary>
		private void mnuViewSortAsc_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			this.m_sortOrder=this.mnuViewSortAsc.Checked ? (int)Global.SortOrder.Desc : (int)Global.SortOrder.Asc;
			Global.Settings.SetValue(SettingKeys.LastTimeLogSortOrder, this.m_sortOrder);
			LoadAdvlData();
			SetFilterMenu();
		}
		#endregion Menu Events

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimeLog));
			Color darkBlue = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			Color lightBlue = System.Drawing.Color.FromArgb(((System.Byte)(108)), ((System.Byte)(138)), ((System.Byte)(176)));
			this.mynewtimelogdetailpnl = new pnlTimeLogDetails();
			this.mynewtimelognotespnl = new pnlTimeLogNotes();
			this.mynewtimeloglogspnl = new pnlTimeLogLogs();
			this.txtbxTimeLogID = new System.Windows.Forms.TextBox();
			this.ctlDPickerStart = new DatePicker();
			this.txtbxStartTime = new System.Windows.Forms.TextBox();
			this.cbxClients = new System.Windows.Forms.ComboBox();
			this.cbxProjects = new System.Windows.Forms.ComboBox();
			this.cbxTasks = new System.Windows.Forms.ComboBox();
			this.ctlDPickerStop = new DatePicker();
			this.txtbxStopTime = new System.Windows.Forms.TextBox();
			this.btnSave = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnDone = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.chkbxFollowUp = new System.Windows.Forms.CheckBox();
			this.chkbxBillable = new System.Windows.Forms.CheckBox();
			this.chkbxPrivate = new System.Windows.Forms.CheckBox();
			this.rbtnNotBilled = new System.Windows.Forms.RadioButton();
			this.rbtnBilled = new System.Windows.Forms.RadioButton();
			this.rbtnPaid = new System.Windows.Forms.RadioButton();
			this.txtbxTimeLogNote = new System.Windows.Forms.TextBox();
			this.advlTimeLogs = new Resco.Controls.AdvancedList.AdvancedList();
			this.imglstTimeLog = new System.Windows.Forms.ImageList();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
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
			this.panels = new Control[] {this.mynewtimelogdetailpnl, this.mynewtimelognotespnl, this.mynewtimeloglogspnl};
			// 
			// mynewtimelogdetailpnl
			// 
			this.mynewtimelogdetailpnl.Bounds = new System.Drawing.Rectangle(0, 0, 240, 268);
			this.btnNotes = NewTabButton(resources, "btnNotes", this.mynewtimelogdetailpnl, 124, new System.EventHandler(this.btnNotes_Click));
			this.btnLogs = NewTabButton(resources, "btnLogs", this.mynewtimelogdetailpnl, 174, new System.EventHandler(this.btnLogs_Click));
			this.mynewtimelogdetailpnl.Controls.Add(this.txtbxTimeLogID);
			this.mynewtimelogdetailpnl.Controls.Add(this.ctlDPickerStart);
			this.mynewtimelogdetailpnl.Controls.Add(this.txtbxStartTime);
			this.mynewtimelogdetailpnl.Controls.Add(this.cbxClients);
			this.mynewtimelogdetailpnl.Controls.Add(this.cbxProjects);
			this.mynewtimelogdetailpnl.Controls.Add(this.cbxTasks);
			this.mynewtimelogdetailpnl.Controls.Add(this.ctlDPickerStop);
			this.mynewtimelogdetailpnl.Controls.Add(this.txtbxStopTime);
			this.mynewtimelogdetailpnl.Controls.Add(this.btnSave);
			this.mynewtimelogdetailpnl.Controls.Add(this.btnDone);
			// 
			// txtbxTimeLogID
			// 
			this.txtbxTimeLogID.Location = new System.Drawing.Point(0, 0);
			this.txtbxTimeLogID.Size = new System.Drawing.Size(22, 22);
			this.txtbxTimeLogID.Text = "";
			this.txtbxTimeLogID.Visible = false;
			// 
			// ctlDPickerStart
			// 
			this.ctlDPickerStart.Format = DateTimePickerFormat.Short;
			this.ctlDPickerStart.Location = new System.Drawing.Point(98, 45);
			this.ctlDPickerStart.Size = new System.Drawing.Size(123, 20);
			// 
			// txtbxStartTime
			// 
			this.txtbxStartTime.Location = new System.Drawing.Point(98, 67);
			this.txtbxStartTime.Size = new System.Drawing.Size(123, 20);
			this.txtbxStartTime.Text = "";
			// 
			// cbxClients
			// 
			this.cbxClients.Location = new System.Drawing.Point(98, 89);
			this.cbxClients.Size = new System.Drawing.Size(123, 22);
			// 
			// cbxProjects
			// 
			this.cbxProjects.Location = new System.Drawing.Point(98, 111);
			this.cbxProjects.Size = new System.Drawing.Size(123, 22);
			// 
			// cbxTasks
			// 
			this.cbxTasks.Location = new System.Drawing.Point(98, 133);
			this.cbxTasks.Size = new System.Drawing.Size(123, 22);
			// 
			// ctlDPickerStop
			// 
			this.ctlDPickerStop.Format = DateTimePickerFormat.Short;
			this.ctlDPickerStop.Location = new System.Drawing.Point(98, 155);
			this.ctlDPickerStop.Size = new System.Drawing.Size(123, 20);
			// 
			// txtbxStopTime
			// 
			this.txtbxStopTime.Location = new System.Drawing.Point(98, 178);
			this.txtbxStopTime.Size = new System.Drawing.Size(123, 20);
			this.txtbxStopTime.Text = "";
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
			// mynewtimelognotespnl
			// 
			this.mynewtimelognotespnl.Bounds = new System.Drawing.Rectangle(0, 0, 240, 268);
			this.mynewtimelognotespnl.Visible = false;
			this.btnpnlNotesDetails = NewTabButton(resources, "btnpnlNotesDetails", this.mynewtimelognotespnl, 124, new System.EventHandler(this.btnDetails_Click));
			this.btnpnlNotesLogs = NewTabButton(resources, "btnpnlNotesLogs", this.mynewtimelognotespnl, 174, new System.EventHandler(this.btnLogs_Click));
			this.mynewtimelognotespnl.Controls.Add(this.chkbxFollowUp);
			this.mynewtimelognotespnl.Controls.Add(this.chkbxBillable);
			this.mynewtimelognotespnl.Controls.Add(this.chkbxPrivate);
			this.mynewtimelognotespnl.Controls.Add(this.rbtnNotBilled);
			this.mynewtimelognotespnl.Controls.Add(this.rbtnBilled);
			this.mynewtimelognotespnl.Controls.Add(this.rbtnPaid);
			this.mynewtimelognotespnl.Controls.Add(this.txtbxTimeLogNote);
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
			// txtbxTimeLogNote
			// 
			this.txtbxTimeLogNote.AcceptsReturn = true;
			this.txtbxTimeLogNote.Location = new System.Drawing.Point(22, 160);
			this.txtbxTimeLogNote.Multiline = true;
			this.txtbxTimeLogNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtbxTimeLogNote.Size = new System.Drawing.Size(198, 72);
			this.txtbxTimeLogNote.Text = "";
			// 
			// mynewtimeloglogspnl
			// 
			this.mynewtimeloglogspnl.Bounds = new System.Drawing.Rectangle(0, 0, 240, 268);
			this.mynewtimeloglogspnl.Visible = false;
			this.btnpnlLogDetails = NewTabButton(resources, "btnpnlLogDetails", this.mynewtimeloglogspnl, 124, new System.EventHandler(this.btnDetails_Click));
			this.btnpnlLogLogs = NewTabButton(resources, "btnpnlLogLogs", this.mynewtimeloglogspnl, 174, null);
			this.mynewtimeloglogspnl.Controls.Add(this.advlTimeLogs);
			// 
			// advlTimeLogs
			// 
			this.advlTimeLogs.BackColor = System.Drawing.Color.White;
			this.advlTimeLogs.GridColor = lightBlue;
			this.advlTimeLogs.Location = new System.Drawing.Point(18, 40);
			this.advlTimeLogs.Size = new System.Drawing.Size(206, 195);
			this.advlTimeLogs.SelectionMode = Resco.Controls.AdvancedList.SelectionMode.One;
			this.advlTimeLogs.Templates.Add(NewRowTemplate("TimeLogLogsEven", lightBlue, System.Drawing.Color.White));
			this.advlTimeLogs.Templates.Add(NewRowTemplate("TimeLogLogsNonEven", System.Drawing.Color.White, lightBlue));
			this.advlTimeLogs.ValidateData += new Resco.Controls.AdvancedList.ValidateDataEventHandler(this.advlTimeLogs_ValidateData);
			this.advlTimeLogs.RowSelect += new Resco.Controls.AdvancedList.RowEventHandler(this.advlTimeLogs_RowSelect);
			// 
			// imglstTimeLog
			// 
			// Index 0 is the follow-up flag (TimeLogFlagFollowUp 0; -1 shows none), 1 to 3 the
			// billing statuses.
			this.imglstTimeLog.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imglstTimeLog.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imglstTimeLog.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imglstTimeLog.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.imglstTimeLog.ImageSize = new System.Drawing.Size(16, 16);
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
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
			// 
			// mainMenu1
			// 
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
			// The order of the Filter and Sort items gives their numbers; see m_filterID.
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterShowAll);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterPaid);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterUnPaid);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterBillable);
			this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterPrivate);
			this.mnuViewFilter.Text = "Filter";
			this.mnuViewFilterShowAll.Text = "Show All";
			this.mnuViewFilterPaid.Text = "Paid";
			this.mnuViewFilterUnPaid.Text = "Unpaid";
			this.mnuViewFilterBillable.Text = "Billable";
			this.mnuViewFilterPrivate.Text = "Private";
			foreach (MenuItem item in this.mnuViewFilter.MenuItems)
			{item.Click += new System.EventHandler(this.mnuViewFilter_Click);}
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortClients);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortProjects);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortTasks);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortDate);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortBillingStatus);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortFollowUp);
			this.mnuViewSortClients.Text = "Clients";
			this.mnuViewSortProjects.Text = "Projects";
			this.mnuViewSortTasks.Text = "Tasks";
			this.mnuViewSortDate.Text = "Date";
			this.mnuViewSortBillingStatus.Text = "Billing Status";
			this.mnuViewSortFollowUp.Text = "Follow Up";
			foreach (MenuItem item in this.mnuViewSort.MenuItems)
			{item.Click += new System.EventHandler(this.mnuViewSort_Click);}
			this.mnuViewSort.MenuItems.Add(this.mnuSep2);
			this.mnuViewSort.MenuItems.Add(this.mnuViewSortAsc);
			this.mnuViewSort.Text = "Sort";
			this.mnuSep2.Text = "-";
			this.mnuViewSortAsc.Text = "Ascending";
			this.mnuViewSortAsc.Click += new System.EventHandler(this.mnuViewSortAsc_Click);
			this.mnuTools.MenuItems.Add(this.mnuToolsAbout);
			this.mnuTools.Text = "Tools";
			this.mnuToolsAbout.Text = "About";
			this.mnuToolsAbout.Click += new System.EventHandler(this.mnuToolsAbout_Click);
			// 
			// TimeLog
			// 
			this.BackColor = darkBlue;
			this.Controls.Add(this.mynewtimelogdetailpnl);
			this.Controls.Add(this.mynewtimelognotespnl);
			this.Controls.Add(this.mynewtimeloglogspnl);
			this.Controls.Add(this.vScrollBar1);
			this.Menu = this.mainMenu1;
			this.Text = "mTimeLog";
			this.Load += new System.EventHandler(this.TimeLog_Load);
		}

		/// <summary>
		/// One of the small tab buttons at the top right of a panel (Details, Notes or Logs), with
		/// its images read from the resources under its name.
		/// </summary>
		private static Ixsaza.Controls.RegImgBtn.RegImgBtn NewTabButton(System.Resources.ResourceManager resources, string name, Control parent, int left, System.EventHandler click)
		{
			Ixsaza.Controls.RegImgBtn.RegImgBtn btn = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			btn.ActiveBackColor = Global.Const.Color_DarkBlue;
			btn.BackgroundImagePressed = ((System.Drawing.Image)(resources.GetObject(name + ".BackgroundImagePressed")));
			btn.BorderColor = Global.Const.Color_DarkBlue;
			btn.BorderStyle = System.Windows.Forms.BorderStyle.None;
			btn.Image = ((System.Drawing.Image)(resources.GetObject(name + ".Image")));
			btn.Location = new System.Drawing.Point(left, 27);
			btn.Size = new System.Drawing.Size(50, 9);
			btn.TransparentImage = false;
			if (click != null) btn.Click += click;
			parent.Controls.Add(btn);
			return btn;
		}

		/// <summary>
		/// A 48-pixel list row: start date and start to stop time, client and project, task, the
		/// follow-up and billing status images, and the zero-width TimeLogID cell RowSelect reads.
		/// </summary>
		private Resco.Controls.AdvancedList.RowTemplate NewRowTemplate(string name, Color backColor, Color foreColor)
		{
			Resco.Controls.AdvancedList.RowTemplate rowTemplate = new Resco.Controls.AdvancedList.RowTemplate();
			rowTemplate.CellTemplates.Add(NewImageCell("TimeLogFollowUp", "TimeLogFlagFollowUp", new System.Drawing.Rectangle(2, 18, 16, 16)));
			rowTemplate.CellTemplates.Add(NewImageCell("TimeLogBillingStatus", "TimeLogBillingStatus", new System.Drawing.Rectangle(0, 32, 16, 16)));
			rowTemplate.CellTemplates.Add(NewTextCell("TimeLogStartDate", new System.Drawing.Rectangle(21, 2, 68, 16), "{0:d}"));
			rowTemplate.CellTemplates.Add(NewTextCell("TimeLogStartTime", new System.Drawing.Rectangle(88, 2, 50, 16), "{0:t}"));
			rowTemplate.CellTemplates.Add(NewTextCell("TimeLogStopTime", new System.Drawing.Rectangle(138, 2, -1, 16), "- {0:t}"));
			rowTemplate.CellTemplates.Add(NewTextCell("ClientName", new System.Drawing.Rectangle(21, 17, 90, 16), null));
			rowTemplate.CellTemplates.Add(NewTextCell("ProjectName", new System.Drawing.Rectangle(110, 17, 90, 16), null));
			rowTemplate.CellTemplates.Add(NewTextCell("TaskName", new System.Drawing.Rectangle(21, 32, 90, 16), null));
			rowTemplate.CellTemplates.Add(NewTextCell("TimeLogID", new System.Drawing.Rectangle(0, 0, 0, 1), null));
			rowTemplate.BackColor = backColor;
			rowTemplate.ForeColor = foreColor;
			rowTemplate.Height = 48;
			rowTemplate.Name = name;
			return rowTemplate;
		}

		private Resco.Controls.AdvancedList.ImageCell NewImageCell(string name, string columnName, Rectangle bounds)
		{
			Resco.Controls.AdvancedList.ImageCell imageCell = new Resco.Controls.AdvancedList.ImageCell();
			imageCell.AutoHeight = false;
			imageCell.AutoTransparent = true;
			imageCell.Bounds = bounds;
			imageCell.CellSource.ColumnName = columnName;
			imageCell.ImageList = this.imglstTimeLog;
			imageCell.Name = name;
			return imageCell;
		}

		/// <summary>
		/// Text cells on the first line are centred at the top, as in the other logs lists.
		/// </summary>
		private static Resco.Controls.AdvancedList.TextCell NewTextCell(string columnName, Rectangle bounds, string formatString)
		{
			Resco.Controls.AdvancedList.TextCell textCell = new Resco.Controls.AdvancedList.TextCell();
			if (bounds.Y == 2) textCell.Alignment = Resco.Controls.AdvancedList.Alignment.TopCenter;
			textCell.AutoHeight = false;
			textCell.Bounds = bounds;
			textCell.CellSource.ColumnName = columnName;
			textCell.FormatString = formatString;
			textCell.Name = columnName;
			return textCell;
		}
		#endregion
	}
}
