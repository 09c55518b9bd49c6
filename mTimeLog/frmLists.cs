/*
 * Edits one of five lookup lists (clients, projects, tasks, rate profiles or expense types),
 * chosen by ShowPanel before the form loads. On load the controls built in InitializeComponent are
 * moved from pnlfrmList onto a new pnlList panel. Only the inputs for the chosen list are laid out
 * and shown, and a background thread runs a UserInterface object that fills adlList, plus the
 * combo for clients and projects. Selecting a row copies its hidden cells into the inputs. Save
 * adds when no row is active and updates the selected row otherwise, Delete removes it after a
 * prompt, and both refill the list the same way and clear the inputs. adlList_ValidateData
 * alternates row templates through curindex, and the input panel's state shifts the panel and
 * shows a scroll bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mTimeLog
{
    /// <summary>
    /// The caller must set ShowPanel before the form loads, because frmLists_Load reads mylistpanel
    /// once to choose the layout and data; a value matching none of the five
    /// UserInterface.ListPanel cases leaves the default layout and starts no fill.
    /// </summary>
    public class frmLists : System.Windows.Forms.Form
    {
        /// <summary>
        /// Hidden until the input panel is enabled; its value is applied as a negative Top offset
        /// to mynewpanel so fields behind the keyboard can be scrolled into view.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private Ixsaza.Controls.RegImgBtn.RegImgBtn btnSave;
        private Ixsaza.Controls.RegImgBtn.RegImgBtn btnDone;
        /// <summary>
        /// The soft input panel; toggling its Enabled state fires inputPanel1_EnabledChanged, which
        /// offsets the panel and shows or hides vScrollBar1.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        /// <summary>
        /// Holds fifteen row templates, three per list: an even row, an odd row and an active-row
        /// template. The list's SelectedTemplateIndex is set to the active one at load, and
        /// adlList_ValidateData assigns the other two to data rows.
        /// </summary>
        private Resco.Controls.AdvancedList.AdvancedList adlList;
        private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.TextBox txtbxName;
        /// <summary>
        /// For clients its SelectedValue is matched against a row's RateProfileID, and for projects
        /// against ClientID. The client and project branches hand it to UserInterface as myCBX, and
        /// Save maps the "&lt;UnFiled&gt;" item to 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxOptions;
        /// <summary>
        /// Container the controls are placed in by InitializeComponent; frmLists_Load moves every
        /// control onto mynewpanel and then removes this panel from the form.
        /// </summary>
        private System.Windows.Forms.Panel pnlfrmList;
        private System.Windows.Forms.TextBox txtbxHourlyRate;
        private System.Windows.Forms.TextBox txtbxOvertimeRate;
        private System.Windows.Forms.TextBox txtbxTaxe1;
        private System.Windows.Forms.TextBox txtbxTaxe2;
        private System.Windows.Forms.TextBox txtbxLunchBreak;
        private Ixsaza.Controls.RegImgBtn.RegImgBtn btnDelete;
        private System.Windows.Forms.TextBox txtbxAcctNo;
        private System.Windows.Forms.TextBox txtbxClientContact;
        private System.Windows.Forms.TextBox txtbxClientContactPhone;

        /// <summary>
        /// Selects which list the form edits; every handler compares it to the
        /// UserInterface.ListPanel values to pick its branch.
        /// </summary>
        private int mylistpanel;
        /// <summary>
        /// Read only by frmLists_Load when it builds the layout, so setting it after the form has
        /// loaded does not switch the list.
        /// </summary>
        public int ShowPanel
        {
            get { return mylistpanel; }
            set { mylistpanel = value; }
        }

        public bool isloadingdata = true;

        /// <summary>
        /// Toggles between 0 and 1 across calls to adlList_ValidateData and survives between fills,
        /// so Save and Delete reset it to 0 before refilling to make the first row use the even
        /// template again.
        /// </summary>
        private int curindex; //Used to determine template for row
        /// <summary>
        /// Created in frmLists_Load and null before it; vScrollBar1_ValueChanged and
        /// inputPanel1_EnabledChanged move it, so they depend on Load having run.
        /// </summary>
        private pnlList mynewpanel;
        /// <summary>
        /// Holds only the most recent fill thread; each Save or Delete replaces the reference
        /// without waiting for the previous thread.
        /// </summary>
        private System.Threading.Thread trd;

        /// <summary>
        /// All controls, templates and event wiring come from InitializeComponent; the layout for a
        /// particular list is applied later in frmLists_Load.
        /// </summary>
        public frmLists()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The input panel is released however the form closes, not only through Done.
            if (disposing)
                inputPanel1.Dispose();
            // Runs after the input panel is released so the base form still disposes its own
            // controls and components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form for the list in mylistpanel. Each branch sizes adlList, places
        /// txtbxName, sets visibility, chooses the active-row template index and then starts the
        /// background fill. The five branches differ only in those values and in whether the combo
        /// is passed along.
        /// </summary>
        private void frmLists_Load(object sender, System.EventArgs e)
        {
            //Make new panel for appropiate list
            mynewpanel = new pnlList();
            // Passes the list selector on to the new panel so it can act on the same list.
            mynewpanel.ShowPanel = mylistpanel;
            // Copies the 240 by 268 size set for pnlfrmList in InitializeComponent, placed at the
            // form's top-left corner.
            mynewpanel.Bounds = new Rectangle(0, 0, pnlfrmList.Width, pnlfrmList.Height);
            // pnlfrmList.Parent is the form itself, as set in InitializeComponent, so the new
            // panel becomes a direct child of the form.
            pnlfrmList.Parent.Controls.Add(mynewpanel); //add it to the form
            
            //Move all controls to the new panel
            mynewpanel.Controls.Add(adlList);
            // Adding a control to another Controls collection takes it out of its old parent, so
            // after these calls pnlfrmList is empty and can be removed without losing any input.
            mynewpanel.Controls.Add(txtbxName);
            mynewpanel.Controls.Add(txtbxAcctNo);
            mynewpanel.Controls.Add(txtbxClientContact);
            mynewpanel.Controls.Add(txtbxClientContactPhone);
            mynewpanel.Controls.Add(cbxOptions);
            mynewpanel.Controls.Add(txtbxHourlyRate);
            mynewpanel.Controls.Add(txtbxOvertimeRate);
            mynewpanel.Controls.Add(txtbxTaxe1);
            mynewpanel.Controls.Add(txtbxTaxe2);
            mynewpanel.Controls.Add(txtbxLunchBreak);
            mynewpanel.Controls.Add(btnSave);
            mynewpanel.Controls.Add(btnDelete);
            mynewpanel.Controls.Add(btnDone);
            //Controls now freed from pnlfrmList
            pnlfrmList.Parent.Controls.Remove(pnlfrmList);

            // Runs before any branch; the client and project branches then set SelectedIndex to 0,
            // which in the item list built by InitializeComponent is "<UnFiled>".
            cbxOptions.SelectedValue = 0;
            //Build appropiate list dependant on panel inputted/value
            if (mylistpanel == (int)UserInterface.ListPanel.Clients)
            {
                //List 1 Clients and associated data
                //Size of adlList
                adlList.Size = new Size(200, 70);
                //Position of input label/text and button
                txtbxName.Location = new Point(21, 118);
                // Client layout puts the name box at x 21 with width 100, ending at 121, so
                // txtbxAcctNo at x 122 with width 99 sits beside it on the same row.
                txtbxName.Size = new Size(100, 22);
                //Hide list specific controls
                txtbxHourlyRate.Visible = false;
                txtbxOvertimeRate.Visible = false;
                txtbxTaxe1.Visible = false;
                txtbxTaxe2.Visible = false;
                txtbxLunchBreak.Visible = false;
                //Show list specific controls
                txtbxClientContact.Visible = true;
                // Contact and phone share the row at y 153, at x 21 and x 122, each 99 wide, below
                // the name and account boxes.
                txtbxClientContactPhone.Visible = true;
                txtbxAcctNo.Visible = true;
                cbxOptions.Visible = true;
                // Starts the combo on its first item so a new client is saved with rate profile 0
                // unless another item is picked.
                cbxOptions.SelectedIndex = 0;
                //Select template row for adlList display
                adlList.SelectedTemplateIndex = 2;
                // A fresh UserInterface is configured by fields and then its PopulateMyfrmList
                // runs on another thread; the list, combo and completion event must all be set
                // before the thread starts.
                UserInterface clsMyUI = new UserInterface();
                clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Clients;
                clsMyUI.myADVL = adlList;
                clsMyUI.myCBX = cbxOptions;
                // UserInterface reports through this event with a bool, and OnIsLoadingMessage
                // uses it to attach or detach the row-select handler.
                clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                //Use delagate/thread to populate list in UserInterface
                Cursor.Current = Cursors.WaitCursor;
                // The try covers only creating and starting the thread; exceptions thrown later
                // inside PopulateMyfrmList run on the worker thread and are not caught here.
                try
                {
                    // Detaches adlList_RowSelect before filling. Removing a handler that is not
                    // attached does nothing, so this is harmless when it was already removed; the
                    // first call drops the subscription made in InitializeComponent.
                    adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                    System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                    trd = new System.Threading.Thread(trdstr);
                    trd.Start();
                    // Sleep(0) gives up the rest of the UI thread's time slice so the new fill
                    // thread can start running.
                    System.Threading.Thread.Sleep(0);
                }
                catch (Exception expData)
                {
                    // During load, failures are shown as a plain message box; Save and Delete
                    // route theirs through Global.HandleError instead.
                    MessageBox.Show(expData.Message);
                }
                finally
                {
                    // The wait cursor is restored as soon as the thread has started, not when the
                    // fill finishes.
                    Cursor.Current = Cursors.Default;
                }
            }
            else if (mylistpanel == (int)UserInterface.ListPanel.Projects)
            {
                //List 2 Projects data
                adlList.Size = new Size(200, 102);
                // Projects use a taller list (102 instead of 70), so the name box moves down to y
                // 152 and spans the full 200 width.
                txtbxName.Location = new Point(21, 152);
                txtbxName.Size = new Size(200, 22);
                txtbxAcctNo.Visible = false;
                txtbxClientContact.Visible = false;
                txtbxClientContactPhone.Visible = false;
                txtbxHourlyRate.Visible = false;
                txtbxOvertimeRate.Visible = false;
                txtbxTaxe1.Visible = false;
                txtbxTaxe2.Visible = false;
                txtbxLunchBreak.Visible = false;
                // Projects pick their client from the combo; adlList_RowSelect sets it from the
                // row's ClientID.
                cbxOptions.Visible = true;
                cbxOptions.SelectedIndex = 0;
                // Index 5 is pjctActiveRow, the third of the project trio.
                adlList.SelectedTemplateIndex = 5;
                UserInterface clsMyUI = new UserInterface();
                clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Projects;
                // Passing the combo lets UserInterface fill it along with the list for this panel.
                clsMyUI.myCBX = cbxOptions;
                clsMyUI.myADVL = adlList;
                clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                    System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                    trd = new System.Threading.Thread(trdstr);
                    trd.Start();
                    System.Threading.Thread.Sleep(0);
                }
                catch (Exception expData)
                {
                    MessageBox.Show(expData.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else if (mylistpanel == (int)UserInterface.ListPanel.Tasks)
            {
                //List 3 Tasks data
                adlList.Size = new Size(200, 102);
                txtbxName.Location = new Point(21, 152);
                txtbxName.Size = new Size(200, 22);
                txtbxAcctNo.Visible = false;
                txtbxClientContact.Visible = false;
                txtbxClientContactPhone.Visible = false;
                txtbxHourlyRate.Visible = false;
                txtbxOvertimeRate.Visible = false;
                txtbxTaxe1.Visible = false;
                txtbxTaxe2.Visible = false;
                txtbxLunchBreak.Visible = false;
                // Tasks have only a name, so every extra input and the combo are hidden and no
                // combo is handed to UserInterface.
                cbxOptions.Visible = false;
                // Index 14 is tskActiveRow, the last template added in InitializeComponent.
                adlList.SelectedTemplateIndex = 14;
                UserInterface clsMyUI = new UserInterface();
                clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Tasks;
                clsMyUI.myADVL = adlList;
                clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                    System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                    trd = new System.Threading.Thread(trdstr);
                    trd.Start();
                    System.Threading.Thread.Sleep(0);

                }
                catch (Exception expData)
                {
                    MessageBox.Show(expData.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else if (mylistpanel == (int)UserInterface.ListPanel.Rates)
            {
                //List 4 Rates and associated data
                adlList.Size = new Size(200, 70);
                txtbxName.Location = new Point(21, 118);
                // Rates keep the short 70-high list so the name box fits at y 118, above the rate
                // boxes that start at y 143.
                txtbxName.Size = new Size(200, 22);
                txtbxAcctNo.Visible = false;
                txtbxClientContact.Visible = false;
                txtbxClientContactPhone.Visible = false;
                // The five rate inputs sit in a grid: hourly and overtime at y 143, the two taxes
                // at y 167 (x 63 and 171), and the lunch break at x 96, y 190.
                txtbxHourlyRate.Visible = true;
                txtbxOvertimeRate.Visible = true;
                txtbxTaxe1.Visible = true;
                txtbxTaxe2.Visible = true;
                txtbxLunchBreak.Visible = true;
                // Rate profiles need no combo; Save reads only the text boxes for this list.
                cbxOptions.Visible = false;
                // Index 11 is ratepActiveRow, the third of the rate profile trio.
                adlList.SelectedTemplateIndex = 11;
                UserInterface clsMyUI = new UserInterface();
                clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Rates;
                clsMyUI.myADVL = adlList;
                clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                    System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                    trd = new System.Threading.Thread(trdstr);
                    trd.Start();
                    System.Threading.Thread.Sleep(0);

                }
                catch (Exception expData)
                {
                    MessageBox.Show(expData.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else if (mylistpanel == (int)UserInterface.ListPanel.ExpenseType)
            {
                // Expense types, like tasks, have only a name, so the tall list and full-width
                // name box are used with every other input hidden.
                adlList.Size = new Size(200, 102);
                txtbxName.Location = new Point(21, 152);
                txtbxName.Size = new Size(200, 22);
                txtbxAcctNo.Visible = false;
                txtbxClientContact.Visible = false;
                txtbxClientContactPhone.Visible = false;
                txtbxHourlyRate.Visible = false;
                txtbxOvertimeRate.Visible = false;
                txtbxTaxe1.Visible = false;
                txtbxTaxe2.Visible = false;
                txtbxLunchBreak.Visible = false;
                cbxOptions.Visible = false;
                // Index 8 is expTypeActiveRow; expense types occupy templates 6 to 8.
                adlList.SelectedTemplateIndex = 8;
                UserInterface clsMyUI = new UserInterface();
                clsMyUI.ShowPanel = (int)UserInterface.ListPanel.ExpenseType;
                clsMyUI.myADVL = adlList;
                clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                    System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                    trd = new System.Threading.Thread(trdstr);
                    trd.Start();
                    System.Threading.Thread.Sleep(0);
                }
                catch (Exception expData)
                {
                    MessageBox.Show(expData.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
           
        }
        /// <summary>
        /// A true report detaches adlList_RowSelect and a false one attaches it. Delegates keep
        /// duplicates, so two false reports with no true between them attach the handler twice and
        /// it then runs twice per selection.
        /// </summary>
        private void OnIsLoadingMessage(bool donestr)
        {
            //Will receive a boolean value when UserInterface has finished loading all data
            if (donestr==true)
                adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
            else 
                adlList.RowSelect += new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
        }
        /// <summary>
        /// Turning the input panel off first fires inputPanel1_EnabledChanged, which puts the panel
        /// back at 0,0 and hides the scroll bar before the form closes.
        /// </summary>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            //Close current form and form stack back to frmSettings
            cbxOptions.Visible = true;
            // Checked so Enabled is only written when it changes, which keeps EnabledChanged from
            // firing when the keyboard is already off.
            if (inputPanel1.Enabled == true)
            {
                inputPanel1.Enabled = false;
            }
            Close();

        }

        /// <summary>
        /// Validates the name, refuses row 0, then adds or updates the record for the current list.
        /// It then refills the list on a new thread and clears the inputs. ActiveRowIndex -1 means
        /// add and any other index above 0 means update the selected row, e.g. index 3 updates that
        /// row's ID, while index 0 shows an error.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            //Save new info or changes to current info for each tab and their lists
            curindex = 0;
            // Used only by the Rates branch: it stays false while the hourly rate is being parsed,
            // so the catch can tell a missing rate from any later failure.
            bool flginputerr = false;
            // An empty name stops the save for every list before anything is written; a name of
            // only spaces is not rejected here.
            if (txtbxName.Text == "")
            {
                MessageBox.Show("Please enter a name.", "Save Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtbxName.Focus();
                return;
            }
            // Index -1 passes this check and leads to an add in each branch, while index 0 falls
            // through to the error at the end.
            if (adlList.ActiveRowIndex !=  0)
            {
                if (mylistpanel == (int)UserInterface.ListPanel.Clients)
                {
                    if (adlList.ActiveRowIndex != -1)
                    {
                        // Lowercasing makes the "<UnFiled>" item match "<unfiled>", and that
                        // choice is saved as rate profile 0 rather than the combo's SelectedValue.
                        if ((cbxOptions.SelectedItem).ToString().ToLower() == "<unfiled>")
                        {
                            //Update Client entry
                            Global.Data.UpdateClient(Convert.ToInt32((adlList.SelectedRow["ClientID"]).ToString()), txtbxName.Text, 0, txtbxAcctNo.Text, "", txtbxClientContact.Text, txtbxClientContactPhone.Text);
                        }
                        else
                        {
                            //Update Client entry
                            Global.Data.UpdateClient(Convert.ToInt32((adlList.SelectedRow["ClientID"]).ToString()), txtbxName.Text, Convert.ToInt32(cbxOptions.SelectedValue.ToString()), txtbxAcctNo.Text, "", txtbxClientContact.Text, txtbxClientContactPhone.Text);
                        }
                    }
                    else
                    {
                        //Save Client Info Here
                        if ((cbxOptions.SelectedItem).ToString().ToLower() == "<unfiled>")
                        {
                            // Same argument order as UpdateClient without the ID: name, rate
                            // profile, account number, an empty address, contact and phone.
                            Global.Data.AddClient(txtbxName.Text, 0, txtbxAcctNo.Text, "", txtbxClientContact.Text, txtbxClientContactPhone.Text);
                        }
                        else
                        {
                            // SelectedValue is converted through its string form to an int, so it
                            // must hold a numeric ID.
                            Global.Data.AddClient(txtbxName.Text, Convert.ToInt32(cbxOptions.SelectedValue.ToString()), txtbxAcctNo.Text, "", txtbxClientContact.Text, txtbxClientContactPhone.Text);
                        }
                    }
                    
                    // Refills the client list after the write; the combo is handed over again so
                    // UserInterface can refresh it.
                    UserInterface clsMyUI = new UserInterface();
                    clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Clients;
                    clsMyUI.myADVL = adlList;
                    clsMyUI.myCBX = cbxOptions;
                    clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                        System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                        trd = new System.Threading.Thread(trdstr);
                        trd.Start();
                        System.Threading.Thread.Sleep(0);

                    }
                    catch (Exception expData)
                    {
                        // Errors from starting the refresh thread go to Global.HandleError with
                        // this form.
                        Global.HandleError(this, expData);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    // Inputs are cleared right after the thread starts, whether or not it started,
                    // and the combo goes back to its first item.
                    txtbxName.Text = "";
                    txtbxAcctNo.Text = "";
                    txtbxClientContact.Text = "";
                    txtbxClientContactPhone.Text = "";
                    cbxOptions.SelectedIndex = 0;
                }
                else if (mylistpanel == (int)UserInterface.ListPanel.Projects)
                {
                    //Save Projects Data here
                    if (adlList.ActiveRowIndex != -1)
                    {
                        // A project filed under "<UnFiled>" is saved with client 0; otherwise the
                        // combo's SelectedValue is used as the client ID.
                        if ((cbxOptions.SelectedItem).ToString().ToLower() == "<unfiled>")
                        {
                            //Update Project entry
                            Global.Data.UpdateProject(Convert.ToInt32((adlList.SelectedRow["ProjectID"]).ToString()), txtbxName.Text, 0);
                        }
                        else
                        {
                            //Update Project entry
                            Global.Data.UpdateProject(Convert.ToInt32((adlList.SelectedRow["ProjectID"]).ToString()), txtbxName.Text, Convert.ToInt32(cbxOptions.SelectedValue.ToString()));
                        }
                    }
                    else
                    {
                        //Save Project Info Here
                        if ((cbxOptions.SelectedItem).ToString().ToLower() == "<unfiled>")
                        {
                            // Adds a project with no client; the list refresh below then shows it.
                            Global.Data.AddProject(txtbxName.Text, 0);
                        }
                        else
                        {
                            // Adds a project under the client whose ID is the combo's current
                            // value.
                            Global.Data.AddProject(txtbxName.Text, Convert.ToInt32(cbxOptions.SelectedValue.ToString()));
                        }
                    }

                    // Same refresh as the client branch, with the combo passed so it is refilled
                    // together with the list.
                    UserInterface clsMyUI = new UserInterface();
                    clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Projects;
                    clsMyUI.myADVL = adlList;
                    clsMyUI.myCBX = cbxOptions;
                    clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                        System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                        trd = new System.Threading.Thread(trdstr);
                        trd.Start();
                        System.Threading.Thread.Sleep(0);

                    }
                    catch (Exception expData)
                    {
                        Global.HandleError(this, expData);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    // Clears the name and returns the combo to its first item so the next entry
                    // starts unfiled.
                    txtbxName.Text = "";
                    cbxOptions.SelectedIndex = 0;

                }
                else if (mylistpanel == (int)UserInterface.ListPanel.Tasks)
                {
                    //Save Tasks Data here
                    if (adlList.ActiveRowIndex !=-1)
                    {
                        //Update Task entry
                        Global.Data.UpdateTasks(Convert.ToInt32((adlList.SelectedRow["TaskID"]).ToString()), txtbxName.Text);
                    }
                    else
                    {
                        //Save Task Info Here
                        Global.Data.AddTask(txtbxName.Text);
                    }

                    // Refreshes the task list; this refresh passes no combo because tasks do not
                    // use it.
                    UserInterface clsMyUI = new UserInterface();
                    clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Tasks;
                    clsMyUI.myADVL = adlList;
                    clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                        System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                        trd = new System.Threading.Thread(trdstr);
                        trd.Start();
                        System.Threading.Thread.Sleep(0);

                    }
                    catch (Exception expData)
                    {
                        Global.HandleError(this, expData);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    // Only the name applies to tasks, so it is the only input cleared.
                    txtbxName.Text = "";

                }
                else if (mylistpanel == (int)UserInterface.ListPanel.Rates)
                {
                    //Save Rates Data here
                    try
                    {
                        // The result is discarded; the call only proves the hourly rate parses
                        // under the current culture. An empty box or text such as "abc" throws
                        // here while flginputerr is still false.
                        System.Convert.ToDouble(txtbxHourlyRate.Text); //Test if not a number

                        // From here on flginputerr is true, so any later exception is shown as an
                        // error by the catch. That covers an overtime or tax that is not a
                        // number, a lunch break such as 1.5 that Convert.ToInt32 rejects, or an
                        // error from the data call. When a conversion fails, the entry is not
                        // written, because the arguments are converted before the call.
                        flginputerr = true;
                        //Check for null inputs set to zero as zero is default that foxpro expects
                        if (txtbxOvertimeRate.Text=="")
                        {
                            // Blank optional fields are written back into their boxes as "0"
                            // before conversion, so the user sees the zeros, and they remain if a
                            // later step fails.
                            txtbxOvertimeRate.Text = "0";
                        }
                        if (txtbxLunchBreak.Text == "")
                        {
                            txtbxLunchBreak.Text = "0";
                        }
                        if (txtbxTaxe1.Text == "")
                        {
                            txtbxTaxe1.Text = "0";
                        }
                        if (txtbxTaxe2.Text == "")
                        {
                            txtbxTaxe2.Text = "0";
                        }

                        // Both calls take name, hourly, overtime, the two taxes as doubles and the
                        // break as an int, e.g. "25", "37.5", "5", "", "30" become 25.0, 37.5,
                        // 5.0, 0.0 and 30. The update also passes RateProfileID from the selected
                        // row first.
                        if (adlList.ActiveRowIndex !=-1) 
                        {
                            //Update Rate entry
                            Global.Data.UpdateProfile(Convert.ToInt32((adlList.SelectedRow["RateProfileID"]).ToString()), txtbxName.Text, Convert.ToDouble(txtbxHourlyRate.Text), Convert.ToDouble(txtbxOvertimeRate.Text), Convert.ToDouble(txtbxTaxe1.Text), Convert.ToDouble(txtbxTaxe2.Text), Convert.ToInt32(txtbxLunchBreak.Text));
                        }
                        else
                            Global.Data.AddRateProfile(txtbxName.Text, Convert.ToDouble(txtbxHourlyRate.Text), Convert.ToDouble(txtbxOvertimeRate.Text), Convert.ToDouble(txtbxTaxe1.Text), Convert.ToDouble(txtbxTaxe2.Text), Convert.ToInt32(txtbxLunchBreak.Text));

                        // The refresh sits inside the outer try, so it runs only after the write
                        // succeeded.
                        UserInterface clsMyUI = new UserInterface();
                        clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Rates;
                        clsMyUI.myADVL = adlList;
                        clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                        Cursor.Current = Cursors.WaitCursor;
                        // This inner try handles thread-start errors itself, so they never reach
                        // the outer catch below.
                        try
                        {
                            adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                            System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                            trd = new System.Threading.Thread(trdstr);
                            trd.Start();
                            System.Threading.Thread.Sleep(0);

                        }
                        catch (Exception expData)
                        {
                            Global.HandleError(this, expData);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                        // All six rate inputs are cleared only on the success path; after an error
                        // the user's values stay in place for correction.
                        txtbxName.Text = "";
                        txtbxHourlyRate.Text = "";
                        txtbxOvertimeRate.Text = "";
                        txtbxTaxe1.Text = "";
                        txtbxTaxe2.Text = "";
                        txtbxLunchBreak.Text = "";

                    }
                    catch (Exception ex)
                    {
                        // Asks for the hourly rate when it failed to parse.
                        if (flginputerr == false)
                        {
                            // Shown only when the hourly rate failed to parse, with nothing
                            // written.
                            MessageBox.Show("Please enter a profile rate.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            // Any failure after the hourly check, including conversion of the
                            // other fields or the data call, is routed here.
                            Global.HandleError(this, ex);
                        }
                    }

                }
                else if (mylistpanel == (int)UserInterface.ListPanel.ExpenseType)
                {
                    //Save Expense type here
                    if (adlList.ActiveRowIndex != -1)
                    {
                        //Update Expense type entry
                        Global.Data.UpdateExpenseType(Convert.ToInt32((adlList.SelectedRow["ExpenseTypeID"]).ToString()), txtbxName.Text);
                    }
                    else
                    {
                        //Save Expense type Info Here
                        Global.Data.AddExpenseType(txtbxName.Text);
                    }
                    // Refreshes the expense type list after the add or update, without a combo.
                    UserInterface clsMyUI = new UserInterface();
                    clsMyUI.ShowPanel = (int)UserInterface.ListPanel.ExpenseType;
                    clsMyUI.myADVL = adlList;
                    clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                        System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                        trd = new System.Threading.Thread(trdstr);
                        trd.Start();
                    }
                    catch (Exception expData)
                    {
                        Global.HandleError(this, expData);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    // Expense types use only the name field, so it is the only input cleared.
                    txtbxName.Text = "";
                }
            }
            else
            {
                // Row 0 cannot be edited; the message is shown and nothing is written.
                MessageBox.Show("You can't remove and/or edit this field.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Clears the active row so the next Save on this form is treated as an add.
                adlList.ActiveRowIndex = -1;
            }
        }

        /// <summary>
        /// Checks are the other way round from Save: -1 asks the user to select a row, 0 is
        /// refused, and any other row is deleted only after a Yes to the prompt.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            //Delete a current entry
            curindex = 0;
            // Delete needs a row to act on, so with no active row it shows the selection message
            // below.
            if (adlList.ActiveRowIndex != -1)
            {
                if (adlList.ActiveRowIndex != 0) //You can't compromise the system via default setting of index=0
                {
                    // Each branch reads the record's ID from the selected row's hidden ID cell,
                    // deletes it, then refreshes and clears the inputs exactly as Save does.
                    if (mylistpanel == (int)UserInterface.ListPanel.Clients)
                    {
                        //Delete Client
                        DialogResult drs = MessageBox.Show("Are you sure you want to delete this client?", "Delete Client", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (drs == DialogResult.Yes)
                        {
                            // ClientID is read from the selected row's cell and converted through
                            // its string form before the delete.
                            Global.Data.DeleteClient(Convert.ToInt32((adlList.SelectedRow["ClientID"]).ToString()));

                            // Refills clients and the combo after the delete, on a new thread like
                            // the other refreshes.
                            UserInterface clsMyUI = new UserInterface();
                            clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Clients;
                            clsMyUI.myADVL = adlList;
                            clsMyUI.myCBX = cbxOptions;
                            clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                            Cursor.Current = Cursors.WaitCursor;
                            try
                            {
                                adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                                System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                                trd = new System.Threading.Thread(trdstr);
                                trd.Start();

                            }
                            catch (Exception expData)
                            {
                                Global.HandleError(this, expData);
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                            // Clears the client fields and resets the combo so a deleted client's
                            // data does not stay in the inputs.
                            txtbxName.Text = "";
                            txtbxAcctNo.Text = "";
                            txtbxClientContact.Text = "";
                            txtbxClientContactPhone.Text = "";
                            cbxOptions.SelectedIndex = 0;
                        }
                    }
                    else if (mylistpanel == (int)UserInterface.ListPanel.Projects)
                    {
                        //Delete Project
                        DialogResult drs = MessageBox.Show("Are you sure you want to delete this project?", "Delete Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (drs == DialogResult.Yes)
                        {
                            // Removes the project identified by the ProjectID cell of the selected
                            // row.
                            Global.Data.DeleteProject(Convert.ToInt32((adlList.SelectedRow["ProjectID"]).ToString()));
                            UserInterface clsMyUI = new UserInterface();
                            clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Projects;
                            clsMyUI.myADVL = adlList;
                            clsMyUI.myCBX = cbxOptions;
                            clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                            Cursor.Current = Cursors.WaitCursor;
                            try
                            {
                                adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                                System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                                trd = new System.Threading.Thread(trdstr);
                                trd.Start();

                            }
                            catch (Exception expData)
                            {
                                Global.HandleError(this, expData);
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                            txtbxName.Text = "";
                            cbxOptions.SelectedIndex = 0;
                        }
                    }
                    else if (mylistpanel == (int)UserInterface.ListPanel.Tasks)
                    {
                        //Delete Task
                        DialogResult drs = MessageBox.Show("Are you sure you want to delete this task?", "Delete Task", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (drs == DialogResult.Yes)
                        {
                            // Removes the task identified by the TaskID cell of the selected row.
                            Global.Data.DeleteTask(Convert.ToInt32((adlList.SelectedRow["TaskID"]).ToString()));
                            UserInterface clsMyUI = new UserInterface();
                            clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Tasks;
                            clsMyUI.myADVL = adlList;
                            // The combo is passed here even though it is hidden for tasks.
                            clsMyUI.myCBX = cbxOptions;
                            clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                            Cursor.Current = Cursors.WaitCursor;
                            try
                            {
                                adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                                System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                                trd = new System.Threading.Thread(trdstr);
                                trd.Start();

                            }
                            catch (Exception expData)
                            {
                                Global.HandleError(this, expData);
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                            txtbxName.Text = "";
                            cbxOptions.SelectedIndex = 0;
                        }
                    }
                    else if (mylistpanel == (int)UserInterface.ListPanel.Rates)
                    {
                        //Delete Rates
                        DialogResult drs = MessageBox.Show("Are you sure you want to delete this rate profile?", "Delete Rate Profile", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (drs == DialogResult.Yes)
                        {
                            // Removes the rate profile identified by the RateProfileID cell of the
                            // selected row.
                            Global.Data.DeleteRateProfile(Convert.ToInt32((adlList.SelectedRow["RateProfileID"]).ToString()));
                            UserInterface clsMyUI = new UserInterface();
                            clsMyUI.ShowPanel = (int)UserInterface.ListPanel.Rates;
                            clsMyUI.myADVL = adlList;
                            clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                            Cursor.Current = Cursors.WaitCursor;
                            try
                            {
                                adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                                System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                                trd = new System.Threading.Thread(trdstr);
                                trd.Start();

                            }
                            catch (Exception expData)
                            {
                                Global.HandleError(this, expData);
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                            // Clears all six rate inputs after the delete and refresh.
                            txtbxName.Text = "";
                            txtbxHourlyRate.Text = "";
                            txtbxOvertimeRate.Text = "";
                            txtbxTaxe1.Text = "";
                            txtbxTaxe2.Text = "";
                            txtbxLunchBreak.Text = "";
                        }
                    }
                    else if (mylistpanel == (int)UserInterface.ListPanel.ExpenseType)
                    {
                        //Delete Expense Types
                        DialogResult drs = MessageBox.Show("Are you sure you want to delete this expense type?", "Delete Expense Type", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (drs == DialogResult.Yes)
                        {
                            // Removes the expense type identified by the ExpenseTypeID cell of the
                            // selected row.
                            Global.Data.DeleteExpenseType(Convert.ToInt32((adlList.SelectedRow["ExpenseTypeID"]).ToString()));
                            UserInterface clsMyUI = new UserInterface();
                            clsMyUI.ShowPanel = (int)UserInterface.ListPanel.ExpenseType;
                            clsMyUI.myADVL = adlList;
                            clsMyUI.OnIsLoadingComplete += new UserInterface.IsLoadingComplete(OnIsLoadingMessage);
                            Cursor.Current = Cursors.WaitCursor;
                            try
                            {
                                adlList.RowSelect -= new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
                                System.Threading.ThreadStart trdstr = new System.Threading.ThreadStart(clsMyUI.PopulateMyfrmList);
                                trd = new System.Threading.Thread(trdstr);
                                trd.Start();

                            }
                            catch (Exception expData)
                            {
                                Global.HandleError(this, expData);
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                            txtbxName.Text = "";
                        }
                    }
                }
                else
                {
                    // Row 0 is protected from deletion; the prompt is never shown for it.
                    MessageBox.Show("You can't remove and/or edit this field.", "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Resets the selection so the protected row is no longer active.
                    adlList.ActiveRowIndex = -1;
                }
            }
            else
            {
                // Reached when ActiveRowIndex is -1, so no confirmation prompt is shown.
                MessageBox.Show("Please select an item from the list.", "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Alternates between each list's even and odd templates as rows come through. With
        /// curindex at 0, three client rows get templates 0, 1, 0 and curindex ends at 1. A later
        /// fill that does not reset curindex starts on the odd template.
        /// </summary>
        private void adlList_ValidateData(object sender, Resco.Controls.AdvancedList.ValidateDataArgs e)
        {
            //Create templates for each TAB/list...each TAB uses two templates the even and non-even
            //The curindex is Global- Used instead of rowindex to be passed in template creation.
            //So that unique row templates are created on each page load (template is recreated on page load)
            //This is required due to setting selected TemplateIndex in this function overrides
            //Manual Setting of SelectedTemplateIndex
            if (mylistpanel == (int)UserInterface.ListPanel.Clients)
            {
                //Create Client Templates
                //Each tab and list has two similar templates used to alternate row color for even rows

                if (curindex == 0)
                {
                    // Client rows alternate between templates 0 (blue back, white text) and 1
                    // (white back, blue text).
                    e.DataRow.TemplateIndex = 0;
                    curindex = 1;
                }
                else
                {
                    e.DataRow.TemplateIndex = 1;
                    curindex = 0;
                }
            }
            else if (mylistpanel == (int)UserInterface.ListPanel.Projects)
            {
                //Create Project Templates
                //Each tab and list has two similar templates used to alternate row color for even rows
                if (curindex == 0)
                {

                    // Project rows alternate between templates 3 and 4.
                    e.DataRow.TemplateIndex = 3;
                    curindex = 1;
                }
                else
                {
                    e.DataRow.TemplateIndex = 4;
                    curindex = 0;
                }
            }
            else if (mylistpanel == (int)UserInterface.ListPanel.Tasks)
            {
                //Create Tasks Templates here
                //Each tab and list has two similar templates used to alternate row color for even rows
                if (curindex == 0)
                {
                    // Task rows alternate between templates 12 and 13.
                    e.DataRow.TemplateIndex = 12;
                    curindex = 1;
                }
                else
                {
                    e.DataRow.TemplateIndex = 13;
                    curindex = 0;
                }
            }
            else if (mylistpanel == (int)UserInterface.ListPanel.Rates)
            {
                //Create Rates Templates here
                //Each tab and list has two similar templates used to alternate row color for even rows
                if (curindex == 0)
                {
                    // Rate profile rows alternate between templates 9 and 10.
                    e.DataRow.TemplateIndex = 9;
                    curindex = 1;
                }
                else
                {
                    e.DataRow.TemplateIndex = 10;
                    curindex = 0;
                }
            }
            else if (mylistpanel == (int)UserInterface.ListPanel.ExpenseType)
            {
                //Create Expense Type Templates here
                //Each tab and list has two similar templates used to alternate row color for even rows
                if (curindex == 0)
                {
                    // Expense type rows alternate between templates 6 and 7.
                    e.DataRow.TemplateIndex = 6;
                    curindex = 1;
                }
                else
                {
                    e.DataRow.TemplateIndex = 7;
                    curindex = 0;
                }
            }

        }

        /// <summary>
        /// Copies the selected row's cells into the visible inputs; many come from cells placed off
        /// the visible row with zero width. When the list has no active row, as after a deselect,
        /// every input is cleared and the combo returns to its first item.
        /// </summary>
        private void adlList_RowSelect(object sender, Resco.Controls.AdvancedList.RowEventArgs e)
        {
            //Display selected row from list to appropiate input fields/combo box
            if (adlList.ActiveRowIndex != -1)
            {
                if (mylistpanel == (int)UserInterface.ListPanel.Clients)
                {
                    txtbxName.Text = (adlList.SelectedRow["ClientName"]).ToString();
                    txtbxAcctNo.Text = (adlList.SelectedRow["ClientAcctNo"]).ToString();
                    txtbxClientContact.Text = (adlList.SelectedRow["ClientContact"]).ToString();
                    txtbxClientContactPhone.Text = (adlList.SelectedRow["ClientContactPhone"]).ToString();
                    // Setting SelectedValue to the row's RateProfileID selects the combo item with
                    // that value, which Save then reads back as the client's rate profile.
                    cbxOptions.SelectedValue = adlList.SelectedRow["RateProfileID"];

                }
                else if (mylistpanel == (int)UserInterface.ListPanel.Projects)
                {
                    // Project rows carry their name and a hidden ClientID cell.
                    txtbxName.Text = (adlList.SelectedRow["ProjectName"]).ToString();
                    // ClientID is converted to int only to test its sign. The combo is then
                    // matched by the ID value itself, and a negative ID falls back to index 0.
                    if (Convert.ToInt32((adlList.SelectedRow["ClientID"]).ToString()) >= 0)
                    {
                        // Assigns the cell value itself, not the converted int, so the combo must
                        // hold values that compare equal to it.
                        cbxOptions.SelectedValue = adlList.SelectedRow["ClientID"];
                    }
                    else
                    {
                        // A negative ClientID has no matching combo item, so the first item is
                        // shown instead.
                        cbxOptions.SelectedIndex = 0;
                    }
                }
                else if (mylistpanel == (int)UserInterface.ListPanel.Tasks)
                {
                    // Tasks show only their name; the row's RateProfileID cell is not copied.
                    txtbxName.Text = (adlList.SelectedRow["TaskName"]).ToString();
                }
                else if (mylistpanel == (int)UserInterface.ListPanel.ExpenseType)
                {
                    // Expense types carry only a name beside their ID.
                    txtbxName.Text = (adlList.SelectedRow["ExpenseTypeName"]).ToString();
                }
                else if (mylistpanel == (int)UserInterface.ListPanel.Rates)
                {
                    // The ID is compared as text, so only a row whose RateProfileID reads exactly
                    // "1" takes the name-only path; the rate boxes then keep whatever they showed
                    // before.
                    if ((adlList.SelectedRow["RateProfileID"]).ToString() != "1")
                    {
                        txtbxName.Text = (adlList.SelectedRow["RateProfileName"]).ToString();
                        // "{0, 6:f2}" gives two decimals right-aligned in six characters and Trim
                        // drops the padding, e.g. 12.5 becomes " 12.50" and then "12.50".
                        txtbxHourlyRate.Text = String.Format("{0, 6:f2}", Convert.ToDouble((adlList.SelectedRow["RateProfileHourly"]).ToString())).Trim();
                        txtbxOvertimeRate.Text = String.Format("{0, 6:f2}", Convert.ToDouble((adlList.SelectedRow["RateProfileOvertime"]).ToString())).Trim();
                        // Taxes and lunch break are copied as stored, without reformatting.
                        txtbxTaxe1.Text = (adlList.SelectedRow["RateProfileTaxe1"]).ToString();
                        txtbxTaxe2.Text = (adlList.SelectedRow["RateProfileTaxe2"]).ToString();
                        txtbxLunchBreak.Text = (adlList.SelectedRow["RateProfileBreak"]).ToString();
                    }
                    else
                    {
                        txtbxName.Text = (adlList.SelectedRow["RateProfileName"]).ToString();
                    }
                }
            }
            else
            {
                // Runs when the selection is cleared; every input for every list is emptied,
                // including hidden ones.
                txtbxName.Text = "";
                txtbxAcctNo.Text = "";
                txtbxClientContact.Text = "";
                txtbxClientContactPhone.Text = "";
                txtbxHourlyRate.Text = "";
                txtbxOvertimeRate.Text = "";
                txtbxTaxe1.Text = "";
                txtbxTaxe2.Text = "";
                txtbxLunchBreak.Text = "";
                cbxOptions.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Moves the whole panel up by the scroll value, e.g. a value of 20 puts its top at -20,
        /// which brings lower fields above the keyboard.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            //Mouse action scroll bar
            mynewpanel.Top = -(vScrollBar1.Value);
        }

        /// <summary>
        /// With the keyboard up the panel is nudged to -8,-8 and the scroll bar appears. With it
        /// down the panel and bar return to 0 and the bar is hidden.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
        {
            //Adjust panel size based on input panel and keyboard mode
            if (inputPanel1.Enabled == false)
            {
                // Resetting Top and Left undoes both the -8 nudge and any scrolling done while the
                // keyboard was up.
                mynewpanel.Top = 0;
                mynewpanel.Left = 0;
                // Setting Value to 0 also raises ValueChanged when it was non-zero, which sets Top
                // to 0 again.
                vScrollBar1.Value = 0;
                vScrollBar1.Visible = false;
            }
            else
            {
                // The bar is only shown here; its value then drives vScrollBar1_ValueChanged.
                vScrollBar1.Visible = true;
                mynewpanel.Top = -8;
                mynewpanel.Left = -8;
            }

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a text cell bound to one data column. AutoHeight is off, so the height comes only
        /// from the given bounds.
        /// </summary>
        private static Resco.Controls.AdvancedList.TextCell CreateCell(string columnName, string cellName, Rectangle bounds)
        {
            Resco.Controls.AdvancedList.TextCell cell = new Resco.Controls.AdvancedList.TextCell();
            cell.AutoHeight = false;
            cell.Bounds = bounds;
            cell.CellSource.ColumnName = columnName;
            cell.Name = cellName;
            return cell;
        }

        /// <summary>
        /// Builds a row template whose cells keep the order given, with the colours and name
        /// applied around them.
        /// </summary>
        private static Resco.Controls.AdvancedList.RowTemplate CreateTemplate(string templateName, Color backColor, Color foreColor, params Resco.Controls.AdvancedList.Cell[] cells)
        {
            Resco.Controls.AdvancedList.RowTemplate template = new Resco.Controls.AdvancedList.RowTemplate();
            template.BackColor = backColor;
            foreach (Resco.Controls.AdvancedList.Cell cell in cells)
            {
                template.CellTemplates.Add(cell);
            }
            template.ForeColor = foreColor;
            template.Name = templateName;
            return template;
        }

        /// <summary>
        /// Creates every control and its bounds, wires the click, scroll, input panel, ValidateData
        /// and RowSelect handlers, and adds fifteen templates to adlList. They are added as trios
        /// in the order clients 0-2, projects 3-5, expense types 6-8, rate profiles 9-11 and tasks
        /// 12-14, which the hard-coded indexes elsewhere rely on. ID cells have zero width and
        /// data-only cells sit at y 200 with zero width, so only the name text shows while the row
        /// still carries every column that adlList_RowSelect and the delete calls read.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLists));
            Color listBlue = Color.FromArgb(108, 138, 176);
            Rectangle idBounds = new Rectangle(0, 0, 0, 16);
            Rectangle textBounds = new Rectangle(5, 0, -1, 16);
            Rectangle hiddenBounds = new Rectangle(0, 200, 0, 16);

            this.pnlfrmList = new System.Windows.Forms.Panel();
            this.adlList = new Resco.Controls.AdvancedList.AdvancedList();
            this.txtbxName = new System.Windows.Forms.TextBox();
            this.txtbxAcctNo = new System.Windows.Forms.TextBox();
            this.txtbxClientContact = new System.Windows.Forms.TextBox();
            this.txtbxClientContactPhone = new System.Windows.Forms.TextBox();
            this.txtbxHourlyRate = new System.Windows.Forms.TextBox();
            this.txtbxOvertimeRate = new System.Windows.Forms.TextBox();
            this.txtbxTaxe1 = new System.Windows.Forms.TextBox();
            this.txtbxTaxe2 = new System.Windows.Forms.TextBox();
            this.txtbxLunchBreak = new System.Windows.Forms.TextBox();
            this.cbxOptions = new System.Windows.Forms.ComboBox();
            this.btnSave = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
            this.btnDelete = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
            this.btnDone = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.mnuMain = new System.Windows.Forms.MainMenu();
            // 
            // pnlfrmList
            // 
            this.pnlfrmList.Parent = this;
            this.pnlfrmList.BackColor = Color.White;
            this.pnlfrmList.Controls.Add(this.adlList);
            this.pnlfrmList.Controls.Add(this.txtbxName);
            this.pnlfrmList.Controls.Add(this.txtbxAcctNo);
            this.pnlfrmList.Controls.Add(this.txtbxClientContact);
            this.pnlfrmList.Controls.Add(this.txtbxClientContactPhone);
            this.pnlfrmList.Controls.Add(this.txtbxHourlyRate);
            this.pnlfrmList.Controls.Add(this.txtbxOvertimeRate);
            this.pnlfrmList.Controls.Add(this.txtbxTaxe1);
            this.pnlfrmList.Controls.Add(this.txtbxTaxe2);
            this.pnlfrmList.Controls.Add(this.txtbxLunchBreak);
            this.pnlfrmList.Controls.Add(this.cbxOptions);
            this.pnlfrmList.Controls.Add(this.btnSave);
            this.pnlfrmList.Controls.Add(this.btnDelete);
            this.pnlfrmList.Controls.Add(this.btnDone);
            this.pnlfrmList.Bounds = new Rectangle(0, 0, 240, 268);
            // 
            // adlList
            // 
            this.adlList.Parent = this.pnlfrmList;
            this.adlList.Bounds = new Rectangle(21, 35, 200, 100);
            this.adlList.BackColor = Color.White;
            this.adlList.GridColor = listBlue;
            this.adlList.SelectedTemplateIndex = 2;
            this.adlList.SelectionMode = Resco.Controls.AdvancedList.SelectionMode.SelectDeselect;
            //Client templates 0-2
            this.adlList.Templates.Add(CreateTemplate("clntEvenRow", listBlue, Color.White,
                CreateCell("ClientID", "ID", idBounds),
                CreateCell("ClientName", "Text", textBounds),
                CreateCell("RateProfileID", "RateId", hiddenBounds),
                CreateCell("ClientAcctNo", "ClientAcctNo", hiddenBounds),
                CreateCell("ClientAddress", "ClientAddress", hiddenBounds),
                CreateCell("ClientContact", "ClientContact", hiddenBounds),
                CreateCell("ClientContactPhone", "ClientContactPhone", hiddenBounds)));
            this.adlList.Templates.Add(CreateTemplate("clntNonEvenRow", Color.White, listBlue,
                CreateCell("ClientID", "ID", idBounds),
                CreateCell("ClientName", "Text", textBounds),
                CreateCell("RateProfileID", "RateID", hiddenBounds),
                CreateCell("ClientAcctNo", "ClientAcctNo", hiddenBounds),
                CreateCell("ClientAddress", "ClientAddress", hiddenBounds),
                CreateCell("ClientContact", "ClientContact", hiddenBounds),
                CreateCell("ClientContactPhone", "ClientContactPhone", hiddenBounds)));
            this.adlList.Templates.Add(CreateTemplate("clntActiveRow", Color.RoyalBlue, Color.White,
                CreateCell("ClientID", "ID", idBounds),
                CreateCell("ClientName", "Text", textBounds),
                CreateCell("RateProfileID", "RateID", hiddenBounds),
                CreateCell("ClientAcctNo", "ClientAcctNo", hiddenBounds),
                CreateCell("ClientAddress", "ClientAddress", hiddenBounds),
                CreateCell("ClientContact", "ClientContact", hiddenBounds),
                CreateCell("ClientContactPhone", "ClientContactPhone", hiddenBounds)));
            //Project templates 3-5
            this.adlList.Templates.Add(CreateTemplate("pjctEvenRow", listBlue, Color.White,
                CreateCell("ProjectID", "ID", idBounds),
                CreateCell("ProjectName", "Text", textBounds),
                CreateCell("ClientID", "ClientID", hiddenBounds)));
            this.adlList.Templates.Add(CreateTemplate("pjctNonEvenRow", Color.White, listBlue,
                CreateCell("ProjectID", "ID", idBounds),
                CreateCell("ProjectName", "Text", textBounds),
                CreateCell("ClientID", "ClientID", hiddenBounds)));
            this.adlList.Templates.Add(CreateTemplate("pjctActiveRow", Color.RoyalBlue, Color.White,
                CreateCell("ProjectID", "ID", idBounds),
                CreateCell("ProjectName", "Text", textBounds),
                CreateCell("ClientID", "ClientID", hiddenBounds)));
            //Expense type templates 6-8
            this.adlList.Templates.Add(CreateTemplate("expTypeEvenRow", listBlue, Color.White,
                CreateCell("ExpenseTypeID", "ID", idBounds),
                CreateCell("ExpenseTypeName", "Text", textBounds)));
            this.adlList.Templates.Add(CreateTemplate("expTypeNonEvenRow", Color.White, listBlue,
                CreateCell("ExpenseTypeID", "ID", idBounds),
                CreateCell("ExpenseTypeName", "Text", textBounds)));
            this.adlList.Templates.Add(CreateTemplate("expTypeActiveRow", Color.RoyalBlue, Color.White,
                CreateCell("ExpenseTypeID", "ID", idBounds),
                CreateCell("ExpenseTypeName", "Text", textBounds)));
            //Rate profile templates 9-11
            this.adlList.Templates.Add(CreateTemplate("ratepEvenRow", listBlue, Color.White,
                CreateCell("RateProfileID", "ID", idBounds),
                CreateCell("RateProfileName", "Text", textBounds),
                CreateCell("RateProfileHourly", "Hourly", hiddenBounds),
                CreateCell("RateProfileOvertime", "Overtime", hiddenBounds),
                CreateCell("RateProfileTaxe1", "Taxe1", hiddenBounds),
                CreateCell("RateProfileTaxe2", "Taxe2", hiddenBounds),
                CreateCell("RateProfileBreak", "Break", hiddenBounds)));
            this.adlList.Templates.Add(CreateTemplate("ratepNonEvenRow", Color.White, listBlue,
                CreateCell("RateProfileID", "ID", idBounds),
                CreateCell("RateProfileName", "Text", textBounds),
                CreateCell("RateProfileHourly", "Hourly", hiddenBounds),
                CreateCell("RateProfileOvertime", "Overtime", hiddenBounds),
                CreateCell("RateProfileTaxe1", "Taxe1", hiddenBounds),
                CreateCell("RateProfileTaxe2", "Taxe2", hiddenBounds),
                CreateCell("RateProfileBreak", "Break", hiddenBounds)));
            this.adlList.Templates.Add(CreateTemplate("ratepActiveRow", Color.RoyalBlue, Color.White,
                CreateCell("RateProfileID", "ID", idBounds),
                CreateCell("RateProfileName", "Text", textBounds),
                CreateCell("RateProfileHourly", "Hourly", hiddenBounds),
                CreateCell("RateProfileOvertime", "Overtime", hiddenBounds),
                CreateCell("RateProfileTaxe1", "Taxe1", hiddenBounds),
                CreateCell("RateProfileTaxe2", "Taxe2", hiddenBounds),
                CreateCell("RateProfileBreak", "Break", hiddenBounds)));
            //Task templates 12-14
            this.adlList.Templates.Add(CreateTemplate("tskEvenRow", listBlue, Color.White,
                CreateCell("TaskID", "TaskID", idBounds),
                CreateCell("TaskName", "TaskName", textBounds),
                CreateCell("RateProfileID", "RateProfileID", hiddenBounds)));
            this.adlList.Templates.Add(CreateTemplate("tskNonEvenRow", Color.White, listBlue,
                CreateCell("TaskID", "TaskID", idBounds),
                CreateCell("TaskName", "TaskName", textBounds),
                CreateCell("RateProfileID", "RateProfileID", hiddenBounds)));
            this.adlList.Templates.Add(CreateTemplate("tskActiveRow", Color.RoyalBlue, Color.White,
                CreateCell("TaskID", "TaskID", idBounds),
                CreateCell("TaskName", "TaskName", textBounds),
                CreateCell("RateProfileID", "RateProfileID", hiddenBounds)));
            this.adlList.ValidateData += new Resco.Controls.AdvancedList.ValidateDataEventHandler(this.adlList_ValidateData);
            this.adlList.RowSelect += new Resco.Controls.AdvancedList.RowEventHandler(this.adlList_RowSelect);
            // 
            // txtbxName
            // 
            this.txtbxName.Parent = this.pnlfrmList;
            this.txtbxName.Bounds = new Rectangle(21, 152, 200, 22);
            this.txtbxName.Text = "";
            // 
            // txtbxAcctNo
            // 
            this.txtbxAcctNo.Parent = this.pnlfrmList;
            this.txtbxAcctNo.Bounds = new Rectangle(122, 118, 99, 22);
            this.txtbxAcctNo.Text = "";
            this.txtbxAcctNo.Visible = false;
            // 
            // txtbxClientContact
            // 
            this.txtbxClientContact.Parent = this.pnlfrmList;
            this.txtbxClientContact.Bounds = new Rectangle(21, 153, 99, 22);
            this.txtbxClientContact.Text = "";
            this.txtbxClientContact.Visible = false;
            // 
            // txtbxClientContactPhone
            // 
            this.txtbxClientContactPhone.Parent = this.pnlfrmList;
            this.txtbxClientContactPhone.Bounds = new Rectangle(122, 153, 99, 22);
            this.txtbxClientContactPhone.Text = "";
            this.txtbxClientContactPhone.Visible = false;
            // 
            // txtbxHourlyRate
            // 
            this.txtbxHourlyRate.Parent = this.pnlfrmList;
            this.txtbxHourlyRate.Bounds = new Rectangle(63, 143, 50, 22);
            this.txtbxHourlyRate.Text = "";
            this.txtbxHourlyRate.Visible = false;
            // 
            // txtbxOvertimeRate
            // 
            this.txtbxOvertimeRate.Parent = this.pnlfrmList;
            this.txtbxOvertimeRate.Bounds = new Rectangle(171, 143, 50, 22);
            this.txtbxOvertimeRate.Text = "";
            this.txtbxOvertimeRate.Visible = false;
            // 
            // txtbxTaxe1
            // 
            this.txtbxTaxe1.Parent = this.pnlfrmList;
            this.txtbxTaxe1.Bounds = new Rectangle(63, 167, 50, 22);
            this.txtbxTaxe1.Text = "";
            this.txtbxTaxe1.Visible = false;
            // 
            // txtbxTaxe2
            // 
            this.txtbxTaxe2.Parent = this.pnlfrmList;
            this.txtbxTaxe2.Bounds = new Rectangle(171, 167, 50, 22);
            this.txtbxTaxe2.Text = "";
            this.txtbxTaxe2.Visible = false;
            // 
            // txtbxLunchBreak
            // 
            this.txtbxLunchBreak.Parent = this.pnlfrmList;
            this.txtbxLunchBreak.Bounds = new Rectangle(96, 190, 50, 22);
            this.txtbxLunchBreak.Text = "";
            this.txtbxLunchBreak.Visible = false;
            // 
            // cbxOptions
            // 
            this.cbxOptions.Parent = this.pnlfrmList;
            this.cbxOptions.Items.Add("<UnFiled>");
            this.cbxOptions.Bounds = new Rectangle(21, 188, 200, 11);
            this.cbxOptions.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Parent = this.pnlfrmList;
            this.btnSave.ActiveForeColor = Color.White;
            this.btnSave.BackColor = Color.White;
            this.btnSave.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSave.Font = new Font("Arial", 9.75F, FontStyle.Bold | FontStyle.Italic);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Bounds = new Rectangle(19, 213, 66, 22);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDone
            // 
            this.btnDone.Parent = this.pnlfrmList;
            this.btnDone.ActiveForeColor = Color.White;
            this.btnDone.BackColor = Color.White;
            this.btnDone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnDone.Font = new Font("Arial", 9.75F, FontStyle.Bold | FontStyle.Italic);
            this.btnDone.ForeColor = Color.White;
            this.btnDone.Image = ((Image)(resources.GetObject("btnDone.Image")));
            this.btnDone.Bounds = new Rectangle(157, 213, 66, 22);
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Parent = this.pnlfrmList;
            this.btnDelete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnDelete.Font = new Font("Arial", 9.75F, FontStyle.Bold | FontStyle.Italic);
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Image = ((Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Bounds = new Rectangle(87, 213, 67, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Parent = this;
            this.vScrollBar1.Bounds = new Rectangle(227, 0, 13, 188);
            this.vScrollBar1.Maximum = 65;
            this.vScrollBar1.SmallChange = 5;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // frmLists
            // 
            this.BackColor = Color.FromArgb(1, 47, 99);
            this.Controls.Add(this.pnlfrmList);
            this.Controls.Add(this.vScrollBar1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            this.MaximizeBox = false;
            this.Menu = this.mnuMain;
            this.MinimizeBox = false;
            this.Text = "mTimeLog";
            this.Load += new System.EventHandler(this.frmLists_Load);
            this.pnlfrmList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Numbered 1 to 5 in the order Clients, Projects, Tasks, Rates, ExpenseType.
        /// </summary>
        public enum ListPanel
        {
            Clients=1,
            Projects,
            Tasks,
            Rates,
            ExpenseType

        }

    }
}
