/*
 * Runs the main window of a time-logging application for Windows CE devices: it starts and stops a
 * running log, shows its elapsed time, and opens the list, expense, mileage, invoice, settings and
 * purge screens. Start shows a selection panel whose combo boxes a worker thread fills, Done
 * copies the chosen IDs into hidden text boxes, and Stop reads those IDs back to store the log
 * through Global.Data. The elapsed time is drawn by hand on each tick of a 1 ms timer and after
 * each paint, from a tick-count checkpoint, or from the wall clock once the device has powered
 * back on. A background thread watches a named message queue for power notifications and stops
 * when the form's close sets a shared quit event.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mTimeLog
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		
		#region " Windows Form Designer generated code "
		/// <summary>
		/// Starts database creation on a worker thread before the controls are built, so the form
		/// comes up while the local store is made; numThreads counts that thread and CloseMe lowers
		/// it when CreateDB finishes.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		public Form1()
			: base()
		{
			//Create the local database on first run
			if (!Global.Data.Local.Exists)
			{
				// The wait cursor only covers starting the thread; finally resets it whether or
				// not creation has finished.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				try
				{
					numThreads = numThreads + 1;
					System.Threading.Thread dbThread = new System.Threading.Thread(new System.Threading.ThreadStart(CreateDB));
					dbThread.Start();
					// Sleep(0) gives up the rest of the time slice so the new thread can begin
					// running.
					System.Threading.Thread.Sleep(0);
				}
				catch (Exception err)
				{
					MessageBox.Show(err.Message);
				}
				finally
				{
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
			}
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// pbxHead gets a native gradient from pbxHead_Paint instead of an image.
			pbxHead.Paint += pbxHead_Paint;
			
			
			// The picker takes lblPurgeDate's bounds and parent, then the label is removed, so
			// only the picker shows in the purge panel.
			ctlDPicker1 = new DatePicker();
			ctlDPicker1.Bounds = new Rectangle(lblPurgeDate.Location.X, lblPurgeDate.Location.Y, lblPurgeDate.Width, lblPurgeDate.Height);
			ctlDPicker1.Format = DateTimePickerFormat.Short;
			lblPurgeDate.Parent.Controls.Add(ctlDPicker1);
			lblPurgeDate.Parent.Controls.Remove(lblPurgeDate);
			
			
			//Bring combo boxes to front
			cbxClients.BringToFront();
			cbxProjects.BringToFront();
			cbxTasks.BringToFront();
		}
		
		/// <summary>
		/// Only forwards to the base form; the clock's fonts, bitmap and brush are made and
		/// disposed inside AfficherChrono, so none are held between calls.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			
			base.Dispose(disposing);
			
		}
		
		#endregion
		
		/// <summary>
		/// Entry point: runs Form1 as the main window until it closes.
		/// </summary>
		private static void Main()
		{
			Application.Run(new Form1());
		}
		
		private System.Windows.Forms.Panel pnlPurge;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnPurge;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnPurgeCancel;
		private System.Windows.Forms.Label lblPurge;
		private System.Windows.Forms.Label lblPaidItems;
		private System.Windows.Forms.Label lblAllItems;
		private System.Windows.Forms.RadioButton rbtnPaidItems;
		private System.Windows.Forms.RadioButton rbtnAllItems;
		private System.Windows.Forms.Label lblBeforeDate;
		private System.Windows.Forms.Label lblPurgeDate;
		private System.Windows.Forms.MenuItem mnuToolsPurge;
		private System.Windows.Forms.MenuItem mnuFile;
		
		private System.Windows.Forms.MainMenu mainMenu1;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnExpense;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnMileage;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnTimeLog;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnInvoice;
		private System.Windows.Forms.Label lblProjectinfo;
		private System.Windows.Forms.Label lblCurrentLog;
		private System.Windows.Forms.Label lblLogTimer;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnStart;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnStop;
		/// <summary>
		/// This panel and pnlPurge share the bounds (21, 50, 200, 100) over the white block OnPaint
		/// draws, so whichever is brought to front covers the log display.
		/// </summary>
		private System.Windows.Forms.Panel pnlTimeLogclntSelection;
		private System.Windows.Forms.Label lblClients;
		private System.Windows.Forms.Label lblProjects;
		private System.Windows.Forms.Label lblTasks;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnSelectionDone;
		private Ixsaza.Controls.RegImgBtn.RegImgBtn btnSelectionCancel;
		private System.Windows.Forms.ComboBox cbxClients;
		private System.Windows.Forms.ComboBox cbxProjects;
		private System.Windows.Forms.ComboBox cbxTasks;
		/// <summary>
		/// Hidden text boxes holding the client, project and task IDs chosen in the selection
		/// panel; btnStop_Click reads them back as integers when it saves a log.
		/// </summary>
		private System.Windows.Forms.TextBox txtbxClientID;
		private System.Windows.Forms.TextBox txtbxProjectID;
		private System.Windows.Forms.TextBox txtbxTaskID;
		private System.Windows.Forms.Label lblExpenseTotal;
		private System.Windows.Forms.Label lblMileageTotal;
		private MenuItem mnuTools;
		private MenuItem mnuFileExit;
		private MenuItem mnuFileNewTimeLog;
		private MenuItem mnuFileNewExpense;
		private MenuItem mnuFileNewMileage;
		private MenuItem mnuSep1;
		private MenuItem mnuToolsListClients;
		private MenuItem mnuToolsListProjects;
		private MenuItem mnuToolsListTasks;
		private MenuItem mnuToolsListRate;
		private MenuItem mnuToolsListExpType;
		private MenuItem mnuToolsAbout;
		private MenuItem mnuSep2;
		private MenuItem mnuToolsList;
		private MenuItem mnuSep3;
		private MenuItem mnuToolsSettings;
		/// <summary>
		/// Builds every control, panel and menu item and wires their events. The New Time Log, New
		/// Expense Log and New Mileage Log menu items reuse the handlers of the matching buttons,
		/// so both paths open the same dialog. lblLogTimer stays hidden because AfficherChrono
		/// paints the elapsed time as a bitmap in its rectangle (23, 106, 96, 16). Stop starts
		/// disabled and only Start enables it.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.txtbxClientID = new System.Windows.Forms.TextBox();
			this.txtbxProjectID = new System.Windows.Forms.TextBox();
			this.txtbxTaskID = new System.Windows.Forms.TextBox();
			this.pbxHead = new PictureBox();
			this.lblProjectinfo = new Label();
			this.lblCurrentLog = new Label();
			this.lblLogTimer = new Label();
			this.lblExpenseTotal = new Label();
			this.lblMileageTotal = new Label();
			this.btnStart = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnStop = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.pnlTimeLogclntSelection = new System.Windows.Forms.Panel();
			this.cbxClients = new System.Windows.Forms.ComboBox();
			this.cbxProjects = new System.Windows.Forms.ComboBox();
			this.cbxTasks = new System.Windows.Forms.ComboBox();
			this.lblClients = new System.Windows.Forms.Label();
			this.lblProjects = new System.Windows.Forms.Label();
			this.lblTasks = new System.Windows.Forms.Label();
			this.btnSelectionCancel = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnSelectionDone = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.pnlPurge = new System.Windows.Forms.Panel();
			this.lblPurge = new System.Windows.Forms.Label();
			this.lblPaidItems = new System.Windows.Forms.Label();
			this.lblAllItems = new System.Windows.Forms.Label();
			this.lblBeforeDate = new System.Windows.Forms.Label();
			this.lblPurgeDate = new System.Windows.Forms.Label();
			this.rbtnPaidItems = new System.Windows.Forms.RadioButton();
			this.rbtnAllItems = new System.Windows.Forms.RadioButton();
			this.btnPurgeCancel = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnPurge = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnTimeLog = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnExpense = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnMileage = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnInvoice = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.TimerChrono = new System.Windows.Forms.Timer();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFileNewTimeLog = new System.Windows.Forms.MenuItem();
			this.mnuFileNewExpense = new System.Windows.Forms.MenuItem();
			this.mnuFileNewMileage = new System.Windows.Forms.MenuItem();
			this.mnuSep1 = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.mnuToolsAbout = new System.Windows.Forms.MenuItem();
			this.mnuSep2 = new System.Windows.Forms.MenuItem();
			this.mnuToolsPurge = new System.Windows.Forms.MenuItem();
			this.mnuSep3 = new System.Windows.Forms.MenuItem();
			this.mnuToolsList = new System.Windows.Forms.MenuItem();
			this.mnuToolsListClients = new System.Windows.Forms.MenuItem();
			this.mnuToolsListProjects = new System.Windows.Forms.MenuItem();
			this.mnuToolsListTasks = new System.Windows.Forms.MenuItem();
			this.mnuToolsListRate = new System.Windows.Forms.MenuItem();
			this.mnuToolsListExpType = new System.Windows.Forms.MenuItem();
			this.mnuToolsSettings = new System.Windows.Forms.MenuItem();
			this.txtbxClientID.Parent = this;
			this.txtbxClientID.Bounds = new System.Drawing.Rectangle(0, 0, 22, 22);
			this.txtbxClientID.Text = "";
			this.txtbxClientID.Visible = false;
			this.txtbxProjectID.Parent = this;
			this.txtbxProjectID.Bounds = new System.Drawing.Rectangle(23, 0, 22, 22);
			this.txtbxProjectID.Text = "";
			this.txtbxProjectID.Visible = false;
			this.txtbxTaskID.Parent = this;
			this.txtbxTaskID.Bounds = new System.Drawing.Rectangle(46, 0, 22, 22);
			this.txtbxTaskID.Text = "";
			this.txtbxTaskID.Visible = false;
			this.pbxHead.Parent = this;
			this.pbxHead.Bounds = new System.Drawing.Rectangle(21, 33, 200, 16);
			this.lblProjectinfo.Parent = this;
			this.lblProjectinfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblProjectinfo.Bounds = new System.Drawing.Rectangle(23, 52, 196, 38);
			this.lblProjectinfo.Text = "No Active Task - Tap \"Start\" to start a time log";
			this.lblProjectinfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblCurrentLog.Parent = this;
			this.lblCurrentLog.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblCurrentLog.Bounds = new System.Drawing.Rectangle(23, 90, 96, 16);
			this.lblCurrentLog.Text = "Current Log";
			this.lblCurrentLog.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblLogTimer.Parent = this;
			this.lblLogTimer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblLogTimer.Bounds = new System.Drawing.Rectangle(23, 106, 96, 16);
			this.lblLogTimer.Text = "00:00:00";
			this.lblLogTimer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblLogTimer.Visible = false;
			this.lblExpenseTotal.Parent = this;
			this.lblExpenseTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblExpenseTotal.Bounds = new System.Drawing.Rectangle(123, 90, 96, 16);
			this.lblExpenseTotal.Text = "Expense: $0.00";
			this.lblExpenseTotal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblMileageTotal.Parent = this;
			this.lblMileageTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblMileageTotal.Bounds = new System.Drawing.Rectangle(123, 106, 96, 16);
			this.lblMileageTotal.Text = "Mileage: $0.00";
			this.lblMileageTotal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnStart.Parent = this;
			this.btnStart.ActiveForeColor = System.Drawing.Color.SpringGreen;
			this.btnStart.BackColor = System.Drawing.Color.FromArgb(1, 47, 99);
			this.btnStart.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnStart.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnStart.ForeColor = System.Drawing.Color.SpringGreen;
			this.btnStart.Image = (System.Drawing.Image) resources.GetObject("btnStart.Image");
			this.btnStart.Bounds = new System.Drawing.Rectangle(23, 124, 96, 22);
			this.btnStart.Text = "Start";
			this.btnStart.Click += this.btnStart_Click;
			this.btnStop.Parent = this;
			this.btnStop.ActiveForeColor = System.Drawing.Color.Red;
			this.btnStop.BackColor = System.Drawing.Color.FromArgb(1, 47, 99);
			this.btnStop.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnStop.Enabled = false;
			this.btnStop.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnStop.ForeColor = System.Drawing.Color.Red;
			this.btnStop.Image = (System.Drawing.Image) resources.GetObject("btnStop.Image");
			this.btnStop.Bounds = new System.Drawing.Rectangle(123, 124, 96, 22);
			this.btnStop.Text = "Stop";
			this.btnStop.Click += this.btnStop_Click;
			this.pnlTimeLogclntSelection.Parent = this;
			this.pnlTimeLogclntSelection.Controls.Add(this.lblClients);
			this.pnlTimeLogclntSelection.Controls.Add(this.cbxClients);
			this.pnlTimeLogclntSelection.Controls.Add(this.lblProjects);
			this.pnlTimeLogclntSelection.Controls.Add(this.cbxProjects);
			this.pnlTimeLogclntSelection.Controls.Add(this.lblTasks);
			this.pnlTimeLogclntSelection.Controls.Add(this.cbxTasks);
			this.pnlTimeLogclntSelection.Controls.Add(this.btnSelectionCancel);
			this.pnlTimeLogclntSelection.Controls.Add(this.btnSelectionDone);
			this.pnlTimeLogclntSelection.Bounds = new System.Drawing.Rectangle(21, 50, 200, 100);
			this.pnlTimeLogclntSelection.Visible = false;
			this.lblClients.Parent = this.pnlTimeLogclntSelection;
			this.lblClients.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.lblClients.Bounds = new System.Drawing.Rectangle(24, 9, 40, 16);
			this.lblClients.Text = "Client:";
			this.cbxClients.Parent = this.pnlTimeLogclntSelection;
			this.cbxClients.Bounds = new System.Drawing.Rectangle(63, 6, 135, 22);
			this.lblProjects.Parent = this.pnlTimeLogclntSelection;
			this.lblProjects.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.lblProjects.Bounds = new System.Drawing.Rectangle(16, 31, 48, 16);
			this.lblProjects.Text = "Project:";
			this.cbxProjects.Parent = this.pnlTimeLogclntSelection;
			this.cbxProjects.Bounds = new System.Drawing.Rectangle(63, 28, 135, 22);
			this.lblTasks.Parent = this.pnlTimeLogclntSelection;
			this.lblTasks.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
			this.lblTasks.Bounds = new System.Drawing.Rectangle(29, 53, 36, 16);
			this.lblTasks.Text = "Task:";
			this.cbxTasks.Parent = this.pnlTimeLogclntSelection;
			this.cbxTasks.Bounds = new System.Drawing.Rectangle(63, 50, 135, 22);
			
			this.btnSelectionCancel.Parent = this.pnlTimeLogclntSelection;
			this.btnSelectionCancel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSelectionCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnSelectionCancel.ForeColor = System.Drawing.Color.White;
			this.btnSelectionCancel.Image = (System.Drawing.Image) resources.GetObject("btnSelectionCancel.Image");
			this.btnSelectionCancel.Bounds = new System.Drawing.Rectangle(2, 74, 96, 22);
			this.btnSelectionCancel.Text = "Cancel";
			this.btnSelectionCancel.Click += this.btnSelectionCancel_Click;
			this.btnSelectionDone.Parent = this.pnlTimeLogclntSelection;
			this.btnSelectionDone.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSelectionDone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnSelectionDone.ForeColor = System.Drawing.Color.White;
			this.btnSelectionDone.Image = (System.Drawing.Image) resources.GetObject("btnSelectionDone.Image");
			this.btnSelectionDone.Bounds = new System.Drawing.Rectangle(102, 74, 96, 22);
			this.btnSelectionDone.Text = "Done";
			this.btnSelectionDone.Click += this.btnSelectionDone_Click;
			this.pnlPurge.Parent = this;
			this.pnlPurge.BackColor = System.Drawing.Color.White;
			this.pnlPurge.Controls.Add(this.lblPurge);
			this.pnlPurge.Controls.Add(this.lblPaidItems);
			this.pnlPurge.Controls.Add(this.rbtnPaidItems);
			this.pnlPurge.Controls.Add(this.lblAllItems);
			this.pnlPurge.Controls.Add(this.rbtnAllItems);
			this.pnlPurge.Controls.Add(this.lblPurgeDate);
			this.pnlPurge.Controls.Add(this.lblBeforeDate);
			this.pnlPurge.Controls.Add(this.btnPurgeCancel);
			this.pnlPurge.Controls.Add(this.btnPurge);
			this.pnlPurge.Bounds = new System.Drawing.Rectangle(21, 50, 200, 100);
			this.pnlPurge.Visible = false;
			this.lblPurge.Parent = this.pnlPurge;
			this.lblPurge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblPurge.ForeColor = System.Drawing.Color.Black;
			this.lblPurge.Bounds = new System.Drawing.Rectangle(8, 2, 34, 14);
			this.lblPurge.Text = "Purge";
			this.lblPaidItems.Parent = this.pnlPurge;
			this.lblPaidItems.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblPaidItems.ForeColor = System.Drawing.Color.Black;
			this.lblPaidItems.Bounds = new System.Drawing.Rectangle(40, 16, 58, 16);
			this.lblPaidItems.Text = "Paid Items";
			this.lblPaidItems.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.rbtnPaidItems.Parent = this.pnlPurge;
			this.rbtnPaidItems.Checked = true;
			this.rbtnPaidItems.Bounds = new System.Drawing.Rectangle(105, 14, 16, 16);
			this.lblAllItems.Parent = this.pnlPurge;
			this.lblAllItems.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblAllItems.ForeColor = System.Drawing.Color.Black;
			this.lblAllItems.Bounds = new System.Drawing.Rectangle(50, 33, 48, 16);
			this.lblAllItems.Text = "All Items";
			this.lblAllItems.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.rbtnAllItems.Parent = this.pnlPurge;
			this.rbtnAllItems.Bounds = new System.Drawing.Rectangle(105, 32, 16, 16);
			this.lblPurgeDate.Parent = this.pnlPurge;
			this.lblPurgeDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblPurgeDate.ForeColor = System.Drawing.Color.Black;
			this.lblPurgeDate.Bounds = new System.Drawing.Rectangle(105, 50, 85, 16);
			this.lblPurgeDate.Text = "11/11/2005";
			this.lblBeforeDate.Parent = this.pnlPurge;
			this.lblBeforeDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblBeforeDate.ForeColor = System.Drawing.Color.Black;
			this.lblBeforeDate.Bounds = new System.Drawing.Rectangle(57, 50, 41, 16);
			this.lblBeforeDate.Text = "Before";
			this.lblBeforeDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnPurgeCancel.Parent = this.pnlPurge;
			this.btnPurgeCancel.ActiveForeColor = System.Drawing.Color.White;
			this.btnPurgeCancel.BackColor = System.Drawing.Color.FromArgb(1, 47, 99);
			this.btnPurgeCancel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnPurgeCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnPurgeCancel.ForeColor = System.Drawing.Color.White;
			this.btnPurgeCancel.Image = (System.Drawing.Image) resources.GetObject("btnPurgeCancel.Image");
			this.btnPurgeCancel.Bounds = new System.Drawing.Rectangle(2, 74, 96, 22);
			this.btnPurgeCancel.Text = "Cancel";
			this.btnPurgeCancel.Click += this.btnPurgeCancel_Click;
			this.btnPurge.Parent = this.pnlPurge;
			this.btnPurge.ActiveForeColor = System.Drawing.Color.Red;
			this.btnPurge.BackColor = System.Drawing.Color.FromArgb(1, 47, 99);
			this.btnPurge.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnPurge.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnPurge.ForeColor = System.Drawing.Color.Red;
			this.btnPurge.Image = (System.Drawing.Image) resources.GetObject("btnPurge.Image");
			this.btnPurge.Bounds = new System.Drawing.Rectangle(102, 74, 96, 22);
			this.btnPurge.Text = "Purge";
			this.btnPurge.Click += this.btnPurge_Click;
			this.btnTimeLog.Parent = this;
			this.btnTimeLog.BackColor = System.Drawing.Color.FromArgb(1, 47, 99);
			this.btnTimeLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnTimeLog.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnTimeLog.ForeColor = System.Drawing.Color.White;
			this.btnTimeLog.Image = (System.Drawing.Image) resources.GetObject("btnTimeLog.Image");
			this.btnTimeLog.Bounds = new System.Drawing.Rectangle(19, 161, 204, 22);
			this.btnTimeLog.Text = "Time Log";
			this.btnTimeLog.Click += this.btnTimeLog_Click;
			this.btnExpense.Parent = this;
			this.btnExpense.BackColor = System.Drawing.Color.FromArgb(1, 47, 99);
			this.btnExpense.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnExpense.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnExpense.ForeColor = System.Drawing.Color.White;
			this.btnExpense.Image = (System.Drawing.Image) resources.GetObject("btnExpense.Image");
			this.btnExpense.Bounds = new System.Drawing.Rectangle(19, 187, 100, 22);
			this.btnExpense.Text = "Expense";
			this.btnExpense.Click += this.btnExpense_Click;
			this.btnMileage.Parent = this;
			this.btnMileage.BackColor = System.Drawing.Color.FromArgb(1, 47, 99);
			this.btnMileage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnMileage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnMileage.ForeColor = System.Drawing.Color.White;
			this.btnMileage.Image = (System.Drawing.Image) resources.GetObject("btnMileage.Image");
			this.btnMileage.Bounds = new System.Drawing.Rectangle(123, 187, 100, 22);
			this.btnMileage.Text = "Mileage";
			this.btnMileage.Click += this.btnMileage_Click;
			this.btnInvoice.Parent = this;
			this.btnInvoice.BackColor = System.Drawing.Color.FromArgb(1, 47, 99);
			this.btnInvoice.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnInvoice.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnInvoice.ForeColor = System.Drawing.Color.White;
			this.btnInvoice.Image = (System.Drawing.Image) resources.GetObject("btnInvoice.Image");
			this.btnInvoice.Bounds = new System.Drawing.Rectangle(19, 213, 204, 22);
			this.btnInvoice.Text = "Invoice";
			this.btnInvoice.Click += this.btnInvoice_Click;
			//
			//TimerChrono
			//
			this.TimerChrono.Interval = 1;
			this.TimerChrono.Tick += this.TimerChrono_Tick;
			this.mainMenu1.MenuItems.Add(this.mnuFile);
			this.mainMenu1.MenuItems.Add(this.mnuTools);
			this.mnuFile.MenuItems.Add(this.mnuFileNewTimeLog);
			this.mnuFile.MenuItems.Add(this.mnuFileNewExpense);
			this.mnuFile.MenuItems.Add(this.mnuFileNewMileage);
			this.mnuFile.MenuItems.Add(this.mnuSep1);
			this.mnuFile.MenuItems.Add(this.mnuFileExit);
			this.mnuFile.Text = "File";
			this.mnuFileNewTimeLog.Text = "New Time Log...";
			this.mnuFileNewTimeLog.Click += this.btnTimeLog_Click;
			this.mnuFileNewExpense.Text = "New Expense Log...";
			this.mnuFileNewExpense.Click += this.btnExpense_Click;
			this.mnuFileNewMileage.Text = "New Mileage Log...";
			this.mnuFileNewMileage.Click += this.btnMileage_Click;
			this.mnuSep1.Text = "-";
			this.mnuFileExit.Text = "Exit";
			this.mnuFileExit.Click += this.mnuExit_Click;
			this.mnuTools.MenuItems.Add(this.mnuToolsAbout);
			this.mnuTools.MenuItems.Add(this.mnuSep2);
			this.mnuTools.MenuItems.Add(this.mnuToolsPurge);
			this.mnuTools.MenuItems.Add(this.mnuSep3);
			this.mnuTools.MenuItems.Add(this.mnuToolsList);
			this.mnuTools.MenuItems.Add(this.mnuToolsSettings);
			this.mnuTools.Text = "Tools";
			this.mnuToolsAbout.Text = "About";
			this.mnuToolsAbout.Click += this.mnuToolsAbout_Click;
			this.mnuSep2.Text = "-";
			this.mnuToolsPurge.Text = "Purge";
			this.mnuToolsPurge.Click += this.mnuToolsPurge_Click;
			this.mnuSep3.Text = "-";
			this.mnuToolsList.MenuItems.Add(this.mnuToolsListClients);
			this.mnuToolsList.MenuItems.Add(this.mnuToolsListProjects);
			this.mnuToolsList.MenuItems.Add(this.mnuToolsListTasks);
			this.mnuToolsList.MenuItems.Add(this.mnuToolsListRate);
			this.mnuToolsList.MenuItems.Add(this.mnuToolsListExpType);
			this.mnuToolsList.Text = "Lists...";
			this.mnuToolsListClients.Text = "Clients...";
			this.mnuToolsListClients.Click += this.mnuClients_Click;
			this.mnuToolsListProjects.Text = "Projects...";
			this.mnuToolsListProjects.Click += this.mnuProjects_Click;
			this.mnuToolsListTasks.Text = "Tasks...";
			this.mnuToolsListTasks.Click += this.mnuTasks_Click;
			this.mnuToolsListRate.Text = "Rate Profiles...";
			this.mnuToolsListRate.Click += this.mnuRates_Click;
			this.mnuToolsListExpType.Text = "Expense Types...";
			this.mnuToolsListExpType.Click += this.mnuExpenseType_Click;
			this.mnuToolsSettings.Text = "Settings...";
			this.mnuToolsSettings.Click += this.mnuToolsSettings_Click;
			//
			//Form1
			//
			this.Controls.Add(this.txtbxClientID);
			this.Controls.Add(this.txtbxProjectID);
			this.Controls.Add(this.txtbxTaskID);
			this.Controls.Add(this.pbxHead);
			this.Controls.Add(this.lblProjectinfo);
			this.Controls.Add(this.lblCurrentLog);
			this.Controls.Add(this.lblLogTimer);
			this.Controls.Add(this.lblExpenseTotal);
			this.Controls.Add(this.lblMileageTotal);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.pnlTimeLogclntSelection);
			this.Controls.Add(this.pnlPurge);
			this.Controls.Add(this.btnMileage);
			this.Controls.Add(this.btnTimeLog);
			this.Controls.Add(this.btnExpense);
			this.Controls.Add(this.btnInvoice);
			this.Menu = this.mainMenu1;
			this.Text = "mTimeLog";
			base.Load += this.Form1_Load;
			base.Closed += this.Form1_Closed;
			this.pnlTimeLogclntSelection.ResumeLayout(false);
			this.pnlPurge.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#region " User Code "
		#region " Variables "
		//Our background image
		private Image backgroundImage;
		
		//provide a switch to stop clock, kill time log and not save.
		private bool iCancel = false;
		/// <summary>
		/// Fires every 1 ms while enabled, each tick redrawing the clock; btnStart_Click enables it
		/// and btnStop_Click disables it.
		/// </summary>
		internal Timer TimerChrono;
		/// <summary>
		/// GetTickCount value taken when Start is tapped; elapsed milliseconds are GetTickCount
		/// minus this. Reset to 0 on Stop.
		/// </summary>
		private int CheckPoint;
		/// <summary>
		/// Wall-clock start, used instead of CheckPoint once IsNewChrono is set.
		/// </summary>
		private DateTime myStartTime;
		private DateTime myNewTime;
		/// <summary>
		/// Start and stop times kept as long time strings; btnStop_Click turns them back into
		/// DateTime values, next to the full DateTimes in myLogStartDate and myLogStopDate.
		/// </summary>
		private string myLogStartTime;
		private string myLogStopTime;
		private DateTime myLogStartDate;
		private DateTime myLogStopDate;
		/// <summary>
		/// Set by DisplayNewChrono after a power-on transition; from then AfficherChrono measures
		/// with the wall clock.
		/// </summary>
		private bool IsNewChrono;
		/// <summary>
		/// True while a log runs; when false AfficherChrono shows 00:00:00.
		/// </summary>
		private bool IsON;
		private System.Drawing.Font TheBigFont;
		private System.Drawing.Font TheSmallFont;
		private System.Drawing.Bitmap TheBitmap;
		private System.Drawing.SolidBrush TheBrush;
		
		/// <summary>
		/// Manual-reset event set in Form1_Closed to make WaitThreadProc leave its loop.
		/// </summary>
		private IntPtr m_hEvtQuit;
		private System.Threading.Thread m_th;
		/// <summary>
		/// Write-side handle of the named power-event queue, opened in Form1_Load and given to
		/// RequestPowerNotifications.
		/// </summary>
		private IntPtr m_hQueue;
		/// <summary>
		/// Thread that fills the selection combo boxes; each Start makes a new one.
		/// </summary>
		private System.Threading.Thread trd;
		private PictureBox pbxHead;
		/// <summary>
		/// Counts threads this form starts: raised before each start, lowered by CloseMe.
		/// </summary>
		private int numThreads;

		/// <summary>
		/// Purge cut-off date picker, placed in the constructor.
		/// </summary>
		private DatePicker ctlDPicker1;
		#endregion
		
		/// <summary>
		/// The queue is created before the thread starts; if CreateMsgQueue is missing on the
		/// platform, the MissingMethodException path closes the form before the thread starts or
		/// notifications are requested.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// No security attributes, manual reset, initially unsignalled: once set it stays set,
			// so every later check in WaitThreadProc sees it.
			m_hEvtQuit = CreateEvent(0, true, false, null);
			// Création de l'evenement d'arret
			
			// Démarrage du thread
			numThreads = numThreads + 1;
			m_th = new System.Threading.Thread(WaitThreadProc);
			try
			{
				m_hQueue = CreateMsgQueue("PowerEventWaitQueue", new MSGQUEUEOPTIONS());
			}
			catch (MissingMethodException)
			{
				System.Windows.Forms.MessageBox.Show("This application uses API not available on current platform. Supported platforms are Windows CE.NET 4.1 devices, such as Windows Mobile 2003", "Error");
				Close();
				return;
			}
			m_th.Start();
			// Asks for transition, resume and power-status notices; WaitThreadProc acts only on
			// transitions.
			RequestPowerNotifications(m_hQueue, PowerEventType.PBT_TRANSITION | PowerEventType.PBT_RESUME | PowerEventType.PBT_POWERSTATUSCHANGE | PowerEventType.PBT_POWERINFOCHANGE);
			AfficherChrono();
		}
		/// <summary>
		/// Sets the quit event so WaitThreadProc ends within about 100 ms, closes the queue's write
		/// handle and lowers the thread count. Any exception is swallowed so closing always
		/// completes.
		/// </summary>
		private void Form1_Closed(object sender, System.EventArgs e)
		{
			try
			{
				EventModify(m_hEvtQuit, EVENT_SET);
				CloseHandle(m_hQueue);
				
				this.Invoke(new System.EventHandler(CloseMe));
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Draws the whole form into an off-screen bitmap and copies it in one DrawImage, which
		/// with the empty OnPaintBackground avoids flicker. The clock is drawn last because the
		/// copy covers the spot AfficherChrono paints.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			//Draw the form off screen first
			Bitmap offScreen = new Bitmap(this.Bounds.Width, this.Bounds.Height);
			Graphics offGraphics = Graphics.FromImage(offScreen);
			SolidBrush darkBrush = new SolidBrush(Global.Const.Color_DarkBlue);
			SolidBrush whiteBrush = new SolidBrush(Global.Const.Color_White);
			Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
			System.Drawing.Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
			
			offGraphics.FillRectangle(darkBrush, 0, 0, this.Width, this.Height);
			//Only portrait screens get the frame and background images
			if (screenBounds.Width < screenBounds.Height)
			{
				// Each image is loaded from the assembly's embedded resources and disposed right
				// after drawing, so nothing is kept between paints.
				backgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
				offGraphics.DrawImage(backgroundImage, 10, 10);
				backgroundImage.Dispose();
				backgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
				offGraphics.DrawImage(backgroundImage, 0, 178);
				backgroundImage.Dispose();
				// White block behind the log display, matching the bounds of the selection and
				// purge panels.
				offGraphics.FillRectangle(whiteBrush, 21, 50, 200, 100);
				offGraphics.DrawString("Current Log", titleFont, darkBrush, 20f, 11f);
			}
			
			e.Graphics.DrawImage(offScreen, 0, 0);
			offGraphics.Dispose();
			offScreen.Dispose();
			darkBrush.Dispose();
			whiteBrush.Dispose();
			titleFont.Dispose();
			base.OnPaint(e);
			AfficherChrono();
		}
		
		/// <summary>
		/// Left empty: OnPaint fills every pixel itself, so erasing first would only add a flash.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// Gets pbxHead's native handle by giving it mouse capture for a moment, since GetCapture
		/// returns the window that holds capture, and releases capture at once. It then fills the
		/// box top to bottom from Color.FromArgb(112, 141, 178) to white and releases the device
		/// context.
		/// </summary>
		private void pbxHead_Paint(object sender, PaintEventArgs e)
		{
			// Get handle to the Capture window
			pbxHead.Capture = true;
			IntPtr hWnd = GetCapture();
			pbxHead.Capture = false;
			IntPtr hDC = GetDC(hWnd);
			
			GradientFill(hDC, pbxHead.ClientRectangle, Color.FromArgb(112, 141, 178), Color.White, true);
			ReleaseDC(hWnd, hDC);
		}
		
		
		/// <summary>
		/// Renders HH:MM:SS into a 96 x 16 bitmap and draws it on the form at (23, 106). Not
		/// running gives 00:00:00; running with IsNewChrono false uses GetTickCount minus
		/// CheckPoint; otherwise DateTime.Now minus myStartTime. All GDI objects are made and
		/// disposed on each call, so it can run every tick without holding resources.
		/// </summary>
		private void AfficherChrono()
		{
			TheBigFont = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			TheSmallFont = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			TheBitmap = new System.Drawing.Bitmap(96, 16);
			TheBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			double Item;
			string Heures = "00";
			string Minutes = "00";
			string Secondes = "00";
			System.TimeSpan valTS;
			
			System.Drawing.Graphics TheGraphics = System.Drawing.Graphics.FromImage(TheBitmap);
			
			int X = 23;
			int Y = 106;
			if (IsON == false)
			{
				//if stopped then equals zero
				Item = 0;
			}
			else if (IsON && IsNewChrono == false)
			{
				// Example: CheckPoint 10,000 and a tick count of 3,725,000 give 3,715,000 ms,
				// which the TimeSpan turns into 01:01:55. Hours is only the hours component, so
				// the display rolls back to 00 after 24 hours.
				Item = GetTickCount() - CheckPoint;
				//if chrono is running then equals tick count - our checkpoint created when 
				//button clicked
				valTS = System.TimeSpan.FromMilliseconds(Item);
				// convert to Timespan so we can account for Hours
				Heures = string.Format("{0:00}", valTS.Hours);
				Minutes = string.Format("{0:00}", valTS.Minutes);
				Secondes = string.Format("{0:00}", valTS.Seconds);
			}
			else
			{
				// Reached once DisplayNewChrono has run; elapsed time comes from the wall clock
				// instead of the tick count.
				myNewTime = System.DateTime.Now;
				valTS = myNewTime.Subtract(myStartTime);
				Heures = string.Format("{0:00}", valTS.Hours);
				Minutes = string.Format("{0:00}", valTS.Minutes);
				Secondes = string.Format("{0:00}", valTS.Seconds);
			}
			
			string TmpStr = Heures + ":" + Minutes + ":" + Secondes;
			System.Drawing.SizeF fnt0;
			
			// get the size of the text
			fnt0 = TheGraphics.MeasureString(TmpStr, TheBigFont);
			
			// get the center of the bitmap, and subtract the size of the text
			int c = System.Convert.ToInt32((TheBitmap.Width - fnt0.Width) / 2f + 3f);
			// c centres the text with a 3-pixel shift right: for text 50 pixels wide, c = (96 -
			// 50) / 2 + 3 = 26.
			TheGraphics.Clear(Global.Const.Color_White);
			TheGraphics.DrawString(TmpStr, TheBigFont, TheBrush, c, 0);
			TheGraphics.Dispose();
			
			// Draws straight onto the form so the clock updates between full repaints.
			TheGraphics = CreateGraphics();
			TheGraphics.DrawImage(TheBitmap, X, Y);
			TheGraphics.Dispose();
			TheBigFont.Dispose();
			TheSmallFont.Dispose();
			TheBitmap.Dispose();
			TheBrush.Dispose();
		}
		/// <summary>
		/// Runs on the UI thread through Invoke from WaitThreadProc; switches AfficherChrono to
		/// wall-clock timing and redraws at once.
		/// </summary>
		private void DisplayNewChrono(object sender, System.EventArgs e)
		{
			
			IsNewChrono = true;
			AfficherChrono();
		}
		#region " Thread event management "
		/// <summary>
		/// Runs on m_th until m_hEvtQuit is set. It opens the read side of the same named queue,
		/// checks the quit event without waiting, then waits up to 100 ms for a message, so a close
		/// is noticed within about that time. Each message is read into a 1024-byte POWER_BROADCAST
		/// buffer.
		/// </summary>
		private void WaitThreadProc()
		{
			//Create an Queue the OS returns PowerEvent to us
			MSGQUEUEOPTIONS options = new MSGQUEUEOPTIONS();
			options.bReadAccess = 1;
			IntPtr hQueue = CreateMsgQueue("PowerEventWaitQueue", options);
			while (WaitForSingleObject(m_hEvtQuit, 0) != WAIT_OBJECT_0)
			{
				if (WaitForSingleObject(hQueue, 100) == WAIT_OBJECT_0)
				{
					POWER_BROADCAST broad = new POWER_BROADCAST(1024);
					int read_size = 0;
					int pdwflags = 0;
					ReadMsgQueue(hQueue, broad.Data, broad.Data.Length, out read_size, 0, out pdwflags);
					// Message and Flags are tested as bit masks, so other bits set beside the
					// transition or power-on bit do not prevent a match.
					if ((broad.Message & PowerEventType.PBT_TRANSITION) == PowerEventType.PBT_TRANSITION)
					{
						if ((broad.Flags & PowerState.POWER_STATE_ON) == PowerState.POWER_STATE_ON)
						{
							// Marshalled to the UI thread because the clock draws on the form.
							this.Invoke(new System.EventHandler(DisplayNewChrono));
						}
					}
				}
			}
			// After the loop both handles are closed, the count is lowered on the UI thread and
			// the form disposed; exceptions here are swallowed.
			try
			{
				CloseHandle(hQueue);
				CloseHandle(m_hEvtQuit);
				
				
				this.Invoke(new System.EventHandler(CloseMe));
				base.Dispose();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Invoke needs a window handle, so before the form's handle exists CloseMe runs directly
		/// on this worker thread.
		/// </summary>
		private void CreateDB()
		{
			Global.Data.Local.CreateDatabase();
			if (IsHandleCreated) this.Invoke(new System.EventHandler(CloseMe)); else CloseMe(this, EventArgs.Empty);
		}
		/// <summary>
		/// Lowers numThreads; reached through Invoke from worker threads and on close, and directly
		/// from CreateDB.
		/// </summary>
		private void CloseMe(object o, System.EventArgs e)
		{
			numThreads = numThreads - 1;
		}
		#endregion
		#region " Default GDI+ Grandient Method - Works "
		/// <summary>
		/// Create a gradient fill
		/// </summary>
		/// <param name="hDC">The device context to draw on</param>
		/// <param name="rcBounds">the bounds of this rectangle will supply the dimensions for the gradient fill</param>
		/// <param name="clr1">The colour to start with</param>
		/// <param name="clr2">The ending colour for the gradient</param>
		/// <param name="Vertical">Graduate vertical, or horizontally</param>
		
		private void GradientFill(IntPtr hDC, System.Drawing.Rectangle rcBounds, System.Drawing.Color clr1, System.Drawing.Color clr2, bool Vertical)
		{
			int[] Mesh = new int[]{0, 1};
			
			// Two vertices of four uints follow the Win32 TRIVERTEX layout: x, y, then 16-bit red,
			// green, blue and alpha. Shifting each 8-bit channel left by 8 puts it in the high
			// byte of its slot, red in the low half and green in the high half of the third uint,
			// blue with zero alpha in the fourth. So 8 / 4 = 2 vertices and Mesh {0, 1} gives 2 /
			// 2 = 1 rectangle.
			uint[] Vertex = new uint[]{(uint) rcBounds.Left, (uint) rcBounds.Top, (uint) (clr1.G << 24 | clr1.R << 8), (uint) (clr1.B << 8), (uint) rcBounds.Right, (uint) rcBounds.Bottom, (uint) (clr2.G << 24 | clr2.R << 8), (uint) (clr2.B << 8)};
			
			// Vertical selects GRADIENT_FILL_RECT_V, clr1 at the top to clr2 at the bottom;
			// otherwise left to right.
			GradientFill(hDC, Vertex, Vertex.Length / 4, Mesh, Mesh.Length / 2, Vertical ? GRADIENT_FILL_RECT_V : GRADIENT_FILL_RECT_H);
		}
		#endregion
		#region " Menu Items "

		/// <summary>
		/// Closing and disposing the main form ends Application.Run.
		/// </summary>
		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			this.DialogResult = DialogResult.Cancel;
			Close();
			this.Dispose();
		}
		#region " List Forms "
		/// <summary>
		/// Each Lists item opens frmLists modally on one panel, chosen by casting a
		/// UserInterface.ListPanel value to int; the wait cursor spans only construction and is
		/// reset before ShowDialog.
		/// </summary>
		private void mnuClients_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			var ListForm = new frmLists();
			ListForm.ShowPanel = (int)UserInterface.ListPanel.Clients;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			ListForm.ShowDialog();
		}
		private void mnuProjects_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			var ListForm = new frmLists();
			ListForm.ShowPanel = (int)UserInterface.ListPanel.Projects;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			ListForm.ShowDialog();
		}
		private void mnuTasks_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			var ListForm = new frmLists();
			ListForm.ShowPanel = (int)UserInterface.ListPanel.Tasks;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			ListForm.ShowDialog();
		}
		private void mnuRates_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			var ListForm = new frmLists();
			ListForm.ShowPanel = (int)UserInterface.ListPanel.Rates;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			ListForm.ShowDialog();
		}
		private void mnuExpenseType_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			var ListForm = new frmLists();
			ListForm.ShowPanel = (int)UserInterface.ListPanel.ExpenseType;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			ListForm.ShowDialog();
		}
		#endregion
		
		/// <summary>
		/// The About box is disposed as soon as its modal run ends.
		/// </summary>
		private void mnuToolsAbout_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			var AboutBox = new About();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			AboutBox.ShowDialog();
			AboutBox.Dispose();
		}
		#endregion
		#region " Buttons "
		#region " Log Selection and Time Logging "
		/// <summary>
		/// Begins a log at once and opens the selection panel over the display.
		/// ExpenseUI.PopulateMyComboBox fills the combo boxes on a new thread, so the panel can
		/// show before the lists load; btnSelectionDone_Click guards that empty state. Timing
		/// starts here, not when the selection is made.
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.btnStop.Enabled = true;
			this.btnStart.Enabled = false;
			pnlTimeLogclntSelection.BringToFront();
			pnlTimeLogclntSelection.Visible = true;
			ExpenseUI MyEUI = new ExpenseUI();
			MyEUI.myClientCBX = this.cbxClients;
			MyEUI.myProjectsCBX = this.cbxProjects;
			MyEUI.myTasksCBX = this.cbxTasks;
			try
			{
				System.Threading.ThreadStart myThread = new System.Threading.ThreadStart(MyEUI.PopulateMyComboBox);
				trd = new System.Threading.Thread(myThread);
				trd.Start();
				System.Threading.Thread.Sleep(0);
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			
			// The start is kept as a time string and as a full DateTime; btnStop_Click passes both
			// to AddTimeLog.
			this.myLogStartTime = System.DateTime.Now.ToLongTimeString();
			this.myLogStartDate = System.DateTime.Now;
			// Start the Timmer
			this.myStartTime = System.DateTime.Now;
			// CheckPoint and myStartTime are taken together so both timing paths count from the
			// same moment.
			this.CheckPoint = GetTickCount();
			TimerChrono.Enabled = true;
			this.IsON = true;
		}
		/// <summary>
		/// Unless iCancel is set, saves the log; then stops the timer, zeroes the clock and
		/// restores the idle texts. On the cancel path it clears iCancel so the next Stop saves
		/// again.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			this.btnStop.Enabled = false;
			this.btnStart.Enabled = true;
			//If a time log is to be created
			if (iCancel == false)
			{
				myLogStopTime = System.DateTime.Now.ToLongTimeString();
				this.myLogStopDate = System.DateTime.Now;
				// The IDs come from the hidden text boxes that btnSelectionDone_Click fills, so
				// Done must have been tapped for them to hold numbers.
				Global.Data.AddTimeLog(Convert.ToDateTime(myLogStartTime), Convert.ToDateTime(myLogStopTime), myLogStartDate, myLogStopDate, true, false, "", Convert.ToInt32(txtbxClientID.Text), Convert.ToInt32(txtbxProjectID.Text), Convert.ToInt32(txtbxTaskID.Text), 1, false);
			}
			else
			{
				iCancel = false;
			}
			TimerChrono.Enabled = false;
			this.IsON = false;
			this.CheckPoint = 0;
			AfficherChrono();
			lblExpenseTotal.Text = "Expense: $0.00";
			lblMileageTotal.Text = "Mileage: $0.00";
			lblProjectinfo.Text = "No Active Task - Tap \"Start\" to start a time log";
		}
		/// <summary>
		/// Setting iCancel first makes btnStop_Click skip the save while the usual reset still
		/// runs.
		/// </summary>
		private void btnSelectionCancel_Click(object sender, System.EventArgs e)
		{
			iCancel = true;
			btnStop_Click(this, new System.EventArgs());
			pnlTimeLogclntSelection.Visible = false;
		}
		///<summary>
		///Method called when selection made from Client/Projects/Tasks Combo Boxes to store the 
		///ID's in assosiated text boxes.
		///</summary>
		///<remarks>
		///	1. Calculate new balance display variables
		///	2. Set our conveters text boxes
		///</remarks>
		private void btnSelectionDone_Click(object sender, System.EventArgs e)
		{
			// Until the loader has filled the three lists there is nothing selected to use.
			if (cbxClients.SelectedValue == null || cbxProjects.SelectedValue == null || cbxTasks.SelectedValue == null)
				return;
			// Both balances use the same three IDs, parsed to int through the string form of
			// SelectedValue.
			double dblExpenseBalance = Global.Data.ListNonPaidExpenses(Convert.ToInt32(cbxClients.SelectedValue.ToString()), Convert.ToInt32(cbxProjects.SelectedValue.ToString()), Convert.ToInt32(cbxTasks.SelectedValue.ToString()));
			double dblMileageBalance = Global.Data.ListNonPaidMileage(Convert.ToInt32(cbxClients.SelectedValue.ToString()), Convert.ToInt32(cbxProjects.SelectedValue.ToString()), Convert.ToInt32(cbxTasks.SelectedValue.ToString()));
			
			// The format pads to 6 characters with two decimals and Trim drops the padding: 12.5
			// gives "12.50", so the label reads Expense: $12.50.
			lblExpenseTotal.Text = "Expense: $" + string.Format("{0, 6:f2}", dblExpenseBalance).Trim();
			lblMileageTotal.Text = "Mileage: $" + string.Format("{0, 6:f2}", dblMileageBalance).Trim();
			
			pnlTimeLogclntSelection.Visible = false;
			
			lblProjectinfo.Text = cbxClients.Text + ", " + cbxProjects.Text + ", " + cbxTasks.Text;
			
			txtbxClientID.Text = cbxClients.SelectedValue.ToString();
			txtbxProjectID.Text = cbxProjects.SelectedValue.ToString();
			txtbxTaskID.Text = cbxTasks.SelectedValue.ToString();
			
		}
		#endregion
		/// <summary>
		/// The Time Log, Expense, Mileage and Invoice buttons each open their form modally; the
		/// wait cursor only spans construction.
		/// </summary>
		private void btnTimeLog_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			this.btnTimeLog.Invalidate();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			var MyTimeLogView = new TimeLog();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			MyTimeLogView.ShowDialog();
		}
		private void btnExpense_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			Expenses frmExpenses = new Expenses();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			frmExpenses.ShowDialog();
		}
		private void btnMileage_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			Mileage frmMileage = new Mileage();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			frmMileage.ShowDialog();
		}
		private void btnInvoice_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			Invoice frmInvoice = new Invoice();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			frmInvoice.ShowDialog();
		}
		#endregion
		#region " Timer Event "
		/// <summary>
		/// Redraws the clock on every tick while a log runs.
		/// </summary>
		private void TimerChrono_Tick(object sender, System.EventArgs e)
		{
			AfficherChrono();
		}
		#endregion
		
		/// <summary>
		/// Any result other than OK from the Settings dialog closes the main form and ends the
		/// application.
		/// </summary>
		private void mnuToolsSettings_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			var MySettings = new frmSettings();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			if (MySettings.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				Close();
			}
		}
		
		#region " Purge "
		/// <summary>
		/// Shows the purge panel over the display; nothing is removed until a purge is confirmed.
		/// </summary>
		private void mnuToolsPurge_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			
			this.pnlPurge.BringToFront();
			this.pnlPurge.Visible = true;
		}
		private void btnPurgeCancel_Click(object sender, System.EventArgs e)
		{
			this.pnlPurge.Visible = false;
		}
		/// <summary>
		/// Passes 1 to PurgeData when Paid Items is checked and 0 for All Items, with the picker's
		/// date as the cut-off. Answering No leaves the panel open.
		/// </summary>
		private void btnPurge_Click(object sender, System.EventArgs e)
		{
			if (rbtnPaidItems.Checked == true)
			{
				if (MessageBox.Show("Your about to purge all Paid Items before " + ctlDPicker1.Value.ToShortDateString() + " do you which to continue?", "Confirm Purge", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					Global.Data.PurgeData(1, ctlDPicker1.Value);
					this.pnlPurge.Visible = false;
				}
			}
			else
			{
				if (MessageBox.Show("Your about to purge all Items before " + ctlDPicker1.Value.ToShortDateString() + " do you which to continue?", "Confirm Purge", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					Global.Data.PurgeData(0, ctlDPicker1.Value);
					this.pnlPurge.Visible = false;
				}
			}
		}
		#endregion
		#endregion
	}
}
