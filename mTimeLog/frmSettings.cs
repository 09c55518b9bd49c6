/*
 * Settings form that loads the stored settings into text boxes, lets the user change them, and
 * writes them back to Global.Settings. The two folder fields are filled from a hidden panel
 * holding a directory tree that loads lazily: each node's grandchildren are read only the first
 * time the node is expanded. The btnInvSel flag, set by whichever edit button opened the panel,
 * decides which text box receives the chosen path. Changing the data location needs a confirmation
 * and closes the form with DialogResult.Yes, so the caller can tell that case apart from an
 * ordinary OK.
 */
using System;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Ixsaza.Controls.RegImgBtn;
using Ixsaza.Controls.MiniImgBtn;
using Ixsaza;

namespace mTimeLog
{
	public class frmSettings : Form
	{
		private Image backgroundImage;
		private TextBox txtbxStartInvNum;
		private TextBox txtbxInvLoc;
		private TextBox txtbxInvFolder;
		private TextBox txtbxCompanyName;
		private TextBox txtbxCompanyAddress;
		private TextBox txtbxDatabaseLoc;

		private RegImgBtn btnDone;
		private RegImgBtn btnSave;
		private MiniImgBtn btnEditInvoiceLoc;
		private MiniImgBtn btnEditDataLoc;

		private Pen penBorderSingle = new Pen(Color.White);
		private TreeView directoryTree;
		private Panel pnlFolderSelect;
		private RegImgBtn btnSelectionDone;
		private RegImgBtn btnSelectionCancel;
		private Label lblLoc;
		/// <summary>
		/// True while the folder panel was opened from the invoice-location button, false for the
		/// data-location button; read by btnSelectionDone_Click.
		/// </summary>
		bool btnInvSel = false;

		private MainMenu mainMenu1;

		public frmSettings()
		{
			InitializeComponent();

			#region Set Values Retrieved

			txtbxStartInvNum.Text = Global.Settings.GetInt(SettingKeys.StartInvoiceNumber).ToString();
			txtbxInvLoc.Text = Global.Settings.GetString(SettingKeys.InvoiceLocation);
			txtbxInvFolder.Text = Global.Settings.GetString(SettingKeys.InvoiceFolder);
			txtbxCompanyName.Text = Global.Settings.GetString(SettingKeys.CompanyName);
			txtbxCompanyAddress.Text = Global.Settings.GetString(SettingKeys.CompanyAddress);
            txtbxDatabaseLoc.Text = Global.Settings.GetString(SettingKeys.DatabaseLocation);

			#endregion

			#region Directory Tree

			// The handler is attached before FillDirectoryTree so that expanding the root there
			// already runs it and loads the root's grandchildren.
			this.directoryTree.BeforeExpand +=
				new TreeViewCancelEventHandler(this.directoryTree_BeforeExpand);
				
			FillDirectoryTree();

			#endregion
		}

		#region De/Constructors

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion

		#region Event Handlers

		#region OnPaint()

		/// <summary>
		/// Draws into an off-screen bitmap and copies it to the screen in one step. Only a portrait
		/// screen gets the frame and background images and the field labels; landscape or square
		/// screens get a plain dark-blue fill. The label coordinates line up with the text box
		/// bounds set in InitializeComponent, for example "My Name" at (23,37) sits above
		/// txtbxCompanyName at (21,52).
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Bitmap bitmap = new Bitmap(this.Bounds.Width, this.Bounds.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			SolidBrush brushBackground_Windows = new SolidBrush(Global.Const.Color_DarkBlue);
			SolidBrush brushFontWhite = new SolidBrush(Global.Const.Color_White);
			Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
			Font labelFont = new Font("Arial", 8.5f, FontStyle.Regular);

			#region Check Screen Resolution

			if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				graphics.FillRectangle(brushBackground_Windows, 0, 0,
					this.Width, this.Height);
			}
			else if (Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
			{
				graphics.FillRectangle(brushBackground_Windows, 0, 0,
					this.Width, this.Height);

				#region Draw Images

				backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
				graphics.DrawImage(backgroundImage, 10, 10);
				backgroundImage.Dispose();

				backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
				graphics.DrawImage(backgroundImage, 0, 178);
				backgroundImage.Dispose();

				#endregion
				
				#region Draw Strings

				graphics.DrawString("Settings",
					titleFont,
					brushBackground_Windows, 20, 11);

				graphics.DrawString("Start Invoice #:",
					labelFont,
					brushFontWhite, 43, 86);

				graphics.DrawString("Invoice Location",
					labelFont,
					brushFontWhite, 23, 130);

				graphics.DrawString("Invoice Folder:",
					labelFont,
					brushFontWhite, 48, 107);

				graphics.DrawString("My Name",
					labelFont,
					brushFontWhite, 23, 37);

				graphics.DrawString("My Address",
					labelFont,
					brushFontWhite, 124, 37);

				graphics.DrawString("Data Location",
					labelFont,
					brushFontWhite, 23, 171);

				#endregion

			}
			else
			{
				graphics.FillRectangle(brushBackground_Windows, 0, 0,
					this.Width, this.Height);
			}

			#endregion

			// Draw the Image
			e.Graphics.DrawImage(bitmap, 0, 0);

			graphics.Dispose();
			bitmap.Dispose();
			brushBackground_Windows.Dispose();
			brushFontWhite.Dispose();
			titleFont.Dispose();
			labelFont.Dispose();

			base.OnPaint(e);
		}

