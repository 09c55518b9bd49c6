/*
 * Shows logged time, expense and mileage entries in a multi-select list and turns the selected
 * rows into HTML invoice files. The list is filled on a worker thread by ExpenseUI, using a
 * filter, sort column and sort order that the View menu handlers save to settings and keep in the
 * m_ fields. On Save Invoice, btnSaveToFile_Click walks the selected rows, gives each client's
 * file a number from the NextInvoiceNumber setting, and writes that file's header at once. It
 * collects the remaining rows into in-memory DataTables, one per entry type plus one listing each
 * file per section. It then calls the Create* writers in a fixed order. Each writer reopens every
 * target file in append mode, so the order of the calls is the order of the HTML.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Reflection;
using System.Drawing;
using Resco.Controls.AdvancedList;
using Ixsaza.Controls.RegImgBtn;



namespace mTimeLog
{
	/// <summary>
	/// Lists logged entries and writes one HTML invoice per client under
	/// InvoiceLocation\InvoiceFolder\ClientName, each file holding the entries selected for that
	/// client.
	/// </summary>
	public class Invoice : System.Windows.Forms.Form
	{
		#region declarations
		/// <summary>
		/// Attached as the form's Menu at the end of InitializeComponent; it carries the View and
		/// Tools menus.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
        /// <summary>
        /// Its click runs the whole invoice build in btnSaveToFile_Click.
        /// </summary>
        private RegImgBtn btnSaveToFile;
        /// <summary>
        /// Closes the form through btnDone_Click.
        /// </summary>
        private RegImgBtn btnDone;
        /// <summary>
        /// Supplies the 16×16 icons that the list's image cells pick by the EntryType, FollowupFlag
        /// and BillingStatus column values.
        /// </summary>
        private System.Windows.Forms.ImageList imglstInvoice;
        /// <summary>
        /// Both the display and the data source for invoicing: btnSaveToFile_Click reads
        /// SelectedRows and ActiveRowIndex from it. LoadAdvlData hands it to ExpenseUI to be
        /// filled.
        /// </summary>
        private AdvancedList advlInvoice;
        
        /// <summary>
        /// Holds one embedded resource image at a time during OnPaint, and each is disposed right
        /// after it is drawn.
        /// </summary>
        private System.Drawing.Image backgroundImage;
        /// <summary>
        /// Holds only the latest loader thread; each reload replaces the reference.
        /// </summary>
        private Thread trd;
        /// <summary>
        /// Parent of the Filter and Sort submenus, which are the only way to change the saved list
        /// settings from this form.
        /// </summary>
        private MenuItem mnuView;
        private MenuItem mnuViewFilter;
        private MenuItem mnuViewSort;
        private MenuItem mnuViewFilterShowAll;
        private MenuItem mnuViewFilterShowTime;
        private MenuItem mnuViewFilterShowExpenses;
        private MenuItem mnuViewFilterShowMileage;
        private MenuItem mnuViewSortClients;
        private MenuItem mnuViewSortProjects;
        private MenuItem mnuViewSortTasks;
        private MenuItem mnuViewSortDate;
        private MenuItem mnuSep1;
        /// <summary>
        /// Its check mark is the only visible sign of m_sortOrder. mnuViewSortAsc_Click and
        /// SetFilterMenu both write it.
        /// </summary>
        private MenuItem mnuViewSortAsc;
        /// <summary>
        /// Parity used by advlInvoice_ValidateData to alternate row templates; reset to 0 on each
        /// reload.
        /// </summary>
        private int curindex; 
        /// <summary>
        /// Holds only the About item.
        /// </summary>
        private MenuItem mnuTools;
        private MenuItem mnuToolsAbout;

        /// <summary>
        /// Read from the settings when the form is built. Invoice_Load then applies them to the
        /// menus and the first list load.
        /// </summary>
        private string m_filter = Global.Settings.GetString(SettingKeys.LastInvoiceFilter);
        /// <summary>
        /// Compared against Global.SortOrder.Asc in LoadAdvlData and against Global.SortOrder.Desc
        /// in SetFilterMenu.
        /// </summary>
        private int m_sortOrder = Global.Settings.GetInt(SettingKeys.LastInvoiceSortOrder);
        /// <summary>
        /// Turned into a column name by GetSortBy and into a check mark by SetFilterMenu. Both fall
        /// back to the client sort for values they don't recognise.
        /// </summary>
        private int m_sortBy = Global.Settings.GetInt(SettingKeys.LastInvoiceSort);
 
        #endregion

        #region constructor

        /// <summary>
        /// The three m_ field initializers above run before this constructor body, so the saved
        /// settings are already read when InitializeComponent builds the menus.
        /// </summary>
        public Invoice()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        #endregion

        #region control events

        /// <summary>
        /// Adds no cleanup of its own; the controls are released by the base Form through its
        /// Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws the whole frame into an off-screen bitmap and copies it to the screen in one
        /// DrawImage call.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Each paint builds the frame from scratch. Nothing drawn here is cached between
            // calls.
            Bitmap imgBitmap;
            Graphics g;
            SolidBrush blueBrush;
            SolidBrush whiteBrush;

            // The buffer is the size of the form's bounds, so a DrawImage at 0,0 covers the whole
            // client area.
            imgBitmap = new Bitmap(this.Bounds.Width, this.Bounds.Height);
            g = Graphics.FromImage(imgBitmap);
            blueBrush = new SolidBrush(Global.Const.Color_DarkBlue);
            whiteBrush = new SolidBrush(Global.Const.Color_White);
            // Created and disposed on every paint, like the brushes, so a paint leaves no GDI
            // objects behind.
            Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
            // Only portrait screens get the frame image, the background image at y 178 and the
            // title. Landscape and square screens get the plain blue fill.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
            {
                // Landscape branch: only the dark blue fill is drawn, and the list and buttons sit
                // on plain blue.
                g.FillRectangle(blueBrush, 0, 0, this.Width, this.Height);

            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
            {
                // Portrait branch: the fill is drawn first so that any area the two images don't
                // cover stays blue.
                g.FillRectangle(blueBrush, 0, 0, this.Width, this.Height);

                // Loaded from the assembly's embedded resources on every paint. If the resource
                // name doesn't match, the stream is null and the Bitmap constructor throws during
                // painting.
                backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
                // Drawn at 10,10 so a 10-pixel blue margin shows at the top and left.
                g.DrawImage(backgroundImage, 10, 10);
                backgroundImage.Dispose();

                // The second image reuses the same field after the first one has been disposed.
                backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
                // Placed at y 178, below where the frame image starts.
                g.DrawImage(backgroundImage, 0, 178);
                backgroundImage.Dispose();

                // Drawn after both images so the title sits on top of the frame image. It is drawn
                // in the dark blue brush at 20,11.
                g.DrawString("Invoice", titleFont, blueBrush, 20, 11);
            }
            else
            {
                // Square screens (equal width and height) get the same plain fill as landscape.
                g.FillRectangle(blueBrush, 0, 0, this.Width, this.Height);

            }
            // Everything was drawn into imgBitmap first, so this is the only draw onto the real
            // screen surface.
            e.Graphics.DrawImage(imgBitmap, 0, 0);
            // The temporary Graphics and bitmap are released only after the copy, because the copy
            // reads from imgBitmap.
            g.Dispose();
            imgBitmap.Dispose();
            blueBrush.Dispose();
            whiteBrush.Dispose();
            titleFont.Dispose();
            // Called last so any Paint event handlers draw over the buffered frame rather than
            // under it.
            base.OnPaint(e);
        }

        /// <summary>
        /// Left empty so the default background erase does not run. OnPaint covers the whole form
        /// with its single bitmap.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// The menus are synced before loading, so the check marks match the filter used for the
        /// first load.
        /// </summary>
        private void Invoice_Load(object sender, System.EventArgs e)
        {
            // SetFilterMenu only reads the m_ fields already set by the initializers.
            SetFilterMenu();
            // Returns as soon as the loader thread starts, so the list may still be filling when
            // Load finishes.
            LoadAdvlData(m_filter);
        }
        #endregion

        #region code

        /// <summary>
        /// Appends, so it creates the file if it is missing. It leaves the outer table and its cell
        /// open; CreateInvoiceFooter closes them. The issue date and the due date (30 calendar days
        /// later) each read DateTime.Now.
        /// </summary>
        private void CreateInvoiceHeader(string filenameloc, int invoicenumber, string clientname)
        {
            // Each writer method opens its own StreamWriter and closes it before returning, so two
            // writers never hold the same file at once.
            StreamWriter sw;
            // The file name was just built from a fresh invoice number, so in the usual case this
            // call creates the file.
            sw = new StreamWriter(filenameloc, true);
            // The title and the Number cell both use the integer passed in, which is the number
            // the caller just took from settings.
            sw.WriteLine("<HTML><HEAD><TITLE>Invoice " + invoicenumber + "</TITLE></HEAD>");
            sw.WriteLine("<BODY LINK=\"#000000\" VLINK=\"#000000\" ALINK=\"#000000\" bgcolor=\"#FFFFFF\">");

            // The outer table and cell opened here wrap every section that later writers append to
            // the file.
            sw.WriteLine("<table Width=\"100%\" cellspacing=\"0\"><TR><TD>");
            sw.WriteLine("<TABLE width=\"100%\" cellspacing=\"0\">");
            sw.WriteLine("<TR>");
            sw.WriteLine("<TD align=\"right\"><B><FONT SIZE=\"+3\">Invoice</FONT></B>&nbsp;</TD>");
            sw.WriteLine("</TR>");
            sw.WriteLine("</TABLE>");
            sw.WriteLine("<TABLE width=\"100%\" bgcolor=\"#6C8AB0\" cellspacing=\"0\" border=\"0\">");
            sw.WriteLine("<TR>");
            // The company name and address are read from settings on each call, so every file in
            // one save shows the values current at that moment.
            sw.WriteLine("<TD>&nbsp;<B>" + Global.Settings.GetString(SettingKeys.CompanyName) + "</TD>");
            sw.WriteLine("<TD align=\"right\"><b>Number:</b>&nbsp;" + invoicenumber + "&nbsp;</TD>");
            sw.WriteLine("</TR>");
            sw.WriteLine("</TABLE>");
            sw.WriteLine("<TABLE width=\"100%\" bgcolor=\"#6C8AB0\" cellspacing=\"0\" border=\"0\">");
            sw.WriteLine("<TR>");
            sw.WriteLine("<TD>&nbsp;<B>" + Global.Settings.GetString(SettingKeys.CompanyAddress) + "</TD>");
            // Formatted as yyyy-MM-dd, the same pattern the caller uses in the file name.
            sw.WriteLine("<TD align=\"right\"><b>Date:</b>&nbsp;" + DateTime.Now.ToString("yyyy-MM-dd") + "&nbsp;</TD>");
            sw.WriteLine("</TR>");
            sw.WriteLine("</TABLE>");
            // Five empty rows inside a blue table form a thin colored band under the company
            // lines.
            sw.WriteLine("<table width=\"100%\" bgcolor=\"#6C8AB0\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
            sw.WriteLine("<tr>");
            sw.WriteLine("<td></td>");
            sw.WriteLine("</tr>");
            sw.WriteLine("<tr>");
            sw.WriteLine("<td></td>");
            sw.WriteLine("</tr>");
            sw.WriteLine("<tr>");
            sw.WriteLine("<td></td>");
            sw.WriteLine("</tr>");
            sw.WriteLine("<tr>");
            sw.WriteLine("<td></td>");
            sw.WriteLine("</tr>");
            sw.WriteLine("<tr>");
            sw.WriteLine("<td></td>");
            sw.WriteLine("</tr>");
            sw.WriteLine("</table>");

            // Two-column block: Bill To with the client name on the left, payment terms and due
            // date on the right.
            sw.WriteLine("<TABLE width=\"100%\" border=\"0\">");
            sw.WriteLine("<TR>");
            sw.WriteLine("<TD align=\"left\">");
            sw.WriteLine("<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\">");
            sw.WriteLine("<tr>");
            sw.WriteLine("<TD><B>Bill To:</B></TD>");
            // The client name is written as it appears in the list, not the folder-safe form from
            // ClientFolder.
            sw.WriteLine("<TD>&nbsp;" + clientname + "</TD>");
            sw.WriteLine("</tr>");
            sw.WriteLine("<tr>");
            sw.WriteLine("<TD></TD>");
            sw.WriteLine("<TD></TD>");
            sw.WriteLine("</tr>");
            sw.WriteLine("</table>");
            sw.WriteLine("</TD>");
            // The fixed Net 30 text goes with the AddDays(30) due date two rows below.
            sw.WriteLine("<TD valign=\"top\" align=\"right\"><B>Terms:</B>&nbsp;Net 30&nbsp;</TD>");
            sw.WriteLine("</TR>");
            sw.WriteLine("<TR>");
            sw.WriteLine("<TD valign=\"top\" align=\"left\">&nbsp;</TD>");
            sw.WriteLine("<TD valign=\"top\" align=\"right\"><B>Due Date:</B>&nbsp;" + DateTime.Now.AddDays(30).ToString("yyyy-MM-dd") + "&nbsp;</TD>");
            sw.WriteLine("</TR>");
            sw.WriteLine("</TABLE>");
            // Closing flushes the buffered text to disk before the next writer reopens the same
            // file for appending.
            sw.Close();
        }

        /// <summary>
        /// For each invoice file, Due is the taxed time total plus the expense and mileage totals,
        /// which carry no tax. Continuing the time example with 20 of expenses and 12.50 of mileage
        /// gives 169.3125 + 20 + 12.50 = 201.8125, shown as $201.81.
        /// </summary>
        private void CreateInvoiceTotalHeader(DataTable myfooterdt, DataTable mytimedt, DataTable myexpensedt, DataTable mymileagedt)
        {
            // The four sums are overwritten for each file, not added across files, so no reset is
            // needed between loop passes.
            double dblFinalTotal = 0;
            double dbltime = 0;
            double dblexpense = 0;
            double dblmileage = 0;
            // One pass per file that got a header, so a file still gets a totals table when it
            // holds only one kind of entry, with zeros for the others.
            for (int i = 0; i < myfooterdt.Rows.Count; i++)
            {
                // Each helper scans its whole table and keeps only rows whose FileNameLoc equals
                // this file's path.
                dblexpense = CreateInvoiceExpenseTotal(myexpensedt, myfooterdt.Rows[i]["FileNameLoc"].ToString());
                dblmileage = CreateInvoiceMileageTotal(mymileagedt, myfooterdt.Rows[i]["FileNameLoc"].ToString());
                // Recomputes the taxed time total with the same formula the time footer uses,
                // instead of reading it back from the file.
                dbltime = CreateInvoiceTimeTotal(mytimedt, myfooterdt.Rows[i]["FileNameLoc"].ToString());
                dblFinalTotal = dbltime + dblexpense + dblmileage;

                StreamWriter srtotal;
                // Appended right after the header block, so the totals appear above every detail
                // section.
                srtotal = new StreamWriter(myfooterdt.Rows[i]["FileNameLoc"].ToString(), true);
                
                // Horizontal rules above and below set the totals row apart from the header and
                // the sections.
                srtotal.WriteLine("<HR width=\"100%\" color=\"#6C8AB0\">");
                srtotal.WriteLine("<TABLE width=\"100%\" border=\"0\">");
                srtotal.WriteLine("<TR>");
                srtotal.WriteLine("<TD align=\"right\"><B><U>Time</U>:</B></TD>");
                // {0, 6:f2} right-aligns to at least six characters with two decimals. Trim
                // removes the padding: 5 becomes "  5.00" and then "5.00". 1234.5 becomes
                // "1234.50", which is longer than the width and gets no padding.
                srtotal.WriteLine("<TD align=\"left\">$" + string.Format("{0, 6:f2}", dbltime).Trim() + "</TD>");
                srtotal.WriteLine("<TD align=\"right\"><B><U>Expense</U>:</B></TD>");
                srtotal.WriteLine("<TD align=\"left\">$" + string.Format("{0, 6:f2}", dblexpense).Trim() + "</TD>");
                srtotal.WriteLine("<TD align=\"right\"><B><U>Mileage</U>:</B></TD>");
                srtotal.WriteLine("<TD align=\"left\">$" + string.Format("{0, 6:f2}", dblmileage).Trim() + "</TD>");
                srtotal.WriteLine("<TD align=\"right\"><B><u>Due</u>:</B></TD>");
                srtotal.WriteLine("<TD align=\"left\">$" + string.Format("{0, 6:f2}", dblFinalTotal).Trim() + "</TD>");
                srtotal.WriteLine("</TR>");
                srtotal.WriteLine("</TABLE>");
                srtotal.WriteLine("<HR width=\"100%\" color=\"#6C8AB0\">");
                srtotal.Close();
            }
        }

        /// <summary>
        /// Opens one Time table per file listed in the header table. The table stays open for
        /// CreateInvoiceTimeBlock to add rows and is closed by CreateInvoiceTimeFooterBlock.
        /// </summary>
        private void CreateInvoiceTimeHeaderBlock(DataTable mytimeheaderdt)
        {
            for (int i = 0; i < mytimeheaderdt.Rows.Count; i++)
            {
                StreamWriter stimeheader;
                stimeheader = new StreamWriter(mytimeheaderdt.Rows[i]["FileNameLoc"].ToString(), true);
                // The HTML comment marks the start of the section in the saved file; the footer
                // writes the matching end marker.
                stimeheader.WriteLine("<!-- Begin Time Log Detail Info Here-->");
                stimeheader.WriteLine("<TABLE width=\"100%\" BORDER=\"0\">");
                stimeheader.WriteLine("<TR>");
                stimeheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\" colspan=\"7\" align=\"left\">&nbsp;&nbsp;<u>Time</u></TH>");
                stimeheader.WriteLine("</TR>");
                stimeheader.WriteLine("<TR>");
                stimeheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Date</TH>");
                stimeheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Project</TH>");
                stimeheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Task</TH>");
                stimeheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Qty</TH>");
                stimeheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Rate</TH>");
                stimeheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Amount</TH>");
                stimeheader.WriteLine("</TR>");
                // Six column headings are written, in the same order as the detail cells that
                // CreateInvoiceTimeBlock writes.
                stimeheader.Close();
            }
        }

        /// <summary>
        /// Writes one table row per time entry, in selection order. Rows for different clients can
        /// alternate, but each row is routed to its own file by FileNameLoc.
        /// </summary>
        private void CreateInvoiceTimeBlock(DataTable mytimedt)
        {
            for (int i = 0; i < mytimedt.Rows.Count; i++)
            {
                StreamWriter stimedetail;
                // Every row reopens its file. A time row's file is always in the time header table
                // too, because both are filled in the same branch of btnSaveToFile_Click.
                stimedetail = new StreamWriter(mytimedt.Rows[i]["FileNameLoc"].ToString(), true);
                stimedetail.WriteLine("<TR>");
                // Date, Project and Task are copied as the list text, with no reformatting.
                stimedetail.WriteLine("<TD align=\"left\">" + mytimedt.Rows[i]["Date"].ToString() + "</TD>");
                stimedetail.WriteLine("<TD align=\"left\">" + mytimedt.Rows[i]["Project"].ToString() + "</TD>");
                stimedetail.WriteLine("<TD align=\"left\">" + mytimedt.Rows[i]["Task"].ToString() + "</TD>");
                // Qty is the time entry's EntryDetail text as it was shown in the list.
                stimedetail.WriteLine("<TD align=\"right\">" + mytimedt.Rows[i]["Qty"].ToString() + "</TD>");
                // A string argument again, so these cells show Rate and Amount as stored in the
                // table. Amount was already formatted when the row was built.
                stimedetail.WriteLine("<TD align=\"right\">$" + string.Format("{0, 6:f2}", mytimedt.Rows[i]["Rate"].ToString()).Trim() + "</TD>");
                stimedetail.WriteLine("<TD align=\"right\">$" + string.Format("{0, 6:f2}", mytimedt.Rows[i]["Amount"].ToString()).Trim() + "</TD>");
                stimedetail.WriteLine("</TR>");
                stimedetail.Close();
            }
        }

        /// <summary>
        /// Closes each time table and writes its Sub Total, Taxe 1, Taxe 2 and Total rows. Each
        /// matching row reassigns both taxes, so the rates of the last matching row in mytimedt
        /// apply to the whole subtotal. Taxe 2 is charged on subtotal plus Taxe 1. Example: amounts
        /// 100 and 50, last rates 0.05 and 0.075, gives subtotal 150, Taxe 1 7.50, Taxe 2 157.50 ×
        /// 0.075 = 11.8125, and total 169.3125, shown as $169.31.
        /// </summary>
        private void CreateInvoiceTimeFooterBlock(DataTable mytimefooterdt, DataTable mytimedt)
        {
            // These sums build up over the inner loop and are cleared at the end of each outer
            // pass, so every file starts from zero.
            double dblsubtotal = 0;
            double dbltaxe1= 0;
            double dbltotal1 = 0;
            double dbltaxe2 = 0;
            double dblfinaltotal = 0;

            for (int i = 0; i < mytimefooterdt.Rows.Count; i++)
            {
                // Full scan of the time table for every file, so the work grows with files × time
                // rows.
                for (int j = 0; j < mytimedt.Rows.Count;j++)
                {
                    if (mytimedt.Rows[j]["FileNameLoc"].ToString() == mytimefooterdt.Rows[i]["FileNameLoc"].ToString())
                    {
                        dblsubtotal = dblsubtotal + Convert.ToDouble(mytimedt.Rows[j]["Amount"].ToString());
                        // Recomputed from the running subtotal on every matching row rather than
                        // summed per row.
                        dbltaxe1 = dblsubtotal * Convert.ToDouble(mytimedt.Rows[j]["Taxe 1"].ToString());
                        // dbltotal1 exists so that Taxe 2 is charged on the subtotal already
                        // raised by Taxe 1.
                        dbltotal1 = dblsubtotal + dbltaxe1;
                        dbltaxe2 = dbltotal1 * Convert.ToDouble(mytimedt.Rows[j]["Taxe 2"].ToString());
                        dblfinaltotal = dblsubtotal + dbltaxe1 + dbltaxe2;
                    }
                }
                
                StreamWriter stimefooter;
                stimefooter = new StreamWriter(mytimefooterdt.Rows[i]["FileNameLoc"].ToString(), true);
                // Ends the time table left open by CreateInvoiceTimeHeaderBlock. The calls happen
                // in header, rows, footer order, so the rows sit inside it.
                stimefooter.WriteLine("</TABLE>");
                stimefooter.WriteLine("<!--End Time Log Detail Info Here-->");
                stimefooter.WriteLine("<HR width=\"100%\" color=\"#6C8AB0\">");
                stimefooter.WriteLine("<!--Begin Total Header Here-->");
                stimefooter.WriteLine("<TABLE width=\"100%\" border=\"0\">");
                stimefooter.WriteLine("<TR>");
                stimefooter.WriteLine("<TD width=\"80%\" align=\"right\">Sub Total:</TD>");
                // Every money cell here uses the pad-then-trim f2 pattern, so it shows exactly two
                // decimals with no leading spaces.
                stimefooter.WriteLine("<TD width=\"20%\" align=\"right\">$" + string.Format("{0, 6:f2}", dblsubtotal).Trim() + "</TD>");
                stimefooter.WriteLine("</TR>");
                stimefooter.WriteLine("<TR>");
                stimefooter.WriteLine("<TD width=\"80%\" align=\"right\">Taxe 1:</TD>");
                stimefooter.WriteLine("<TD width=\"20%\" align=\"right\">$" + string.Format("{0, 6:f2}", dbltaxe1).Trim() + "</TD>");
                stimefooter.WriteLine("</TR>");
                stimefooter.WriteLine("<TR>");
                stimefooter.WriteLine("<TD width=\"80%\" align=\"right\">Taxe 2:</TD>");
                stimefooter.WriteLine("<TD width=\"20%\" align=\"right\">$" + string.Format("{0, 6:f2}", dbltaxe2).Trim() + "</TD>");
                stimefooter.WriteLine("</TR>");
                stimefooter.WriteLine("<TR>");
                stimefooter.WriteLine("<TD width=\"80%\" align=\"right\"><B>Total:</B></TD>");
                // Written without bold on the amount, though the label cell is bold.
                stimefooter.WriteLine("<TD width=\"20%\" align=\"right\">$" + string.Format("{0, 6:f2}", dblfinaltotal).Trim() + "</TD>");
                stimefooter.WriteLine("</TR>");
                stimefooter.WriteLine("</TABLE>");
                stimefooter.WriteLine("<!--End Total Header Here-->");
                stimefooter.WriteLine("<br>");
                stimefooter.Close();

                // Reset before the next file so its sums start at zero instead of carrying this
                // file's amounts.
                dblsubtotal = 0;
                dbltaxe1 = 0;
                dbltotal1 = 0;
                dbltaxe2 = 0;
                dblfinaltotal = 0;
            }
        }

        /// <summary>
        /// Uses the same arithmetic as the time footer, so the Time figure in the totals header
        /// matches the time section Total. Returns 0 when no row belongs to filenameloc.
        /// </summary>
        private double CreateInvoiceTimeTotal(DataTable mytimedt, string filenameloc)
        {
            // Same accumulators and reset-free design as the footer's inner loop; since this
            // method runs once per file, fresh locals are enough.
            double dblsubtotal = 0;
            double dbltaxe1 = 0;
            double dbltotal1 = 0;
            double dbltaxe2 = 0;
            double dblfinaltotal = 0;

            for (int j = 0; j < mytimedt.Rows.Count; j++)
            {
                // The path match is an exact, case-sensitive string comparison, as it is in all
                // the FileNameLoc matching in this class.
                if ( filenameloc == mytimedt.Rows[j]["FileNameLoc"].ToString())
                {
                    dblsubtotal = dblsubtotal + Convert.ToDouble(mytimedt.Rows[j]["Amount"].ToString());
                    dbltaxe1 = dblsubtotal * Convert.ToDouble(mytimedt.Rows[j]["Taxe 1"].ToString());
                    dbltotal1 = dblsubtotal + dbltaxe1;
                    dbltaxe2 = dbltotal1 * Convert.ToDouble(mytimedt.Rows[j]["Taxe 2"].ToString());
                    dblfinaltotal = dblsubtotal + dbltaxe1 + dbltaxe2;
                }
            }
            // Returns 0 when no row matches, so the totals header shows $0.00 for time.
            return dblfinaltotal;
        }

        /// <summary>
        /// Same pattern as the time header: it opens one Expense table per file in the expense
        /// header table and leaves it open.
        /// </summary>
        private void CreateInvoiceExpenseHeaderBlock(DataTable myexpenseheaderdt)
        {
            for (int i = 0; i < myexpenseheaderdt.Rows.Count; i++)
            {
                StreamWriter sexpenseheader;
                sexpenseheader = new StreamWriter(myexpenseheaderdt.Rows[i]["FileNameLoc"].ToString(), true);
                sexpenseheader.WriteLine("<!-- Begin Expense Log Detail Info Here-->");
                sexpenseheader.WriteLine("<TABLE width=\"100%\" BORDER=\"0\">");
                sexpenseheader.WriteLine("<TR>");
                sexpenseheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\" colspan=\"7\" align=\"left\">&nbsp;&nbsp;<u>Expense</u></TH>");
                sexpenseheader.WriteLine("</TR>");
                sexpenseheader.WriteLine("<TR>");
                sexpenseheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Date</TH>");
                sexpenseheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Project</TH>");
                sexpenseheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Task</TH>");
                // Paid and Type replace the time section's Qty and Rate columns.
                sexpenseheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Paid</TH>");
                sexpenseheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Type</TH>");
                sexpenseheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Amount</TH>");
                sexpenseheader.WriteLine("</TR>");
                sexpenseheader.Close();
            }
        }

        /// <summary>
        /// Writes expense rows in selection order, each into the file named by its FileNameLoc.
        /// </summary>
        private void CreateInvoiceExpenseBlock (DataTable myexpensedt)
        {
            for (int i = 0; i < myexpensedt.Rows.Count; i++)
            {
                StreamWriter sexpenseDetail;
                sexpenseDetail = new StreamWriter(myexpensedt.Rows[i]["FileNameLoc"].ToString(), true);
                sexpenseDetail.WriteLine("<TR>");
                sexpenseDetail.WriteLine("<TD align=\"left\">" + myexpensedt.Rows[i]["Date"].ToString() + "</TD>");
                sexpenseDetail.WriteLine("<TD align=\"left\">" + myexpensedt.Rows[i]["Project"].ToString() + "</TD>");
                sexpenseDetail.WriteLine("<TD align=\"left\">" + myexpensedt.Rows[i]["Task"].ToString() + "</TD>");
                // The payment method and expense type names are copied from hidden list cells.
                sexpenseDetail.WriteLine("<TD align=\"right\">" + myexpensedt.Rows[i]["Paid"].ToString() + "</TD>");
                sexpenseDetail.WriteLine("<TD align=\"right\">" + myexpensedt.Rows[i]["Type"].ToString() + "</TD>");
                // Amount is written as raw EntryDetail text after a dollar sign, with no f2
                // formatting, so it may show a different number of decimals than the footer total.
                sexpenseDetail.WriteLine("<TD align=\"right\">$" + myexpensedt.Rows[i]["Amount"].ToString() + "</TD>");
                sexpenseDetail.WriteLine("</TR>");
                sexpenseDetail.Close();
            }
        }

        /// <summary>
        /// Writes the closing tag and one Total row for each file that has expense entries.
        /// </summary>
        private void CreateInvoiceExpenseFooterBlock(DataTable myexpensefooterdt, DataTable myexpensedt)
        {
            // Reassigned on each pass from CreateInvoiceExpenseTotal, so no reset is needed.
            double dblexpensetotal = 0;

            for (int i = 0; i < myexpensefooterdt.Rows.Count; i++)
            {
                // The value is the sum of Amount over the expense rows whose FileNameLoc is this
                // file.
                dblexpensetotal = CreateInvoiceExpenseTotal(myexpensedt, myexpensefooterdt.Rows[i]["FileNameLoc"].ToString());
                StreamWriter sexpensefooter;
                sexpensefooter = new StreamWriter(myexpensefooterdt.Rows[i]["FileNameLoc"].ToString(), true);
                // Closes the table opened by CreateInvoiceExpenseHeaderBlock for the same file.
                sexpensefooter.WriteLine("</TABLE>");
                sexpensefooter.WriteLine("<!--End Expense Log Detail Info Here-->");
                sexpensefooter.WriteLine("<HR width=\"100%\" color=\"#6C8AB0\">");
                sexpensefooter.WriteLine("<!--Begin Expense Log Total Header Here-->");
                sexpensefooter.WriteLine("<TABLE width=\"100%\" border=\"0\">");
                sexpensefooter.WriteLine("<TR>");
                sexpensefooter.WriteLine("<TD width=\"80%\" align=\"right\"><B>Total:</B></TD>");
                sexpensefooter.WriteLine("<TD width=\"20%\" align=\"right\">$" + string.Format("{0, 6:f2}", dblexpensetotal).Trim() + "</TD>");
                sexpensefooter.WriteLine("</TR>");
                sexpensefooter.WriteLine("</TABLE>");
                sexpensefooter.WriteLine("<!--End Expense Log Total Header Here-->");
                // The line break separates this section from the mileage section that may follow.
                sexpensefooter.WriteLine("<BR>");
                sexpensefooter.Close();
            }
        }

        /// <summary>
        /// Shared by the expense footer and the totals header, so both show the same expense figure
        /// for a file.
        /// </summary>
        private double CreateInvoiceExpenseTotal(DataTable myexpensedt, string filenameloc)
        {
            // Expenses carry no tax here; the total is a plain sum of amounts.
            double dblexpensetotal = 0;

            for (int i = 0; i < myexpensedt.Rows.Count; i++)
            {
                if (filenameloc == myexpensedt.Rows[i]["FileNameLoc"].ToString())
                {
                    // Trims before parsing. A value that is not a number throws a FormatException
                    // out of the whole save.
                    dblexpensetotal = dblexpensetotal + Convert.ToDouble(myexpensedt.Rows[i]["Amount"].ToString().Trim());
                }
            }
            // Returns 0 when the file has no expense rows, which is what the totals header shows
            // for that file.
            return dblexpensetotal;
        }

        /// <summary>
        /// Opens one Mileage table per file in the mileage header table.
        /// CreateInvoiceMileageFooterBlock closes it.
        /// </summary>
        private void CreateInvoiceMileageHeaderBlock(DataTable mymileageheaderdt)
        {
            for (int i = 0; i < mymileageheaderdt.Rows.Count; i++)
            {
                StreamWriter smileageheader;
                smileageheader = new StreamWriter(mymileageheaderdt.Rows[i]["FileNameLoc"].ToString(), true);
                smileageheader.WriteLine("<!-- Begin Mileage Log Detail Info Here-->");
                smileageheader.WriteLine("<TABLE width=\"100%\" BORDER=\"0\">");
                smileageheader.WriteLine("<TR>");
                smileageheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\" colspan=\"7\" align=\"left\">&nbsp;&nbsp;<u>Mileage</u></TH>");
                smileageheader.WriteLine("</TR>");
                smileageheader.WriteLine("<TR>");
                smileageheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Date</TH>");
                smileageheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Project</TH>");
                smileageheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Task</TH>");
                // Total here is the mileage entry's distance column, not a money total.
                smileageheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Total</TH>");
                smileageheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Rate</TH>");
                smileageheader.WriteLine("<TH BGCOLOR=\"#6C8AB0\">Amount</TH>");
                smileageheader.WriteLine("</TR>");
                smileageheader.Close();
            }
        }

        /// <summary>
        /// Writes mileage rows in selection order to each row's own file.
        /// </summary>
        private void CreateInvoiceMileageBlock(DataTable mymileagedt)
        {
            for (int i = 0; i < mymileagedt.Rows.Count; i++)
            {
                StreamWriter smileagedetail;
                smileagedetail = new StreamWriter(mymileagedt.Rows[i]["FileNameLoc"].ToString(), true);
                smileagedetail.WriteLine("<TR>");
                smileagedetail.WriteLine("<TD align=\"left\">" + mymileagedt.Rows[i]["Date"].ToString() + "</TD>");
                smileagedetail.WriteLine("<TD align=\"left\">" + mymileagedt.Rows[i]["Project"].ToString() + "</TD>");
                smileagedetail.WriteLine("<TD align=\"left\">" + mymileagedt.Rows[i]["Task"].ToString() + "</TD>");
                // The distance and rate are copied from hidden list cells as text.
                smileagedetail.WriteLine("<TD align=\"right\">" + mymileagedt.Rows[i]["Total"].ToString() + "</TD>");
                smileagedetail.WriteLine("<TD align=\"right\">$" + mymileagedt.Rows[i]["Rate"].ToString() + "</TD>");
                // Amount is the trimmed EntryDetail, written without f2 formatting.
                smileagedetail.WriteLine("<TD align=\"right\">$" + mymileagedt.Rows[i]["Amount"].ToString() + "</TD>");
                smileagedetail.WriteLine("</TR>");
                smileagedetail.Close();
            }
        }

        /// <summary>
        /// Writes the closing tag and Total row for each file that has mileage rows.
        /// </summary>
        private void CreateInvoiceMileageFooterBlock(DataTable mymileagefooterdt, DataTable mymileagedt)
        {
            double dblmileagetotal = 0;
            
            for (int i = 0; i < mymileagefooterdt.Rows.Count; i++)
            {
                // The same helper feeds the Mileage figure in the totals header, so the two always
                // agree.
                dblmileagetotal = CreateInvoiceMileageTotal(mymileagedt, mymileagefooterdt.Rows[i]["FileNameLoc"].ToString());
            
                StreamWriter smileagefooter;
                smileagefooter = new StreamWriter(mymileagefooterdt.Rows[i]["FileNameLoc"].ToString(), true);
                // Ends the table opened by the mileage header block.
                smileagefooter.WriteLine("</TABLE>");
                smileagefooter.WriteLine("<!--End Mileage Log Detail Info Here-->");
                smileagefooter.WriteLine("<HR width=\"100%\" color=\"#6C8AB0\">");
                smileagefooter.WriteLine("<!--Begin Mileage Log Total Header Here-->");
                smileagefooter.WriteLine("<TABLE width=\"100%\" border=\"0\">");
                smileagefooter.WriteLine("<TR>");
                smileagefooter.WriteLine("<TD width=\"80%\" align=\"right\"><B>Total:</B></TD>");
                smileagefooter.WriteLine("<TD width=\"20%\" align=\"right\">$" + string.Format("{0, 6:f2}", dblmileagetotal).Trim() + "</TD>");
                smileagefooter.WriteLine("</TR>");
                smileagefooter.WriteLine("</TABLE>");
                smileagefooter.WriteLine("<!--End Mileage Log Total Header Here-->");
                // No line break follows, unlike the time and expense footers; the closing tags
                // from CreateInvoiceFooter come next.
                smileagefooter.Close();
            }
        }

        /// <summary>
        /// An untaxed sum over one file's mileage rows, returning 0 when there are none.
        /// </summary>
        private double CreateInvoiceMileageTotal(DataTable mymileagedt, string filenameloc)
        {
            // A file's whole mileage total is one running double; the two-decimal formatting is
            // left to the callers.
            double dblmileagetotal = 0;

            for (int i = 0; i < mymileagedt.Rows.Count; i++)
            {
                if (filenameloc == mymileagedt.Rows[i]["FileNameLoc"].ToString())
                {
                    // Sums the Amount text of mileage rows, which is the trimmed EntryDetail.
                    // Parsing follows the current culture.
                    dblmileagetotal = dblmileagetotal + Convert.ToDouble(mymileagedt.Rows[i]["Amount"].ToString().Trim());
                }
            }
            return dblmileagetotal;
        }

        /// <summary>
        /// Closes the outer table cell and row, plus the body and html tags, left open by
        /// CreateInvoiceHeader. Runs once per file in the header table.
        /// </summary>
        private void CreateInvoiceFooter(DataTable myfooterDT)
        {
            // Iterates the same header table as CreateInvoiceTotalHeader, so each file opened by
            // CreateInvoiceHeader is closed exactly once.
            for (int i = 0; i < myfooterDT.Rows.Count; i++)
            {
                StreamWriter sw;
                sw = new StreamWriter(myfooterDT.Rows[i]["FileNameLoc"].ToString(), true);
                // Closes the outer cell, row and table opened at the top of CreateInvoiceHeader.
                sw.WriteLine("</TD></TR></table>");
                sw.WriteLine("</BODY>");
                sw.WriteLine("</HTML>");
                // After this close the file is complete. A later save in the same session uses new
                // invoice numbers and so new files.
                sw.Close();
            }
        }

        /// <summary>
        /// Handler for ExpenseUI's loading-complete event. With a false argument it clears the
        /// active row, which also disables Save until a row is tapped.
        /// </summary>
        private void OnIsLoadingMessage(bool donestr)
        {
            // A true argument leaves the active row as it is.
            if (donestr == false)
            {
                // -1 is the value btnSaveToFile_Click checks for to do nothing.
                advlInvoice.ActiveRowIndex = -1;
            }
        }

        /// <summary>
        /// Maps the persisted LastInvoiceSort value to a sort column: 1 project, 2 task, 3
        /// EntrySortDate. 0 and any unknown value fall back to ClientName.
        /// </summary>
        private string GetSortBy()
        {
            // The returned names are column names that ExpenseUI receives as SortBy.
            switch (m_sortBy)
            {
                case (int)Global.SortBy.Projects:
                    return "ProjectName";
                case (int)Global.SortBy.Tasks:
                    return "TaskName";
                case (int)Global.SortBy.Date:
                    // Date sorting uses EntrySortDate, not the EntryDate text shown in the list.
                    return "EntrySortDate";
                default:
                    return "ClientName";
            }
        }

        /// <summary>
        /// Syncs the check marks with the current fields. A filter value other than Expenses,
        /// TimeLogs or Mileage checks Show All, and a sort value other than 1–3 checks Clients,
        /// matching what GetSortBy loads.
        /// </summary>
        private void SetFilterMenu()
        {
            // The filter strings matched here are the same ones the filter handlers store:
            // "Expenses", "TimeLogs" and "Mileage". The stored "All" falls to the default branch.
            switch (m_filter)
            {
                case "Expenses":
                    mnuViewFilterShowAll.Checked = false;
                    mnuViewFilterShowExpenses.Checked = true;
                    mnuViewFilterShowMileage.Checked = false;
                    mnuViewFilterShowTime.Checked = false;
                    break;
                case "TimeLogs":
                    mnuViewFilterShowAll.Checked = false;
                    mnuViewFilterShowExpenses.Checked = false;
                    mnuViewFilterShowMileage.Checked = false;
                    mnuViewFilterShowTime.Checked = true;
                    break;
                case "Mileage":
                    mnuViewFilterShowAll.Checked = false;
                    mnuViewFilterShowExpenses.Checked = false;
                    mnuViewFilterShowMileage.Checked = true;
                    mnuViewFilterShowTime.Checked = false;
                    break;
                default:
                    mnuViewFilterShowAll.Checked = true;
                    mnuViewFilterShowExpenses.Checked = false;
                    mnuViewFilterShowMileage.Checked = false;
                    mnuViewFilterShowTime.Checked = false;
                    break;
            }

            // 1 means descending and clears Ascending; other values check it.
            switch (m_sortOrder)
            {
                // Every other value, including the ascending value 0, ends up with Ascending
                // checked.
                case (int)Global.SortOrder.Desc:
                    mnuViewSortAsc.Checked = false;
                    break;
                default:
                    mnuViewSortAsc.Checked = true;
                    break;
            }

            // Each case checks exactly one sort item and clears the other three, so one sort item
            // is always checked.
            switch (m_sortBy)
            {
                case (int)Global.SortBy.Projects:
                    mnuViewSortClients.Checked = false;
                    mnuViewSortProjects.Checked = true;
                    mnuViewSortTasks.Checked = false;
                    mnuViewSortDate.Checked = false;
                    break;
                case (int)Global.SortBy.Tasks:
                    mnuViewSortClients.Checked = false;
                    mnuViewSortProjects.Checked = false;
                    mnuViewSortTasks.Checked = true;
                    mnuViewSortDate.Checked = false;
                    break;
                case (int)Global.SortBy.Date:
                    mnuViewSortClients.Checked = false;
                    mnuViewSortProjects.Checked = false;
                    mnuViewSortTasks.Checked = false;
                    mnuViewSortDate.Checked = true;
                    break;
                default:
                    mnuViewSortClients.Checked = true;
                    mnuViewSortProjects.Checked = false;
                    mnuViewSortTasks.Checked = false;
                    mnuViewSortDate.Checked = false;
                    break;
            }
        }


		#endregion

        #region prepare form

        /// <summary>
        /// Fills the list on a worker thread through ExpenseUI.PopulateMyADVL. The wait cursor
        /// resets in finally right after the thread starts, not when loading ends.
        /// </summary>
        private void LoadAdvlData(string what)
        {
            // The cursor is shown only while the thread is being set up. The finally block resets
            // it before loading has finished.
            Cursor.Current = Cursors.WaitCursor;

            // Restarts the row alternation so the first loaded row gets template 0.
            curindex = 0;
            // Clears the old active row so a Save press during or after the reload can't act on a
            // stale row.
            advlInvoice.ActiveRowIndex = -1;
            // A new ExpenseUI is built for each load, so the event subscription below belongs to
            // this load's object only.
            ExpenseUI ui = new ExpenseUI();
            // WhatPanel and LoadWhat tell the loader which screen and which entry types to fetch;
            // LoadWhat takes m_filter as passed by the callers.
            ui.WhatPanel = "Invoice";
            ui.LoadWhat = what;
            // The loader fills this form's list directly through this reference.
            ui.myADVL = advlInvoice;
            // Read from m_sortBy at call time, so a handler must set m_sortBy before it calls this
            // method.
            ui.SortBy = GetSortBy();
            // 0 sorts ascending; any other value sorts descending.
            if (m_sortOrder == (int)Global.SortOrder.Asc)
            {
                // The loader receives the order as SQL-style text, "ASC" or "DESC".
                ui.SortOrder = "ASC";
            }
            else
            {
                ui.SortOrder = "DESC";
            }

            // OnIsLoadingMessage clears the active row whenever the loader reports false.
            ui.OnIsLoadingComplete +=new ExpenseUI.IsLoadingComplete(OnIsLoadingMessage);
            try
            {
                // The worker runs PopulateMyADVL on this ExpenseUI instance. The trd field keeps
                // only the newest thread.
                ThreadStart thrdParams = new ThreadStart(ui.PopulateMyADVL);
                trd = new Thread(thrdParams);
                // Any exception thrown inside PopulateMyADVL happens on the worker thread, so the
                // catch below doesn't see it.
                trd.Start();
                // Yields the rest of the time slice so the new loader thread can begin.
                Thread.Sleep(0);
            }
            catch (Exception e)
            {
                // Reached only when creating or starting the thread fails.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Runs whether or not the start succeeded, so the wait cursor never stays on after
                // this method.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The client's folder name: each character that a file name can't hold becomes "_", so
        /// the invoices stay in one folder inside the invoice folder.
        /// </summary>
        private static string ClientFolder(string clientname)
        {
            // Each of the nine listed characters becomes an underscore. For example, "A/B: Co"
            // becomes "A_B_ Co".
            foreach (char c in "\\/:*?\"<>|")
            {
                clientname = clientname.Replace(c, '_');
            }
            // Two client names that differ only in those characters map to the same folder and can
            // share an invoice file.
            return clientname;
        }

        /// <summary>
        /// Builds the invoice files from the selected rows in one synchronous pass on the UI
        /// thread.
        /// </summary>
        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            // Processes pending window messages before the long synchronous file work starts.
            Application.DoEvents();

            // Reset at the very end of the method, after the confirmation box is closed.
            Cursor.Current = Cursors.WaitCursor;
            // Runs only when a row is active. LoadAdvlData and OnIsLoadingMessage set
            // ActiveRowIndex to -1, so a press right after a reload does nothing until a row is
            // tapped.
            if (advlInvoice.ActiveRowIndex != -1)
            {

                // Files go to
                // InvoiceLocation\InvoiceFolder\ClientName\Invoice_<number>_<yyyy-MM-dd>.html,
                // with ClientName made a folder name by ClientFolder.
                string mydir = Global.Settings.GetString(SettingKeys.InvoiceLocation) + "\\" + Global.Settings.GetString(SettingKeys.InvoiceFolder);
                // Holds the invoice name for the current row. It may be a name reused from an
                // earlier row in this click.
                string myfilename = "";
                string mypath = "";
                // Carries over between rows. It is cleared only when the target file doesn't exist
                // yet, which is what triggers the header write below.
                bool bolcontinue = false;
                // bolcontinue2, 3 and 4 record whether the current path is already in the time,
                // expense or mileage header table.
                bool bolcontinue2 = false;
                bool bolcontinue3 = false;
                bool bolcontinue4 = false;
                // The result of the reuse search for the current row: true when an earlier invoice
                // name already exists in this client's folder.
                bool boltest = false;

                // Holds the most recently issued number. CreateInvoiceHeader prints it, and each
                // detail row stores it.
                int invoicenumber = 0;
                
                // Lists each invoice file name issued during this click, in issue order. The reuse
                // search walks it.
                DataTable curinvoicenums = new System.Data.DataTable();
                DataRow myrow;
                curinvoicenums.Columns.Add("InvoiceNums");

                // One row per file that got a header. It drives the totals header and the closing
                // tags.
                DataTable headerinvoiceHeaderDT = new System.Data.DataTable();
                headerinvoiceHeaderDT.Columns.Add("FileNameLoc");

                // One row per file that has time entries. It limits the time section header and
                // footer to those files.
                DataTable headertimedt = new System.Data.DataTable();
                headertimedt.Columns.Add("FileNameLoc");

                // Time detail rows, each with its Amount already computed and its target file in
                // FileNameLoc.
                DataTable timeinvoiceDT = new System.Data.DataTable();
                timeinvoiceDT.Columns.Add("Date");
                timeinvoiceDT.Columns.Add("Client");
                timeinvoiceDT.Columns.Add("InvoiceNum");
                timeinvoiceDT.Columns.Add("Project");
                timeinvoiceDT.Columns.Add("Task");
                timeinvoiceDT.Columns.Add("Qty");
                timeinvoiceDT.Columns.Add("Rate");
                timeinvoiceDT.Columns.Add("Amount");
                timeinvoiceDT.Columns.Add("Taxe 1");
                timeinvoiceDT.Columns.Add("Taxe 2");
                timeinvoiceDT.Columns.Add("EntryID");
                timeinvoiceDT.Columns.Add("FileNameLoc");

                // Files that have expense rows, one row each.
                DataTable headerexpensedt = new System.Data.DataTable();
                headerexpensedt.Columns.Add("FileNameLoc");

                // Expense detail rows, read by the expense block, footer and total.
                DataTable expenseinvoiceDT = new System.Data.DataTable();
                expenseinvoiceDT.Columns.Add("Date");
                expenseinvoiceDT.Columns.Add("Client");
                expenseinvoiceDT.Columns.Add("InvoiceNum");
                expenseinvoiceDT.Columns.Add("Project");
                expenseinvoiceDT.Columns.Add("Task");
                expenseinvoiceDT.Columns.Add("Paid");
                expenseinvoiceDT.Columns.Add("Type");
                expenseinvoiceDT.Columns.Add("Amount");
                expenseinvoiceDT.Columns.Add("EntryID");
                expenseinvoiceDT.Columns.Add("FileNameLoc");

                // Files that have mileage rows, one row each.
                DataTable headermileagedt = new System.Data.DataTable();
                headermileagedt.Columns.Add("FileNameLoc");

                // Mileage detail rows, each carrying its trimmed Amount and its target file.
                DataTable mileageinvoiceDT = new System.Data.DataTable();
                mileageinvoiceDT.Columns.Add("Date");
                mileageinvoiceDT.Columns.Add("Client");
                mileageinvoiceDT.Columns.Add("InvoiceNum");
                mileageinvoiceDT.Columns.Add("Project");
                mileageinvoiceDT.Columns.Add("Task");
                mileageinvoiceDT.Columns.Add("Total");
                mileageinvoiceDT.Columns.Add("Rate");
                mileageinvoiceDT.Columns.Add("Amount");
                mileageinvoiceDT.Columns.Add("EntryID");
                mileageinvoiceDT.Columns.Add("FileNameLoc");

                // Directory.CreateDirectory also creates any missing parent folders of the path.
                if (!Directory.Exists(mydir))
                {
                    // Creates InvoiceLocation\InvoiceFolder once per click when it is missing.
                    Directory.CreateDirectory(mydir);
                }

                // Rows are handled in the order the list reports them in SelectedRows. That order
                // sets both the number each client gets and the order of detail lines in its file.
                for (int i = 0; i < advlInvoice.SelectedRows.Length; i++)
                {
                    // Stops at the first null entry. Rows after it are not invoiced.
                    if (advlInvoice.SelectedRows[i] == null)
                    {
                        break;
                    }
                    // Each client gets its own subfolder, created on the first of its rows that
                    // needs it.
                    if (!Directory.Exists(mydir + "\\" + ClientFolder(advlInvoice.SelectedRows[i]["ClientName"].ToString())))
                    {
                        Directory.CreateDirectory(mydir + "\\" + ClientFolder(advlInvoice.SelectedRows[i]["ClientName"].ToString()));
                    }

                    // The first selected row always takes a new number. NextInvoiceNumber is
                    // advanced in the settings immediately, so the number stays used even if a
                    // later step throws.
                    if (i == 0)
                    {
                        // Get-then-set on the setting reserves the number. With NextInvoiceNumber
                        // 12, this row gets 12 and the setting becomes 13.
                        invoicenumber = Global.Settings.GetInt(SettingKeys.NextInvoiceNumber);
                        Global.Settings.SetValue(SettingKeys.NextInvoiceNumber, invoicenumber + 1);

                        // The name is Invoice_<number>_<today as yyyy-MM-dd>.html, for example
                        // Invoice_12_<today>.html.
                        myfilename = "Invoice_" + invoicenumber + "_";
                        myfilename = myfilename + DateTime.Now.ToString("yyyy-MM-dd") + ".html";

                        // Recorded so later rows for the same client can find this file again
                        // through the reuse search.
                        myrow = curinvoicenums.NewRow();
                        myrow[0] = myfilename;
                        curinvoicenums.Rows.Add(myrow);
                    }
                    else
                    {
                        // Reuses an invoice name from this run when that file already exists in
                        // the current client's folder, so each client gets one file. Example:
                        // NextInvoiceNumber 12 and rows for A, B, A. A gets Invoice_12, B gets
                        // Invoice_13, and the third row finds Invoice_12 in A's folder. The
                        // setting ends at 14. Setting k to Count ends the search on the first
                        // match.
                        for (int k = 0; curinvoicenums.Rows.Count > k; k++)
                        {
                            // The test is whether an invoice name issued in this click already
                            // exists as a file in this row's client folder. Only the folder of the
                            // client that received that name will contain it.
                            if (File.Exists(mydir + "\\" + ClientFolder(advlInvoice.SelectedRows[i]["ClientName"].ToString()) + "\\" + curinvoicenums.Rows[k]["InvoiceNums"].ToString()))
                            {
                                boltest = true;
                                myfilename = curinvoicenums.Rows[k]["InvoiceNums"].ToString();
                                // Setting k to Count ends the loop, so boltest stays true and
                                // myfilename keeps the matched name.
                                k = curinvoicenums.Rows.Count;
                            }
                            else
                            {
                                // Each miss overwrites boltest, so after a full scan with no match
                                // it is false.
                                boltest = false;
                            }
                        }
                        // No earlier file for this client, so a fresh number is reserved exactly
                        // as for the first row.
                        if (boltest == false)
                        {
                            invoicenumber = Global.Settings.GetInt(SettingKeys.NextInvoiceNumber);
                            Global.Settings.SetValue(SettingKeys.NextInvoiceNumber, invoicenumber + 1);

                            myfilename = "Invoice_" + invoicenumber + "_";
                            myfilename = myfilename + DateTime.Now.ToString("yyyy-MM-dd") + ".html";

                            // Added so later rows for this new client can find the file.
                            myrow = curinvoicenums.NewRow();
                            myrow[0] = myfilename;
                            curinvoicenums.Rows.Add(myrow);
                        }
                                                
                    }

                    // The file path depends on the client name as well as the invoice name. The
                    // same name can exist in several client folders without sharing invoice
                    // contents.
                    mypath = mydir + "\\" + ClientFolder(advlInvoice.SelectedRows[i]["ClientName"].ToString()) + "\\" + myfilename;

                    // Checks whether the target file exists before this row writes anything to it.
                    if (!File.Exists(mydir + "\\" + ClientFolder(advlInvoice.SelectedRows[i]["ClientName"].ToString()) + "\\" + myfilename))
                    {
                        // Only a missing file clears the flag. For an existing file the flag keeps
                        // its true value from the row that created it.
                        bolcontinue = false;
                    }

                    // The header is written only when the target file did not exist before this
                    // row. The header call creates the file, so later rows for the same client
                    // skip this block.
                    if (bolcontinue == false)
                    {
                        // Writing the header creates the file on disk, which is what lets the
                        // reuse search match later rows for this client.
                        CreateInvoiceHeader(mypath, invoicenumber, advlInvoice.SelectedRows[i]["ClientName"].ToString());
                        bolcontinue = true;

                        // Each new file gets exactly one row here, since the header is written
                        // once per file.
                        myrow = headerinvoiceHeaderDT.NewRow();
                        myrow[0] = mypath;
                        headerinvoiceHeaderDT.Rows.Add(myrow);
                    }

                    // Entry type "0" is time, "1" expense and "2" mileage. A row with any other
                    // type still causes the invoice header to be written, but it adds no line.
                    if (advlInvoice.SelectedRows[i]["EntryType"].ToString() == "0")
                    {
                        // headertimedt lists each file once, so each file gets a single time
                        // section header and footer however many time rows it has. Setting j to
                        // Count ends the scan on a match. The expense and mileage branches follow
                        // the same rule with their own tables.
                        for (int j = 0; j < headertimedt.Rows.Count; j++)
                        {
                            // Linear scan of the files that already have a time section.
                            if (mypath == headertimedt.Rows[j]["FileNameLoc"].ToString())
                            {
                                bolcontinue2 = true;
                                j = headertimedt.Rows.Count;
                            }
                            else
                            {
                                bolcontinue2 = false;
                            }
                        }
                        // First time row for this file: the path is recorded, so the file gets one
                        // time section header and footer.
                        if (bolcontinue2 == false)
                        {
                            myrow = headertimedt.NewRow();
                            myrow[0] = mypath;
                            headertimedt.Rows.Add(myrow);
                            bolcontinue2 = true;
                        }

                        // Column order matches the Columns.Add order above: Date, Client,
                        // InvoiceNum, Project, Task, Qty, Rate, Amount, Taxe 1, Taxe 2, EntryID,
                        // FileNameLoc.
                        myrow = timeinvoiceDT.NewRow();
                        myrow[0] = advlInvoice.SelectedRows[i]["EntryDate"].ToString();
                        myrow[1] = advlInvoice.SelectedRows[i]["ClientName"].ToString();
                        myrow[2] = invoicenumber;
                        myrow[3] = advlInvoice.SelectedRows[i]["ProjectName"].ToString();
                        myrow[4] = advlInvoice.SelectedRows[i]["TaskName"].ToString();
                        // For time entries EntryDetail holds the quantity. For expense and mileage
                        // it is stored as the Amount.
                        myrow[5] = advlInvoice.SelectedRows[i]["EntryDetail"].ToString();
                        // The argument is already a string, so the f2 part is not applied. The
                        // rate keeps the list's text, and Trim strips the width-6 padding.
                        myrow[6] = string.Format("{0, 6:f2}", advlInvoice.SelectedRows[i]["EntryTimeLogHourly"].ToString()).Trim();
                        // Quantity times hourly rate, formatted to two decimals. For example 2.5 ×
                        // 40 = 100 gives "100.00", and 2 × 2.5 = 5 gives "  5.00" trimmed to
                        // "5.00". Text that isn't a number throws out of the whole handler.
                        myrow[7] = string.Format("{0, 6:f2}", (Convert.ToDouble(advlInvoice.SelectedRows[i]["EntryDetail"].ToString()) * Convert.ToDouble(advlInvoice.SelectedRows[i]["EntryTimeLogHourly"].ToString()))).Trim();
                        // Tax rates are stored as text. They are parsed as multipliers later, so
                        // 0.05 means 5%.
                        myrow[8] = advlInvoice.SelectedRows[i]["EntryTimeLogTaxe1"].ToString();
                        myrow[9] = advlInvoice.SelectedRows[i]["EntryTimeLogTaxe2"].ToString();
                        // The entry ID and client name are kept with each detail row.
                        myrow[10] = advlInvoice.SelectedRows[i]["EntryID"].ToString();
                        myrow[11] = mypath;
                        timeinvoiceDT.Rows.Add(myrow);
                        
                    }
                    else if (advlInvoice.SelectedRows[i]["EntryType"].ToString() == "1")
                    {
                        // Same one-section-per-file check as the time branch, applied to the
                        // expense header table.
                        for (int j = 0; j < headerexpensedt.Rows.Count; j++)
                        {
                            if (mypath == headerexpensedt.Rows[j]["FileNameLoc"].ToString())
                            {
                                bolcontinue3 = true;
                                j = headerexpensedt.Rows.Count;
                            }
                            else
                            {
                                bolcontinue3 = false;
                            }
                        }

                        if (bolcontinue3 == false)
                        {
                            myrow = headerexpensedt.NewRow();
                            myrow[0] = mypath;
                            headerexpensedt.Rows.Add(myrow);
                            bolcontinue3 = true;
                        }

                        // Column order matches the expense table: Date, Client, InvoiceNum,
                        // Project, Task, Paid, Type, Amount, EntryID, FileNameLoc.
                        myrow = expenseinvoiceDT.NewRow();
                        myrow[0] = advlInvoice.SelectedRows[i]["EntryDate"].ToString();
                        myrow[1] = advlInvoice.SelectedRows[i]["ClientName"].ToString();
                        myrow[2] = invoicenumber;
                        myrow[3] = advlInvoice.SelectedRows[i]["ProjectName"].ToString();
                        myrow[4] = advlInvoice.SelectedRows[i]["TaskName"].ToString();
                        myrow[5] = advlInvoice.SelectedRows[i]["EntryExpensePaidMethod"].ToString();
                        myrow[6] = advlInvoice.SelectedRows[i]["EntryExpenseTypeName"].ToString();
                        // Stored untrimmed here. CreateInvoiceExpenseTotal trims it before
                        // parsing, and the detail row prints it as is.
                        myrow[7] = advlInvoice.SelectedRows[i]["EntryDetail"].ToString();
                        myrow[8] = advlInvoice.SelectedRows[i]["EntryID"].ToString();
                        myrow[9] = mypath;
                        expenseinvoiceDT.Rows.Add(myrow);

                    }
                    else if (advlInvoice.SelectedRows[i]["EntryType"].ToString() == "2")
                    {
                        // Same one-section-per-file check, applied to the mileage header table.
                        for (int j = 0; j < headermileagedt.Rows.Count; j++)
                        {
                            if (mypath == headermileagedt.Rows[j]["FileNameLoc"].ToString())
                            {
                                bolcontinue4 = true;
                                j = headermileagedt.Rows.Count;
                            }
                            else
                            {
                                bolcontinue4 = false;
                            }
                        }

                        if (bolcontinue4 == false)
                        {
                            myrow = headermileagedt.NewRow();
                            myrow[0] = mypath;
                            headermileagedt.Rows.Add(myrow);
                            bolcontinue4 = true;
                        }

                        // Column order matches the mileage table: Date, Client, InvoiceNum,
                        // Project, Task, Total, Rate, Amount, EntryID, FileNameLoc.
                        myrow = mileageinvoiceDT.NewRow();
                        myrow[0] = advlInvoice.SelectedRows[i]["EntryDate"].ToString();
                        myrow[1] = advlInvoice.SelectedRows[i]["ClientName"].ToString();
                        myrow[2] = invoicenumber;
                        myrow[3] = advlInvoice.SelectedRows[i]["ProjectName"].ToString();
                        myrow[4] = advlInvoice.SelectedRows[i]["TaskName"].ToString();
                        myrow[5] = advlInvoice.SelectedRows[i]["EntryMileageTotal"].ToString();
                        myrow[6] = advlInvoice.SelectedRows[i]["EntryMileageRate"].ToString();
                        // Trimmed when stored, so both the detail cell and the parsed total use
                        // the trimmed text.
                        myrow[7] = advlInvoice.SelectedRows[i]["EntryDetail"].ToString().Trim();
                        myrow[8] = advlInvoice.SelectedRows[i]["EntryID"].ToString();
                        myrow[9] = mypath;
                        mileageinvoiceDT.Rows.Add(myrow);

                    }
                }
                // The call order is the document order, because every block appends to the same
                // files: header, totals, time, expense, mileage, closing tags. The totals come
                // before any detail line, so they are computed from the DataTables and not from
                // the written output.
                CreateInvoiceTotalHeader(headerinvoiceHeaderDT, timeinvoiceDT, expenseinvoiceDT, mileageinvoiceDT);

                // The header block leaves each section table open and the footer block closes it.
                // Both take the same header table, so every opened table gets exactly one close.
                CreateInvoiceTimeHeaderBlock(headertimedt);
                // Detail rows have to come after the section header and before its footer, or they
                // would land outside the section table.
                CreateInvoiceTimeBlock(timeinvoiceDT);
                CreateInvoiceTimeFooterBlock(headertimedt, timeinvoiceDT);


                // A file with no expense rows is missing from headerexpensedt, so it gets no
                // expense section at all.
                CreateInvoiceExpenseHeaderBlock(headerexpensedt);
                CreateInvoiceExpenseBlock(expenseinvoiceDT);
                CreateInvoiceExpenseFooterBlock(headerexpensedt, expenseinvoiceDT);

                // The mileage section is written last, after time and expense, for every file that
                // has one.
                CreateInvoiceMileageHeaderBlock(headermileagedt);
                CreateInvoiceMileageBlock(mileageinvoiceDT);
                CreateInvoiceMileageFooterBlock(headermileagedt, mileageinvoiceDT);

                // Runs last, so the closing tags come after every section for each file.
                CreateInvoiceFooter(headerinvoiceHeaderDT);

                // Shown once per click, however many files were written.
                MessageBox.Show("The invoice(s) was created!", "Invoice Creation");
               
            }
            // Runs on both paths, including a press with no active row, where nothing was written.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closes the form without saving anything. The filter and sort are already stored in
        /// settings by the menu handlers.
        /// </summary>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Alternates templates 0 and 1 (InvoiceNonEvenRow and InvoiceEvenRow) as rows are
        /// validated. Template 2 is the selected-row template set in the designer.
        /// </summary>
        private void advlInvoice_ValidateData(object sender, Resco.Controls.AdvancedList.ValidateDataArgs e)
        {
            // Runs as each row is validated, so the color pattern follows validation order and
            // restarts from 0 only when LoadAdvlData resets curindex.
            if (curindex == 0)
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
        /// The cursor is reset before ShowDialog because the dialog blocks until closed.
        /// </summary>
        private void mnuToolsAbout_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            About frm = new About();
            Cursor.Current = Cursors.Default;
            frm.ShowDialog();
            // ShowDialog doesn't dispose the form when it closes, so it is disposed here.
            frm.Dispose();
        }

        /// <summary>
        /// Toggles between ascending (saved as 0) and descending (saved as 1), then reloads with
        /// the current filter.
        /// </summary>
        private void mnuViewSortAsc_Click(object sender, System.EventArgs e)
        {
            // Lets pending messages, such as the menu closing, run before the reload starts.
            Application.DoEvents();

            // The check mark itself is the toggle state. No SetFilterMenu call is needed because
            // only this item changes.
            if (mnuViewSortAsc.Checked == true)
            {
                mnuViewSortAsc.Checked = false;
                // Saved first so the setting matches the new state even if the reload fails.
                Global.Settings.SetValue(SettingKeys.LastInvoiceSortOrder, (int)Global.SortOrder.Desc);
                m_sortOrder = (int)Global.SortOrder.Desc;
            }
            else
            {
                mnuViewSortAsc.Checked = true;
                Global.Settings.SetValue(SettingKeys.LastInvoiceSortOrder, (int)Global.SortOrder.Asc);
                m_sortOrder = (int)Global.SortOrder.Asc;
            }
            // Reloads with the current filter so only the order changes.
            LoadAdvlData(m_filter);
        }

        /// <summary>
        /// Saves the choice first so the next Invoice form opens with it, then reloads and
        /// refreshes the check marks. The other sort and filter handlers follow the same order.
        /// </summary>
        private void mnuViewSortClients_Click(object sender, System.EventArgs e)
        {
            // The same save-then-reload order is used by every sort and filter handler below.
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastInvoiceSort, (int)Global.SortBy.Clients);
            // Set before LoadAdvlData because GetSortBy reads this field during the load.
            m_sortBy = (int)Global.SortBy.Clients;
            LoadAdvlData(m_filter);
            SetFilterMenu();
        }

        private void mnuViewSortProjects_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastInvoiceSort, (int)Global.SortBy.Projects);
            // Projects sorts by the ProjectName column.
            m_sortBy = (int)Global.SortBy.Projects;
            LoadAdvlData(m_filter);
            SetFilterMenu();
        }

        private void mnuViewSortTasks_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastInvoiceSort, (int)Global.SortBy.Tasks);
            // Tasks sorts by the TaskName column.
            m_sortBy = (int)Global.SortBy.Tasks;
            LoadAdvlData(m_filter);
            SetFilterMenu();
        }


        private void mnuViewSortDate_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            Global.Settings.SetValue(SettingKeys.LastInvoiceSort, (int)Global.SortBy.Date);
            // Date sorts by EntrySortDate.
            m_sortBy = (int)Global.SortBy.Date;
            LoadAdvlData(m_filter);
            SetFilterMenu();
        }


        private void mnuViewFilterShowAll_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // Stored as "All", which SetFilterMenu treats through its default branch. The same
            // text is passed to the loader as LoadWhat.
            Global.Settings.SetValue(SettingKeys.LastInvoiceFilter, "All");
            // Set before the load because LoadAdvlData receives this field as its argument.
            m_filter = "All";
            LoadAdvlData(m_filter);
            SetFilterMenu();
        }

        private void mnuViewFilterShowTime_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // "TimeLogs" is the value SetFilterMenu matches for the Times item.
            Global.Settings.SetValue(SettingKeys.LastInvoiceFilter, "TimeLogs");
            m_filter = "TimeLogs";
            LoadAdvlData(m_filter);
            SetFilterMenu();
        }

        private void mnuViewFilterShowExpenses_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // "Expenses" matches the Expenses case in SetFilterMenu.
            Global.Settings.SetValue(SettingKeys.LastInvoiceFilter, "Expenses");
            m_filter = "Expenses";
            LoadAdvlData(m_filter);
            SetFilterMenu();
        }

        private void mnuViewFilterShowMileage_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();
            // "Mileage" matches the Mileage case in SetFilterMenu, which checks the Mileages item.
            Global.Settings.SetValue(SettingKeys.LastInvoiceFilter, "Mileage");
            m_filter = "Mileage";
            LoadAdvlData(m_filter);
            SetFilterMenu();
        }


        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Invoice));
            this.advlInvoice = new Resco.Controls.AdvancedList.AdvancedList();
           
            this.btnSaveToFile = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
            this.btnDone = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
            Resco.Controls.AdvancedList.RowTemplate rowTemplate1 = new Resco.Controls.AdvancedList.RowTemplate();
            Resco.Controls.AdvancedList.ImageCell imageCell1 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.ImageCell imageCell2 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.ImageCell imageCell3 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.TextCell textCell1 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell2 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell3 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell4 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell5 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell6 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell7 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell8 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell9 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell10 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell11 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell12 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell13 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.RowTemplate rowTemplate2 = new Resco.Controls.AdvancedList.RowTemplate();
            Resco.Controls.AdvancedList.ImageCell imageCell4 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.ImageCell imageCell5 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.ImageCell imageCell6 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.TextCell textCell16 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell17 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell18 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell19 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell20 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell21 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell22 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell23 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell24 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell25 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell26 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell27 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell28 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.RowTemplate rowTemplate3 = new Resco.Controls.AdvancedList.RowTemplate();
            Resco.Controls.AdvancedList.ImageCell imageCell7 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.ImageCell imageCell8 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.ImageCell imageCell9 = new Resco.Controls.AdvancedList.ImageCell();
            Resco.Controls.AdvancedList.TextCell textCell31 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell32 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell33 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell34 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell35 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell36 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell37 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell38 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell39 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell40 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell41 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell42 = new Resco.Controls.AdvancedList.TextCell();
            Resco.Controls.AdvancedList.TextCell textCell43 = new Resco.Controls.AdvancedList.TextCell();
            this.imglstInvoice = new System.Windows.Forms.ImageList();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuView = new System.Windows.Forms.MenuItem();
            this.mnuViewFilter = new System.Windows.Forms.MenuItem();
            this.mnuViewFilterShowAll = new System.Windows.Forms.MenuItem();
            this.mnuViewFilterShowTime = new System.Windows.Forms.MenuItem();
            this.mnuViewFilterShowExpenses = new System.Windows.Forms.MenuItem();
            this.mnuViewFilterShowMileage = new System.Windows.Forms.MenuItem();
            this.mnuViewSort = new System.Windows.Forms.MenuItem();
            this.mnuViewSortClients = new System.Windows.Forms.MenuItem();
            this.mnuViewSortProjects = new System.Windows.Forms.MenuItem();
            this.mnuViewSortTasks = new System.Windows.Forms.MenuItem();
            this.mnuViewSortDate = new System.Windows.Forms.MenuItem();
            this.mnuSep1 = new System.Windows.Forms.MenuItem();
            this.mnuViewSortAsc = new System.Windows.Forms.MenuItem();
            this.mnuTools = new System.Windows.Forms.MenuItem();
            this.mnuToolsAbout = new System.Windows.Forms.MenuItem();
            // 
            // advlInvoice
            // 
            this.advlInvoice.Parent = this;
            this.advlInvoice.BackColor = System.Drawing.Color.White;
            this.advlInvoice.SelectedTemplateIndex = 2;
            this.advlInvoice.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(138)))), ((int)(((byte)(176)))));
            this.advlInvoice.Bounds = new System.Drawing.Rectangle(20, 32, 202, 180);
            this.advlInvoice.MultiSelect = true;
            this.advlInvoice.SelectedTemplateIndex = 2;
            this.advlInvoice.SelectionMode = Resco.Controls.AdvancedList.SelectionMode.MultiExtended;
            rowTemplate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(138)))), ((int)(((byte)(176)))));
            imageCell1.AutoHeight = false;
            imageCell1.AutoTransparent = true;
            imageCell1.Bounds = new System.Drawing.Rectangle(2, 2, 16, 16);
            imageCell1.CellSource.ColumnName = "EntryType";
            imageCell1.ImageList = this.imglstInvoice;
            imageCell1.Name = "EntryType";
            imageCell2.AutoHeight = false;
            imageCell2.AutoTransparent = true;
            imageCell2.Bounds = new System.Drawing.Rectangle(2, 18, 16, 16);
            imageCell2.CellSource.ColumnName = "FollowupFlag";
            imageCell2.ImageList = this.imglstInvoice;
            imageCell2.Name = "FollowupFlag";
            imageCell3.AutoHeight = false;
            imageCell3.AutoTransparent = true;
            imageCell3.Bounds = new System.Drawing.Rectangle(0, 32, 16, 16);
            imageCell3.CellSource.ColumnName = "BillingStatus";
            imageCell3.ImageList = this.imglstInvoice;
            imageCell3.Name = "BillingStatus";
            textCell1.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            textCell1.AutoHeight = false;
            textCell1.Bounds = new System.Drawing.Rectangle(21, 2, 68, 16);
            textCell1.CellSource.ColumnName = "EntryDate";
            textCell1.Name = "EntryDate";
            textCell2.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            textCell2.AutoHeight = false;
            textCell2.Bounds = new System.Drawing.Rectangle(88, 2, -1, 16);
            textCell2.CellSource.ColumnName = "EntryDetail";
            textCell2.Name = "EntryDetail";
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
            textCell6.CellSource.ColumnName = "EntryID";
            textCell6.Name = "EntryID";
            textCell7.AutoHeight = false;
            textCell7.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell7.CellSource.ColumnName = "EntryMileageTotal";
            textCell7.Name = "EntryMileageTotal";
            textCell8.AutoHeight = false;
            textCell8.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell8.CellSource.ColumnName = "EntryMileageRate";
            textCell8.Name = "EntryMileageRate";
            textCell9.AutoHeight = false;
            textCell9.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell9.CellSource.ColumnName = "EntryExpensePaidMethod";
            textCell9.Name = "EntryExpensePaidMethod";
            textCell10.AutoHeight = false;
            textCell10.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell10.CellSource.ColumnName = "EntryExpenseTypeName";
            textCell10.Name = "EntryExpenseTypeName";
            textCell11.AutoHeight = false;
            textCell11.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell11.CellSource.ColumnName = "EntryTimeLogHourly";
            textCell11.Name = "EntryTimeLogHourly";
            textCell12.AutoHeight = false;
            textCell12.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell12.CellSource.ColumnName = "EntryTimeLogTaxe1";
            textCell12.Name = "EntryTimeLogTaxe1";
            textCell13.AutoHeight = false;
            textCell13.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell13.CellSource.ColumnName = "EntryTimeLogTaxe2";
            textCell13.Name = "EntryTimeLogTaxe2";
            rowTemplate1.CellTemplates.Add(imageCell1);
            rowTemplate1.CellTemplates.Add(imageCell2);
            rowTemplate1.CellTemplates.Add(imageCell3);
            rowTemplate1.CellTemplates.Add(textCell1);
            rowTemplate1.CellTemplates.Add(textCell2);
            rowTemplate1.CellTemplates.Add(textCell3);
            rowTemplate1.CellTemplates.Add(textCell4);
            rowTemplate1.CellTemplates.Add(textCell5);
            rowTemplate1.CellTemplates.Add(textCell6);
            rowTemplate1.CellTemplates.Add(textCell7);
            rowTemplate1.CellTemplates.Add(textCell8);
            rowTemplate1.CellTemplates.Add(textCell9);
            rowTemplate1.CellTemplates.Add(textCell10);
            rowTemplate1.CellTemplates.Add(textCell11);
            rowTemplate1.CellTemplates.Add(textCell12);
            rowTemplate1.CellTemplates.Add(textCell13);
            rowTemplate1.ForeColor = System.Drawing.Color.White;
            rowTemplate1.Height = 48;
            rowTemplate1.Name = "InvoiceNonEvenRow";
            rowTemplate2.BackColor = System.Drawing.Color.White;
            imageCell4.AutoHeight = false;
            imageCell4.AutoTransparent = true;
            imageCell4.Bounds = new System.Drawing.Rectangle(2, 2, 16, 16);
            imageCell4.CellSource.ColumnName = "EntryType";
            imageCell4.ImageList = this.imglstInvoice;
            imageCell4.Name = "EntryType";
            imageCell5.AutoHeight = false;
            imageCell5.AutoTransparent = true;
            imageCell5.Bounds = new System.Drawing.Rectangle(2, 18, 16, 16);
            imageCell5.CellSource.ColumnName = "FollowupFlag";
            imageCell5.ImageList = this.imglstInvoice;
            imageCell5.Name = "FollowupFlag";
            imageCell6.AutoHeight = false;
            imageCell6.AutoTransparent = true;
            imageCell6.Bounds = new System.Drawing.Rectangle(0, 32, 16, 16);
            imageCell6.CellSource.ColumnName = "BillingStatus";
            imageCell6.ImageList = this.imglstInvoice;
            imageCell6.Name = "BillingStatus";
            textCell16.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            textCell16.AutoHeight = false;
            textCell16.Bounds = new System.Drawing.Rectangle(21, 2, 68, 16);
            textCell16.CellSource.ColumnName = "EntryDate";
            textCell16.Name = "EntryDate";
            textCell17.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            textCell17.AutoHeight = false;
            textCell17.Bounds = new System.Drawing.Rectangle(88, 2, -1, 16);
            textCell17.CellSource.ColumnName = "EntryDetail";
            textCell17.Name = "EntryDetail";
            textCell18.AutoHeight = false;
            textCell18.Bounds = new System.Drawing.Rectangle(21, 17, 90, 16);
            textCell18.CellSource.ColumnName = "ClientName";
            textCell18.Name = "ClientName";
            textCell19.AutoHeight = true;
            textCell19.Bounds = new System.Drawing.Rectangle(110, 17, 90, 16);
            textCell19.CellSource.ColumnName = "ProjectName";
            textCell19.Name = "ProjectName";
            textCell20.AutoHeight = true;
            textCell20.Bounds = new System.Drawing.Rectangle(21, 32, 90, 16);
            textCell20.CellSource.ColumnName = "TaskName";
            textCell20.Name = "TaskName";
            textCell21.AutoHeight = false;
            textCell21.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell21.CellSource.ColumnName = "EntryID";
            textCell21.Name = "EntryID";
            textCell22.AutoHeight = false;
            textCell22.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell22.CellSource.ColumnName = "EntryMileageTotal";
            textCell22.Name = "EntryMileageTotal";
            textCell23.AutoHeight = false;
            textCell23.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell23.CellSource.ColumnName = "EntryMileageRate";
            textCell23.Name = "EntryMileageRate";
            textCell24.AutoHeight = false;
            textCell24.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell24.CellSource.ColumnName = "EntryExpensePaidMethod";
            textCell24.Name = "EntryExpensePaidMethod";
            textCell25.AutoHeight = false;
            textCell25.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell25.CellSource.ColumnName = "EntryExpenseTypeName";
            textCell25.Name = "EntryExpenseTypeName";
            textCell26.AutoHeight = false;
            textCell26.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell26.CellSource.ColumnName = "EntryTimeLogHourly";
            textCell26.Name = "EntryTimeLogHourly";
            textCell27.AutoHeight = false;
            textCell27.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell27.CellSource.ColumnName = "EntryTimeLogTaxe1";
            textCell27.Name = "EntryTimeLogTaxe1";
            textCell28.AutoHeight = false;
            textCell28.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell28.CellSource.ColumnName = "EntryTimeLogTaxe2";
            textCell28.Name = "EntryTimeLogTaxe2";
            rowTemplate2.CellTemplates.Add(imageCell4);
            rowTemplate2.CellTemplates.Add(imageCell5);
            rowTemplate2.CellTemplates.Add(imageCell6);
            rowTemplate2.CellTemplates.Add(textCell16);
            rowTemplate2.CellTemplates.Add(textCell17);
            rowTemplate2.CellTemplates.Add(textCell18);
            rowTemplate2.CellTemplates.Add(textCell19);
            rowTemplate2.CellTemplates.Add(textCell20);
            rowTemplate2.CellTemplates.Add(textCell21);
            rowTemplate2.CellTemplates.Add(textCell22);
            rowTemplate2.CellTemplates.Add(textCell23);
            rowTemplate2.CellTemplates.Add(textCell24);
            rowTemplate2.CellTemplates.Add(textCell25);
            rowTemplate2.CellTemplates.Add(textCell26);
            rowTemplate2.CellTemplates.Add(textCell27);
            rowTemplate2.CellTemplates.Add(textCell28);
            rowTemplate2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(138)))), ((int)(((byte)(176)))));
            rowTemplate2.Height = 48;
            rowTemplate2.Name = "InvoiceEvenRow";
            rowTemplate3.BackColor = System.Drawing.Color.RoyalBlue;
            imageCell7.AutoHeight = false;
            imageCell7.AutoTransparent = true;
            imageCell7.Bounds = new System.Drawing.Rectangle(2, 2, 16, 16);
            imageCell7.CellSource.ColumnName = "EntryType";
            imageCell7.ImageList = this.imglstInvoice;
            imageCell7.Name = "EntryType";
            imageCell8.AutoHeight = false;
            imageCell8.AutoTransparent = true;
            imageCell8.Bounds = new System.Drawing.Rectangle(2, 18, 16, 16);
            imageCell8.CellSource.ColumnName = "FollowupFlag";
            imageCell8.ImageList = this.imglstInvoice;
            imageCell8.Name = "FollowupFlag";
            imageCell9.AutoHeight = false;
            imageCell9.AutoTransparent = true;
            imageCell9.Bounds = new System.Drawing.Rectangle(0, 32, 16, 16);
            imageCell9.CellSource.ColumnName = "BillingStatus";
            imageCell9.ImageList = this.imglstInvoice;
            imageCell9.Name = "BillingStatus";
            textCell31.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            textCell31.AutoHeight = false;
            textCell31.Bounds = new System.Drawing.Rectangle(21, 2, 68, 16);
            textCell31.CellSource.ColumnName = "EntryDate";
            textCell31.Name = "EntryDate";
            textCell32.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            textCell32.AutoHeight = false;
            textCell32.Bounds = new System.Drawing.Rectangle(88, 2, -1, 16);
            textCell32.CellSource.ColumnName = "EntryDetail";
            textCell32.Name = "EntryDetail";
            textCell33.AutoHeight = false;
            textCell33.Bounds = new System.Drawing.Rectangle(21, 17, 90, 16);
            textCell33.CellSource.ColumnName = "ClientName";
            textCell33.Name = "ClientName";
            textCell34.AutoHeight = true;
            textCell34.Bounds = new System.Drawing.Rectangle(110, 17, 90, 16);
            textCell34.CellSource.ColumnName = "ProjectName";
            textCell34.Name = "ProjectName";
            textCell35.AutoHeight = true;
            textCell35.Bounds = new System.Drawing.Rectangle(21, 32, 90, 16);
            textCell35.CellSource.ColumnName = "TaskName";
            textCell35.Name = "TaskName";
            textCell36.AutoHeight = false;
            textCell36.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell36.CellSource.ColumnName = "EntryID\t";
            textCell36.Name = "EntryID\t";
            textCell37.AutoHeight = false;
            textCell37.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell37.CellSource.ColumnName = "EntryMileageTotal";
            textCell37.Name = "EntryMileageTotal";
            textCell38.AutoHeight = false;
            textCell38.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell38.CellSource.ColumnName = "EntryMileageRate";
            textCell38.Name = "EntryMileageRate";
            textCell39.AutoHeight = false;
            textCell39.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell39.CellSource.ColumnName = "EntryExpensePaidMethod";
            textCell39.Name = "EntryExpensePaidMethod";
            textCell40.AutoHeight = false;
            textCell40.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell40.CellSource.ColumnName = "EntryExpenseTypeName";
            textCell40.Name = "EntryExpenseTypeName";
            textCell41.AutoHeight = false;
            textCell41.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell41.CellSource.ColumnName = "EntryTimeLogHourly";
            textCell41.Name = "EntryTimeLogHourly";
            textCell42.AutoHeight = false;
            textCell42.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell42.CellSource.ColumnName = "EntryTimeLogTaxe1";
            textCell42.Name = "EntryTimeLogTaxe1";
            textCell43.AutoHeight = false;
            textCell43.Bounds = new System.Drawing.Rectangle(0, 0, 0, 1);
            textCell43.CellSource.ColumnName = "EntryTimeLogTaxe2";
            textCell43.Name = "EntryTimeLogTaxe2";
            rowTemplate3.CellTemplates.Add(imageCell7);
            rowTemplate3.CellTemplates.Add(imageCell8);
            rowTemplate3.CellTemplates.Add(imageCell9);
            rowTemplate3.CellTemplates.Add(textCell31);
            rowTemplate3.CellTemplates.Add(textCell32);
            rowTemplate3.CellTemplates.Add(textCell33);
            rowTemplate3.CellTemplates.Add(textCell34);
            rowTemplate3.CellTemplates.Add(textCell35);
            rowTemplate3.CellTemplates.Add(textCell36);
            rowTemplate3.CellTemplates.Add(textCell37);
            rowTemplate3.CellTemplates.Add(textCell38);
            rowTemplate3.CellTemplates.Add(textCell39);
            rowTemplate3.CellTemplates.Add(textCell40);
            rowTemplate3.CellTemplates.Add(textCell41);
            rowTemplate3.CellTemplates.Add(textCell42);
            rowTemplate3.CellTemplates.Add(textCell43);
            rowTemplate3.ForeColor = System.Drawing.Color.White;
            rowTemplate3.Height = 48;
            rowTemplate3.Name = "InvoiceActiveRow";
            this.advlInvoice.Templates.Add(rowTemplate1);
            this.advlInvoice.Templates.Add(rowTemplate2);
            this.advlInvoice.Templates.Add(rowTemplate3);
            this.advlInvoice.ValidateData += new Resco.Controls.AdvancedList.ValidateDataEventHandler(this.advlInvoice_ValidateData);
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Parent = this;
            this.btnSaveToFile.ActiveForeColor = System.Drawing.Color.White;
            this.btnSaveToFile.BackColor = System.Drawing.Color.White;
            this.btnSaveToFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSaveToFile.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))));
            this.btnSaveToFile.ForeColor = System.Drawing.Color.White;
            this.btnSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveToFile.Image")));
            this.btnSaveToFile.Bounds = new System.Drawing.Rectangle(19, 213, 100, 22);
            this.btnSaveToFile.Text = "Save Invoice";
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // btnDone
            // 
            this.btnDone.Parent = this;
            this.btnDone.ActiveForeColor = System.Drawing.Color.White;
            this.btnDone.BackColor = System.Drawing.Color.White;
            this.btnDone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnDone.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))));
            this.btnDone.ForeColor = System.Drawing.Color.White;
            this.btnDone.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
            this.btnDone.Bounds = new System.Drawing.Rectangle(123, 213, 100, 22);
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // imglstInvoice
            // 
            this.imglstInvoice.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imglstInvoice.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imglstInvoice.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imglstInvoice.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imglstInvoice.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imglstInvoice.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imglstInvoice.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imglstInvoice.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuView);
            this.mainMenu1.MenuItems.Add(this.mnuTools);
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
            this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterShowTime);
            this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterShowExpenses);
            this.mnuViewFilter.MenuItems.Add(this.mnuViewFilterShowMileage);
            this.mnuViewFilter.Text = "Filter";
            // 
            // mnuViewFilterShowAll
            // 
            this.mnuViewFilterShowAll.Checked = true;
            this.mnuViewFilterShowAll.Text = "Show All";
            this.mnuViewFilterShowAll.Click += new System.EventHandler(this.mnuViewFilterShowAll_Click);
            // 
            // mnuViewFilterShowTime
            // 
            this.mnuViewFilterShowTime.Text = "Times...";
            this.mnuViewFilterShowTime.Click += new System.EventHandler(this.mnuViewFilterShowTime_Click);
            // 
            // mnuViewFilterShowExpenses
            // 
            this.mnuViewFilterShowExpenses.Text = "Expenses...";
            this.mnuViewFilterShowExpenses.Click += new System.EventHandler(this.mnuViewFilterShowExpenses_Click);
            // 
            // mnuViewFilterShowMileage
            // 
            this.mnuViewFilterShowMileage.Text = "Mileages...";
            this.mnuViewFilterShowMileage.Click += new System.EventHandler(this.mnuViewFilterShowMileage_Click);
            // 
            // mnuViewSort
            // 
            this.mnuViewSort.MenuItems.Add(this.mnuViewSortClients);
            this.mnuViewSort.MenuItems.Add(this.mnuViewSortProjects);
            this.mnuViewSort.MenuItems.Add(this.mnuViewSortTasks);
            this.mnuViewSort.MenuItems.Add(this.mnuViewSortDate);
            this.mnuViewSort.MenuItems.Add(this.mnuSep1);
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
            // mnuSep1
            // 
            this.mnuSep1.Text = "-";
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
            // Invoice
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(47)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.advlInvoice);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnSaveToFile);
            this.Menu = this.mainMenu1;
            this.Text = "mTimeLog";
            this.Load += new System.EventHandler(this.Invoice_Load);
            this.ResumeLayout(false);
        }
        #endregion


        
    }
}