		#endregion

		#region OnPaintBackgroud()

		/// <summary>
		/// Left empty because OnPaint covers the whole client area itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// no-op
		}

		#endregion

		#region btnDone_Click()

		/// <summary>
		/// Closes with OK without writing anything; unsaved edits are dropped.
		/// </summary>
		private void btnDone_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion

		#region btnSave_Click()

		private void btnSave_Click(object sender, EventArgs e)
		{
			Global.Settings.SetValue(SettingKeys.StartInvoiceNumber, txtbxStartInvNum.Text);
			// The next invoice number is reset to the same value as the start number on every
			// save.
			Global.Settings.SetValue(SettingKeys.NextInvoiceNumber, txtbxStartInvNum.Text);
			Global.Settings.SetValue(SettingKeys.InvoiceLocation, txtbxInvLoc.Text);
			Global.Settings.SetValue(SettingKeys.InvoiceFolder, txtbxInvFolder.Text);

			Global.Settings.SetValue(SettingKeys.CompanyName, txtbxCompanyName.Text);
			Global.Settings.SetValue(SettingKeys.CompanyAddress, txtbxCompanyAddress.Text);
			
            // The other settings above are already written at this point. If the user answers No,
            // nothing else happens and the form stays open.
            if (txtbxDatabaseLoc.Text != Global.Settings.GetString(SettingKeys.DatabaseLocation))
			{
				if (MessageBox.Show("The location of your data has been changed. " +
					"\nDo you want to save this change?", "Confirm Entry", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                    DialogResult.Yes)
				{
					MessageBox.Show("The change will be saved " +
						"\nAnd the application will shutdown. " +
                        "\n\nYou must re-open it for the changes to take effect.", "Saving Entry",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

					Global.Settings.SetValue(SettingKeys.DatabaseLocation, txtbxDatabaseLoc.Text);
					// Yes rather than OK tells the caller that the data location changed.
					this.DialogResult = DialogResult.Yes;
					this.Close();
				}
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		#endregion

		#region btnEditInvoiceLoc_Click()

		private void btnEditInvoiceLoc_Click(object sender, EventArgs e)
		{
			pnlFolderSelect.BringToFront();
			pnlFolderSelect.Visible = true;

			btnInvSel = true;
		}

		#endregion

		#region btnEditDataLoc_Click()

		private void btnEditDataLoc_Click(object sender, EventArgs e)
		{
			pnlFolderSelect.BringToFront();
			pnlFolderSelect.Visible = true;

            btnInvSel = false;
		}

		#endregion

		#region btnSelectionDone_Click()

		private void btnSelectionDone_Click(object sender, EventArgs e)
		{
            if (btnInvSel == true)
            {
                // FullPath starts with the root node's single backslash followed by the path
                // separator, e.g. "\\Windows"; removing the first character leaves "\Windows".
                // Selecting the root itself gives "\" and so an empty string.
                txtbxInvLoc.Text = directoryTree.SelectedNode.FullPath.Remove(0, 1);
            }
            else
            {
                txtbxDatabaseLoc.Text = directoryTree.SelectedNode.FullPath.Remove(0, 1);
            }

            btnInvSel = false;
			// Disabled again so Done cannot be pressed until AfterSelect runs, which keeps
			// SelectedNode non-null in the lines above.
			btnSelectionDone.Enabled = false;

			pnlFolderSelect.Visible = false;
		}

		#endregion

		#region btnSelectionCancel_Click()

		private void btnSelectionCancel_Click(object sender, EventArgs e)
		{
			// Closes the panel without changing either text box.
			pnlFolderSelect.Visible = false;
		}

		#endregion

		#region directoryTree_AfterSelect()

		private void directoryTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Shows the same trimmed path that btnSelectionDone_Click will copy.
			lblLoc.Text = e.Node.FullPath.Remove(0, 1);

			btnSelectionDone.Enabled = true;
		}

		#endregion
		
		#endregion

		// Directory Tree Functions
		#region Directory Tree

		private void FillDirectoryTree()
		{
			// "\\" here is a one-character string, the device root; GetPathFromNode returns it as
			// the base of every path.
			DirectoryNode rootNode = new DirectoryNode("\\");
			this.directoryTree.Nodes.Add(rootNode);
			
			AddDirectories(rootNode);
			
			// Expanding fires directoryTree_BeforeExpand on the root, which loads the next level
			// so the root's children show expand markers.
			this.directoryTree.Nodes[0].Expand();
		}


		private void AddDirectories(TreeNode node)
		{
			// Any exception, such as an unreadable directory, ends the loop silently; the node
			// keeps the children added before the failure.
			try
			{
				// Find all subdirectories from the current directory but DO NOT select contents
				DirectoryInfo dirInfo = new DirectoryInfo(GetPathFromNode(node));

				foreach (DirectoryInfo childDir in dirInfo.GetDirectories())
				{
					string childDirText = childDir.Name;

					//Skip the current and parent directory tokens
					// "\." and "\.."
					if (!(childDirText.Equals(".") || childDirText.Equals("..")))
					{
						//Create a treeNode for every subdirectory
						// and add it to the tree
						node.Nodes.Add(new DirectoryNode(childDirText));
					}
				}
			}
			catch
			{
				// Probably don't have access to some directory
			}
		}


		/// <summary>
		/// Loads the children of each existing child, one level ahead of what is visible, so those
		/// children can show an expand marker; the flag stops repeat loading on later expands.
		/// </summary>
		private void AddSubDirectories(DirectoryNode node)
		{
			//Explore each child node and add its subdirectories to the treeview as well
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				AddDirectories(node.Nodes[i]);
			}

			node.SubDirectoriesAdded = true;
		}


		/// <summary>
		/// Walks up to the root, joining texts with Path.Combine; for a child "Windows" of the root
		/// this gives "\Windows".
		/// </summary>
		private string GetPathFromNode(TreeNode node)
		{
			if (node.Parent == null)
			{
				//This means its the root node
				return node.Text;
			}

			//Recursively build the path
			return Path.Combine(GetPathFromNode(node.Parent), node.Text);
		}

		private void directoryTree_BeforeExpand(Object source,
			TreeViewCancelEventArgs e)
		{
			//This class acts as a "wrapper" for the TreeNode
			DirectoryNode dirNode = (DirectoryNode)e.Node;

			// Without this check every expand would add the same subdirectory nodes again.
			if (!dirNode.SubDirectoriesAdded)
			{
				// Get any subdirectories for the current node
				// since we are about to expand
				AddSubDirectories(dirNode);
			}
		}

		#endregion

		#region Initialize Components

		/// <summary>
		/// Builds and positions every control by hand. The folder panel starts hidden and covers
		/// most of the form when shown, and btnSelectionDone starts disabled until a tree node is
		/// selected.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources =
				new System.Resources.ResourceManager(typeof(frmSettings));

			this.txtbxCompanyName =
				new System.Windows.Forms.TextBox();
			this.txtbxCompanyAddress =
				new System.Windows.Forms.TextBox();

			this.txtbxStartInvNum =
				new System.Windows.Forms.TextBox();
			this.txtbxInvFolder =
				new System.Windows.Forms.TextBox();
			this.txtbxInvLoc =
				new System.Windows.Forms.TextBox();
			this.btnEditInvoiceLoc =
				new MiniImgBtn();

			this.txtbxDatabaseLoc =
				new System.Windows.Forms.TextBox();
			this.btnEditDataLoc =
				new MiniImgBtn();

			this.btnSave =
				new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnDone =
				new Ixsaza.Controls.RegImgBtn.RegImgBtn();


			this.pnlFolderSelect = new System.Windows.Forms.Panel();
			this.lblLoc = new System.Windows.Forms.Label();
			this.directoryTree = new System.Windows.Forms.TreeView();
			this.btnSelectionDone = new Ixsaza.Controls.RegImgBtn.RegImgBtn();
			this.btnSelectionCancel = new Ixsaza.Controls.RegImgBtn.RegImgBtn();


			this.mainMenu1 =
				new System.Windows.Forms.MainMenu();


			// txtbxCompanyName
			// 
			this.txtbxCompanyName.Parent = this;
			this.txtbxCompanyName.Bounds = new System.Drawing.Rectangle(21, 52, 99, 22);
			this.txtbxCompanyName.Text = "";

			// txtbxCompanyAddress
			// 
			this.txtbxCompanyAddress.Parent = this;
			this.txtbxCompanyAddress.Bounds = new System.Drawing.Rectangle(122, 52, 99, 22);
			this.txtbxCompanyAddress.Text = "";

			// txtbxStartInvNum
			// 
			this.txtbxStartInvNum.Parent = this;
			this.txtbxStartInvNum.Bounds = new System.Drawing.Rectangle(122, 80, 99, 22);
			this.txtbxStartInvNum.Text = "";

			// txtbxInvFolder
			// 
			this.txtbxInvFolder.Parent = this;
			this.txtbxInvFolder.Bounds = new System.Drawing.Rectangle(122, 104, 99, 22);
			this.txtbxInvFolder.Text = "";

			// txtbxInvLoc
			// 
			this.txtbxInvLoc.Parent = this;
			this.txtbxInvLoc.Bounds = new System.Drawing.Rectangle(21, 145, 180, 22);
			this.txtbxInvLoc.Text = "";

			// btnEditInvoiceLoc
			// 
			this.btnEditInvoiceLoc.Parent = this;
			this.btnEditInvoiceLoc.BackColor = Color.Black;
			this.btnEditInvoiceLoc.Image = ((System.Drawing.Image)(resources.GetObject("btnEditInvoiceLoc.Image")));
			this.btnEditInvoiceLoc.Bounds = new System.Drawing.Rectangle(205, 148, 16, 16);
			this.btnEditInvoiceLoc.Click += new System.EventHandler(this.btnEditInvoiceLoc_Click);

			// txtbxDatabaseLoc
			// 
			this.txtbxDatabaseLoc.Parent = this;
			this.txtbxDatabaseLoc.Bounds = new System.Drawing.Rectangle(21, 184, 180, 22);
			this.txtbxDatabaseLoc.Text = "";

			// btnEditDataLoc
			// 
			this.btnEditDataLoc.Parent = this;
			this.btnEditDataLoc.BackColor = Color.Black;
			this.btnEditDataLoc.Image = ((System.Drawing.Image)(resources.GetObject("btnEditDataLoc.Image")));
			this.btnEditDataLoc.Bounds = new System.Drawing.Rectangle(205, 187, 16, 16);
			this.btnEditDataLoc.Click += new System.EventHandler(this.btnEditDataLoc_Click);


			//
			//btnSave
			//
			this.btnSave.Parent = this;
			this.btnSave.ActiveForeColor = System.Drawing.Color.White;
			this.btnSave.BackColor = System.Drawing.Color.White;
			this.btnSave.BorderStyle = BorderStyle.None;
			this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular | FontStyle.Bold | FontStyle.Italic);
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.Bounds = new System.Drawing.Rectangle(19, 213, 100, 22);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

			//
			//btnDone
			//
			this.btnDone.Parent = this;
			this.btnDone.ActiveForeColor = Color.White;
			this.btnDone.BackColor = Color.White;
			this.btnDone.BorderStyle = BorderStyle.None;
			this.btnDone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnDone.ForeColor = Color.White;
			this.btnDone.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
			this.btnDone.Bounds = new System.Drawing.Rectangle(123, 213, 100, 22);
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);


			// pnlFolderSelect
			//
			this.pnlFolderSelect.Parent = this;
			this.pnlFolderSelect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(47)), ((System.Byte)(99)));
			this.pnlFolderSelect.Controls.Add(this.lblLoc);
			this.pnlFolderSelect.Controls.Add(this.directoryTree);
			this.pnlFolderSelect.Controls.Add(this.btnSelectionDone);
			this.pnlFolderSelect.Controls.Add(this.btnSelectionCancel);
			this.pnlFolderSelect.Bounds = new System.Drawing.Rectangle(17, 27, 208, 210);
			this.pnlFolderSelect.Visible = false;

			// lblLoc
			// 
			this.lblLoc.Parent = this.pnlFolderSelect;
			this.lblLoc.Bounds = new System.Drawing.Rectangle(4, 8, 200, 14);
			this.lblLoc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblLoc.ForeColor = System.Drawing.Color.White;
			this.lblLoc.Text = "\\\\";

			// directoryTree
			//
			this.directoryTree.Parent = this.pnlFolderSelect;
			this.directoryTree.Bounds = new System.Drawing.Rectangle(2, 30, 204, 151);
			this.directoryTree.ImageIndex = -1;
			this.directoryTree.SelectedImageIndex = -1;
			this.directoryTree.AfterSelect += new TreeViewEventHandler(this.directoryTree_AfterSelect);

			// btnSelectionDone
			//
			this.btnSelectionDone.Parent = this.pnlFolderSelect;
			this.btnSelectionDone.ActiveForeColor = Color.White;
			this.btnSelectionDone.BackColor = Color.White;
			this.btnSelectionDone.BorderStyle = BorderStyle.None;
			this.btnSelectionDone.Enabled = false;
			this.btnSelectionDone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.btnSelectionDone.ForeColor = Color.White;
			this.btnSelectionDone.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectionDone.Image")));
			this.btnSelectionDone.Bounds = new System.Drawing.Rectangle(2, 184, 100, 22);
			this.btnSelectionDone.Text = "Done";
			this.btnSelectionDone.Click += new EventHandler(this.btnSelectionDone_Click);
			

			// btnSelectionCancel
			//
			this.btnSelectionCancel.Parent = this.pnlFolderSelect;
			this.btnSelectionCancel.ActiveForeColor = Color.White;
			this.btnSelectionCancel.BackColor = Color.White;
			this.btnSelectionCancel.BorderStyle = BorderStyle.None;
			this.btnSelectionCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular | FontStyle.Bold | FontStyle.Italic);
			this.btnSelectionCancel.ForeColor = Color.White;
			this.btnSelectionCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectionCancel.Image")));
			this.btnSelectionCancel.Bounds = new System.Drawing.Rectangle(106, 184, 100, 22);
			this.btnSelectionCancel.Text = "Cancel";
			this.btnSelectionCancel.Click += new EventHandler(this.btnSelectionCancel_Click);

			// Form
			//
			this.Controls.Add(this.btnEditDataLoc);
			this.Controls.Add(this.btnEditInvoiceLoc);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnSave);

			this.Controls.Add(this.txtbxDatabaseLoc);
			this.Controls.Add(this.txtbxCompanyAddress);
			this.Controls.Add(this.txtbxCompanyName);
			this.Controls.Add(this.txtbxInvFolder);
			this.Controls.Add(this.txtbxInvLoc);
			this.Controls.Add(this.txtbxStartInvNum);

			this.Controls.Add(this.pnlFolderSelect);


			this.Menu = this.mainMenu1;
			this.Text = "mTimeLog";

			pnlFolderSelect.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}

	#region Class DirectoryNode

	/// <summary>
	/// Tree node that remembers whether its children's subdirectories have been read yet;
	/// directoryTree_BeforeExpand casts every node to this type, so all nodes in the tree must be
	/// created as DirectoryNode.
	/// </summary>
	public class DirectoryNode : TreeNode
	{
		public bool SubDirectoriesAdded = false;

		public DirectoryNode(string text) : base(text)
		{
		}
	}
	#endregion
}
