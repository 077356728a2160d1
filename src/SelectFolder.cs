/*
 * Builds a picture-selection window with a top banner, a left panel holding an info panel and a
 * directory tree, a central picture view, a button strip, a bottom picture strip and a rights
 * footer. Apart from modalMode, the public members keep no state of their own. The Locale setters
 * push text into child controls, the App setters push fonts, colours, textures and images, and the
 * On…Click setters attach click handlers. Picture operations such as selection, cache, load thread
 * and reload are forwarded to selectPicturesViewControl1. ModalMode decides whether the two right
 * buttons close the form with a DialogResult.
 */
using System;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;
using System.Drawing;


namespace fenvavik.utils
{
	/// <summary>
	/// Summary description for SelectFolder.
	/// </summary>
	public class SelectFolder : System.Windows.Forms.Form
	{
		//Stores the property ModalMode
		bool modalMode = false;

		//Panels that make up the layout of the form
		private fenvavik.CommonControls.BorderPanel TopPanel;
		private fenvavik.CommonControls.BorderPanel BottomPanel;
		private fenvavik.CommonControls.BorderPanel LeftPanel;
		private fenvavik.CommonControls.BorderPanel ButtonPanel;

		//Displays the InfoPanel in the upper left corner of the form
		private fenvavik.CommonControls.InfoPanel infoPanel1;

		//Are used to display the application's buttons
		public System.Windows.Forms.Button ButtonRight2;
		/// <summary>
		/// Both right-hand buttons are anchored to the right of the button strip. In modal mode,
		/// ButtonRight1 closes the form with DialogResult.OK and ButtonRight2 closes it with
		/// DialogResult.None.
		/// </summary>
		public System.Windows.Forms.Button ButtonRight1;

		//Used to display the rights text in the bottom panel
		private System.Windows.Forms.Label fenvavikRightsLabel;

		//Is the control that hosts the tree with directory data in the form
		public fenvavik.CommonControls.TreePanel treeControl;

		//Are used to Display several backgrounds in the form
		private fenvavik.CommonControls.BorderPanel templateBackPanel;

		//Are used to display pictures in the form
		private System.Windows.Forms.PictureBox TopPanelPictureRight;
		private System.Windows.Forms.PictureBox bottomPanelLogo;
		/// <summary>
		/// The left buttons have no handler of their own; clicks do something only through
		/// OnButtonLeft1Click and OnButtonLeft2Click.
		/// </summary>
		public System.Windows.Forms.Button buttonLeft1;

		public System.Windows.Forms.Button buttonLeft2;
		/// <summary>
		/// Every picture property and command on this form is forwarded to this control, which
		/// fills templateBackPanel.
		/// </summary>
		public SelectPicturesViewControl selectPicturesViewControl1;
		/// <summary>
		/// The strip along the bottom of the form. Its button1 acts as a third left button, shown
		/// or hidden by SelectionMode and wired by OnButtonLeft3Click and LocaleButtonLeft3.
		/// </summary>
		public SelectPicturesImageList selectPicturesImageList1;
		private System.Windows.Forms.PictureBox TopPanelLeftLogo;
		/// <summary>
		/// Holds the single item menuItem1, added in InitializeComponent.
		/// </summary>
		public System.Windows.Forms.ContextMenu contextMenu;

		public System.Windows.Forms.MenuItem menuItem1;
		/// <summary>
		/// InitializeComponent never assigns this, so Dispose checks it for null before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The progress bar and label1 sit in the button strip; label1 shows the same loading text
		/// that LocaleCargando gives the view control.
		/// </summary>
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
		public System.Windows.Forms.Label label1;

		//Properties
		public string PathCodecs
		{
			set
			{
				// The codec path is not kept on the form, so the getter returns whatever the view
				// control currently holds.
				selectPicturesViewControl1.PathCodecs = value;
			}
			get
			{
				return selectPicturesViewControl1.PathCodecs;
			}
		}

		public SelectPicturesSelectionMode SelectionMode
		{
			get{ return selectPicturesViewControl1.SelectionMode;}
			set
			{
				// Only the two multiple-folder modes show button1. For example,
				// MultipleSelectMultipleFolders shows it and every other mode hides it.
				// InitializeComponent sets the view control's mode directly, so button1's
				// visibility follows the mode only after this setter has run.
				if(value==SelectPicturesSelectionMode.MultipleSelectMultipleFolders||value==SelectPicturesSelectionMode.MultipleSelectStickyMultipleFolders)
				{
					selectPicturesImageList1.button1.Visible = true;
				}
				else
				{
					selectPicturesImageList1.button1.Visible = false;
				}
				// The button's visibility is updated before the mode reaches the view control.
				selectPicturesViewControl1.SelectionMode = value;
			} 
		}

		public bool ModalMode
		{
			get
			{
				return modalMode;
			}
			set
			{
				modalMode = value;
				// The right buttons close the form only in modal mode; the closing handlers are
				// detached first, so repeated assignments never attach them twice.
				this.ButtonRight1.Click -= new EventHandler(this.ButtonRight1_Click);
				this.ButtonRight2.Click -= new EventHandler(this.ButtonRight2_Click);
				if (modalMode)
				{
					this.ButtonRight1.Click += new EventHandler(this.ButtonRight1_Click);
					this.ButtonRight2.Click += new EventHandler(this.ButtonRight2_Click);
				}
			}
		}


		/// <summary>
		/// ModalMode starts false, so ButtonRight1 and ButtonRight2 do nothing until ModalMode is
		/// set to true or handlers are added through the On…Click properties.
		/// </summary>
		public SelectFolder()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectFolder));
			Infragistics.Win.Appearance _appTreeExpandedNodeAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _appTreeHoverNodeAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _appTreeNormalNodeAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _appTreeSelectedNodeAppearance = new Infragistics.Win.Appearance();
			this.TopPanel = new fenvavik.CommonControls.BorderPanel();
			this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
			this.TopPanelLeftLogo = new System.Windows.Forms.PictureBox();
			this.BottomPanel = new fenvavik.CommonControls.BorderPanel();
			this.bottomPanelLogo = new System.Windows.Forms.PictureBox();
			this.fenvavikRightsLabel = new System.Windows.Forms.Label();
			this.LeftPanel = new fenvavik.CommonControls.BorderPanel();
			this.treeControl = new fenvavik.CommonControls.TreePanel();
			this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.infoPanel1 = new fenvavik.CommonControls.InfoPanel();
			this.ButtonPanel = new fenvavik.CommonControls.BorderPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonLeft2 = new System.Windows.Forms.Button();
			this.buttonLeft1 = new System.Windows.Forms.Button();
			this.ButtonRight2 = new System.Windows.Forms.Button();
			this.ButtonRight1 = new System.Windows.Forms.Button();
			this.templateBackPanel = new fenvavik.CommonControls.BorderPanel();
			this.selectPicturesViewControl1 = new SelectPicturesViewControl();
			this.selectPicturesImageList1 = new SelectPicturesImageList();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.TopPanel.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.LeftPanel.SuspendLayout();
			this.ButtonPanel.SuspendLayout();
			this.templateBackPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TopPanel
			// 
			this.TopPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.TopPanel.BackColor = System.Drawing.Color.Black;
			this.TopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopPanel.BackgroundImage")));
			this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileBoth;
			this.TopPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.TopPanel.Controls.Add(this.TopPanelPictureRight);
			this.TopPanel.Controls.Add(this.TopPanelLeftLogo);
			this.TopPanel.Location = new System.Drawing.Point(0, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(1024, 116);
			this.TopPanel.TabIndex = 0;
			// 
			// TopPanelPictureRight
			// 
			this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelPictureRight.Location = new System.Drawing.Point(668, 0);
			this.TopPanelPictureRight.Name = "TopPanelPictureRight";
			this.TopPanelPictureRight.Size = new System.Drawing.Size(348, 116);
			this.TopPanelPictureRight.TabIndex = 1;
			this.TopPanelPictureRight.TabStop = false;
			// 
			// TopPanelLeftLogo
			// 
			this.TopPanelLeftLogo.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelLeftLogo.Location = new System.Drawing.Point(0, 0);
			this.TopPanelLeftLogo.Name = "TopPanelLeftLogo";
			this.TopPanelLeftLogo.Size = new System.Drawing.Size(343, 116);
			this.TopPanelLeftLogo.TabIndex = 0;
			this.TopPanelLeftLogo.TabStop = false;
			// 
			// BottomPanel
			// 
			this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.BottomPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.BottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BottomPanel.BackgroundImage")));
			this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileBoth;
			this.BottomPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.BottomPanel.Controls.Add(this.bottomPanelLogo);
			this.BottomPanel.Controls.Add(this.fenvavikRightsLabel);
			this.BottomPanel.Location = new System.Drawing.Point(0, 665);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(1024, 26);
			this.BottomPanel.TabIndex = 1;
			// 
			// bottomPanelLogo
			// 
			this.bottomPanelLogo.BackColor = System.Drawing.Color.Transparent;
			this.bottomPanelLogo.Image = ((System.Drawing.Image)(resources.GetObject("bottomPanelLogo.Image")));
			this.bottomPanelLogo.Location = new System.Drawing.Point(8, 0);
			this.bottomPanelLogo.Name = "bottomPanelLogo";
			this.bottomPanelLogo.Size = new System.Drawing.Size(182, 26);
			this.bottomPanelLogo.TabIndex = 1;
			this.bottomPanelLogo.TabStop = false;
			// 
			// fenvavikRightsLabel
			// 
			this.fenvavikRightsLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.fenvavikRightsLabel.BackColor = System.Drawing.Color.Transparent;
			this.fenvavikRightsLabel.Location = new System.Drawing.Point(416, 0);
			this.fenvavikRightsLabel.Name = "fenvavikRightsLabel";
			this.fenvavikRightsLabel.Size = new System.Drawing.Size(584, 26);
			this.fenvavikRightsLabel.TabIndex = 0;
			this.fenvavikRightsLabel.Text = "fenvavikRights";
			this.fenvavikRightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LeftPanel
			// 
			this.LeftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.LeftPanel.BackColor = System.Drawing.Color.Gray;
			this.LeftPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileBoth;
			this.LeftPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.LeftPanel.Controls.Add(this.treeControl);
			this.LeftPanel.Controls.Add(this.infoPanel1);
			this.LeftPanel.Location = new System.Drawing.Point(0, 116);
			this.LeftPanel.Name = "LeftPanel";
			this.LeftPanel.Size = new System.Drawing.Size(326, 462);
			this.LeftPanel.TabIndex = 2;
			// 
			// treeControl
			// 
			this.treeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.treeControl.BackColor = System.Drawing.Color.Brown;
			this.treeControl.ExpandedNodeAppearance = _appTreeExpandedNodeAppearance;
			this.treeControl.HoverNodeApperance = _appTreeHoverNodeAppearance;
			this.treeControl.LineWidth = 1F;
			this.treeControl.Location = new System.Drawing.Point(8, 125);
			this.treeControl.Name = "treeControl";
			this.treeControl.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.treeControl.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Default;
			this.treeControl.NormalNodeAppearance = _appTreeNormalNodeAppearance;
			this.treeControl.Selected = new Infragistics.Win.UltraWinTree.UltraTreeNode[0];
			this.treeControl.SelectedNodeAppearance = _appTreeSelectedNodeAppearance;
			this.treeControl.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Default;
			this.treeControl.ShowLines = true;
			this.treeControl.Size = new System.Drawing.Size(310, 329);
			this.treeControl.SquareBackColor = System.Drawing.Color.WhiteSmoke;
			this.treeControl.SquareLineColor = System.Drawing.Color.DimGray;
			this.treeControl.TabBackColor = System.Drawing.Color.DimGray;
			this.treeControl.TabIndex = 1;
			this.treeControl.TitleAlignment = System.Drawing.StringAlignment.Near;
			this.treeControl.TitleColor = System.Drawing.Color.White;
			this.treeControl.TitleFont = new System.Drawing.Font("Arial Black", 8F);
			this.treeControl.TitleString = "";
			this.treeControl.TreeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeControl.TreeImageList = null;
			this.treeControl.TreeImageSize = new System.Drawing.Size(16, 16);
			this.treeControl.TreeSelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
			// 
			// ultraProgressBar1
			// 
			this.ultraProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraProgressBar1.Location = new System.Drawing.Point(342, 5);
			this.ultraProgressBar1.Name = "ultraProgressBar1";
			this.ultraProgressBar1.Size = new System.Drawing.Size(120, 18);
			this.ultraProgressBar1.TabIndex = 4;
			this.ultraProgressBar1.Text = "[Formatted]";
			// 
			// infoPanel1
			// 
			this.infoPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.infoPanel1.ContentColor = System.Drawing.Color.Gray;
			this.infoPanel1.ContentFont = new System.Drawing.Font("Arial", 8F);
			this.infoPanel1.ContentString = "";
			this.infoPanel1.HorizontalTextAlign = System.Drawing.StringAlignment.Near;
			this.infoPanel1.InfoBitmapOffsetX = 10;
			this.infoPanel1.InfoBitmapOffsetY = 10;
			this.infoPanel1.InfoImage = ((System.Drawing.Bitmap)(resources.GetObject("infoPanel1.InfoImage")));
			this.infoPanel1.LineColor = System.Drawing.Color.Gray;
			this.infoPanel1.LineWidth = 1F;
			this.infoPanel1.Location = new System.Drawing.Point(8, 16);
			this.infoPanel1.Name = "infoPanel1";
			this.infoPanel1.Size = new System.Drawing.Size(310, 98);
			this.infoPanel1.StringsRectOffsetBottom = 5;
			this.infoPanel1.StringsRectOffsetLeft = 40;
			this.infoPanel1.StringsRectOffsetRight = 20;
			this.infoPanel1.StringsRectOffsetTop = 15;
			this.infoPanel1.TabIndex = 0;
			this.infoPanel1.TitleColor = System.Drawing.Color.Orange;
			this.infoPanel1.TitleFont = new System.Drawing.Font("Arial", 8F);
			this.infoPanel1.TitleString = "";
			this.infoPanel1.VerticalTextAlign = System.Drawing.StringAlignment.Near;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonPanel.BackColor = System.Drawing.Color.Brown;
			this.ButtonPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonPanel.BackgroundImage")));
			this.ButtonPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileBoth;
			this.ButtonPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.ButtonPanel.Controls.Add(this.label1);
			this.ButtonPanel.Controls.Add(this.ultraProgressBar1);
			this.ButtonPanel.Controls.Add(this.buttonLeft2);
			this.ButtonPanel.Controls.Add(this.buttonLeft1);
			this.ButtonPanel.Controls.Add(this.ButtonRight2);
			this.ButtonPanel.Controls.Add(this.ButtonRight1);
			this.ButtonPanel.Location = new System.Drawing.Point(326, 552);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(690, 26);
			this.ButtonPanel.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(237, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 12);
			this.label1.TabIndex = 5;
			this.label1.Text = "Cargando...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonLeft2
			// 
			this.buttonLeft2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonLeft2.Location = new System.Drawing.Point(128, 4);
			this.buttonLeft2.Name = "buttonLeft2";
			this.buttonLeft2.Size = new System.Drawing.Size(96, 20);
			this.buttonLeft2.TabIndex = 3;
			this.buttonLeft2.Text = "buttonLeft2";
			// 
			// buttonLeft1
			// 
			this.buttonLeft1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonLeft1.Location = new System.Drawing.Point(23, 4);
			this.buttonLeft1.Name = "buttonLeft1";
			this.buttonLeft1.Size = new System.Drawing.Size(96, 20);
			this.buttonLeft1.TabIndex = 2;
			this.buttonLeft1.Text = "buttonLeft1";
			// 
			// ButtonRight2
			// 
			this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonRight2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ButtonRight2.Location = new System.Drawing.Point(473, 4);
			this.ButtonRight2.Name = "ButtonRight2";
			this.ButtonRight2.Size = new System.Drawing.Size(96, 20);
			this.ButtonRight2.TabIndex = 1;
			this.ButtonRight2.Text = "buttonRight2";
			// 
			// ButtonRight1
			// 
			this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonRight1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ButtonRight1.Location = new System.Drawing.Point(578, 4);
			this.ButtonRight1.Name = "ButtonRight1";
			this.ButtonRight1.Size = new System.Drawing.Size(96, 20);
			this.ButtonRight1.TabIndex = 0;
			this.ButtonRight1.Text = "buttonRight1";
			// 
			// templateBackPanel
			// 
			this.templateBackPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.templateBackPanel.BackColor = System.Drawing.Color.White;
			this.templateBackPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileVert;
			this.templateBackPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.templateBackPanel.Controls.Add(this.selectPicturesViewControl1);
			this.templateBackPanel.Location = new System.Drawing.Point(326, 116);
			this.templateBackPanel.Name = "templateBackPanel";
			this.templateBackPanel.Size = new System.Drawing.Size(690, 436);
			this.templateBackPanel.TabIndex = 4;
			// 
			// selectPicturesViewControl1
			// 
			this.selectPicturesViewControl1.AppBackSelectionColor = System.Drawing.Color.BlueViolet;
			this.selectPicturesViewControl1.AppInfoTextColor = System.Drawing.Color.Black;
			this.selectPicturesViewControl1.AppLineSelectionColor = System.Drawing.Color.Black;
			this.selectPicturesViewControl1.AppNoPictureTextColor = System.Drawing.Color.Black;
			this.selectPicturesViewControl1.AppNormalPictureLineColor = System.Drawing.Color.Gray;
			this.selectPicturesViewControl1.AppSelectedBackColor1 = System.Drawing.Color.White;
			this.selectPicturesViewControl1.AppSelectedBackTextColor = System.Drawing.Color.Gray;
			this.selectPicturesViewControl1.AppSelectedLineColor = System.Drawing.Color.DarkGray;
			this.selectPicturesViewControl1.BackColor = System.Drawing.Color.Silver;
			this.selectPicturesViewControl1.BackColor2 = System.Drawing.Color.Gray;
			this.selectPicturesViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectPicturesViewControl1.ImProc = null;
			this.selectPicturesViewControl1.LocaleCargando = "Cargando...";
			this.selectPicturesViewControl1.Location = new System.Drawing.Point(0, 0);
			this.selectPicturesViewControl1.Name = "selectPicturesViewControl1";
			this.selectPicturesViewControl1.PathCodecs = null;
			this.selectPicturesViewControl1.Paths = null;
			this.selectPicturesViewControl1.SelectionMode = SelectPicturesSelectionMode.MultipleSelectMultipleFolders;
			this.selectPicturesViewControl1.Size = new System.Drawing.Size(690, 436);
			this.selectPicturesViewControl1.TabIndex = 0;
			this.selectPicturesViewControl1.ThumbWidth = 128;
			// 
			// selectPicturesImageList1
			// 
			this.selectPicturesImageList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.selectPicturesImageList1.BackColor = System.Drawing.Color.White;
			this.selectPicturesImageList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("selectPicturesImageList1.BackgroundImage")));
			this.selectPicturesImageList1.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileBoth;
			this.selectPicturesImageList1.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.selectPicturesImageList1.LeftMargin = 326;
			this.selectPicturesImageList1.LimitPixels = 16;
			this.selectPicturesImageList1.Location = new System.Drawing.Point(0, 578);
			this.selectPicturesImageList1.Margin = 8;
			this.selectPicturesImageList1.Name = "selectPicturesImageList1";
			this.selectPicturesImageList1.Size = new System.Drawing.Size(1016, 87);
			this.selectPicturesImageList1.TabIndex = 5;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Recargar";
			// 
			// SelectFolder
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(1016, 693);
			this.Controls.Add(this.LeftPanel);
			this.Controls.Add(this.templateBackPanel);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.selectPicturesImageList1);
			this.Controls.Add(this.TopPanel);
			this.MinimumSize = new System.Drawing.Size(1024, 720);
			this.Name = "SelectFolder";
			this.Text = "Titulo";
			this.TopPanel.ResumeLayout(false);
			this.BottomPanel.ResumeLayout(false);
			this.LeftPanel.ResumeLayout(false);
			this.ButtonPanel.ResumeLayout(false);
			this.templateBackPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		//EVENTS

		public EventHandler OnButtonRight1Click
		{
			// Each assignment adds another handler rather than replacing one. Assigning the same
			// delegate twice makes it run twice per click, and a set-only property offers no way
			// to remove it. In modal mode these handlers run alongside the closing handler.
			set{ButtonRight1.Click += value;}
		}

		public EventHandler OnButtonRight2Click
		{
			set{ButtonRight2.Click += value;}
		}

		public EventHandler OnButtonLeft1Click
		{
			set{buttonLeft1.Click += value;}
		}

		public EventHandler OnButtonLeft2Click
		{
			set{buttonLeft2.Click += value;}
		}

		public EventHandler OnButtonLeft3Click
		{
			// The handler goes on the strip's button1, which is only visible in the
			// multiple-folder selection modes.
			set{selectPicturesImageList1.button1.Click += value;}
		}

		// Locale data
		public string LocaleCargando
		{
			// The label next to the progress bar and the view control take the same loading text.
			set{label1.Text = value; selectPicturesViewControl1.LocaleCargando = value;}
		}


		public string LocaleInfoPanelTitle
		{
			set
			{
				// Title text drawn in the info panel at the top of the left panel;
				// InitializeComponent leaves it empty.
				infoPanel1.TitleString = value;
			}
		}
		public  string LocaleInfoPanelContent
		{
			set
			{
				// Body text of the info panel, placed inside the rectangle set by the
				// AppInfoPanelStringsRectOffset properties.
				infoPanel1.ContentString = value;
			}
		}
		public string LocaleWindowTitle
		{
			// Replaces the caption "Titulo" set in InitializeComponent.
			set{this.Text = value;}
		}
		public string LocaleButtonRight1
		{
			set{ButtonRight1.Text = value;}
		}
		public string LocaleButtonRight2
		{
			set{ButtonRight2.Text = value;}
		}
		public string LocaleButtonLeft1
		{
			set{buttonLeft1.Text = value;}
		}
		public string LocaleButtonLeft2
		{
			set{buttonLeft2.Text = value;}
		}
		public string LocaleButtonLeft3
		{
			// Text for the strip's button1, the button that OnButtonLeft3Click wires.
			set{selectPicturesImageList1.button1.Text = value;}
		}
		public string LocaleFenvavikRights
		{
			set{fenvavikRightsLabel.Text = value;}
		}
		public string LocaleDirectoryTree
		{
			set
			{
				// Title drawn above the directory tree; InitializeComponent leaves it empty.
				treeControl.TitleString = value;
			}
		}

		//App data
		public  System.Drawing.Font AppFenvavikRightsFont
		{
			set
			{
				// Only the footer label changes; the form's own font is untouched.
				fenvavikRightsLabel.Font = value;
			}
		}

		public System.Drawing.Color AppFenvavikRightsTextColor
		{
			set
			{
				fenvavikRightsLabel.ForeColor = value;
			}
		}

		public System.Drawing.Font AppButtonRight1Font
		{
			set
			{
				ButtonRight1.Font = value;
			}
		}
		public System.Drawing.Color AppButtonRight1TextColor
		{
			set
			{
				ButtonRight1.ForeColor = value;
			}
		}
		public System.Drawing.Font AppButtonRight2Font
		{
			set
			{
				ButtonRight2.Font = value;
			}
		}
		public System.Drawing.Color AppButtonRight2TextColor
		{
			set
			{
				ButtonRight2.ForeColor = value;
			}
		}
		public System.Drawing.Font AppButtonLeft1Font
		{
			set
			{
				buttonLeft1.Font = value;
			}
		}
		public System.Drawing.Color AppButtonLeft1TextColor
		{
			set
			{
				buttonLeft1.ForeColor = value;
			}
		}
		public System.Drawing.Font AppButtonLeft2Font
		{
			set
			{
				buttonLeft2.Font = value;
			}
		}
		public System.Drawing.Color AppButtonLeft2TextColor
		{
			set
			{
				buttonLeft2.ForeColor = value;
			}
		}


		public System.Drawing.Color AppInfoPanelTitleColor
		{
			set
			{
				infoPanel1.TitleColor = value;
			}
		}
		public System.Drawing.Font AppInfoPanelTitleFont
		{
			set{infoPanel1.TitleFont = value;}
		}
		public System.Drawing.Color AppInfoPanelContentColor
		{
			set
			{
				infoPanel1.ContentColor = value;
			}
		}
		public System.Drawing.Font AppInfoPanelContentFont
		{
			set{infoPanel1.ContentFont = value;}
		}
		public int AppInfoPanelStringsRectOffsetLeft
		{
			// The four offsets move the text rectangle inside the info panel. InitializeComponent
			// starts them at left 40, right 20, top 15 and bottom 5.
			set{infoPanel1.StringsRectOffsetLeft = value;}
		}
		public int AppInfoPanelStringsRectOffsetRight
		{
			set{infoPanel1.StringsRectOffsetRight = value;}
		}
		public int AppInfoPanelStringsRectOffsetTop
		{
			set{infoPanel1.StringsRectOffsetTop = value;}
		}
		public int AppInfoPanelStringsRectOffsetBottom
		{
			set{infoPanel1.StringsRectOffsetBottom = value;}
		}
		public StringAlignment AppInfoPanelHorizontalTextAlign
		{
			set{infoPanel1.HorizontalTextAlign = value;}
		}
		public StringAlignment AppInfoPanelVerticalTextAlign
		{
			set{infoPanel1.VerticalTextAlign = value;}
		}
		public Bitmap AppInfoPanelLogo
		{
			// Picture drawn in the info panel, replacing the resource image loaded in
			// InitializeComponent.
			set{infoPanel1.InfoImage = value;}
		}
		public int AppInfoPanelLogoOffsetX
		{
			// Places the info image within the panel; both offsets start at 10.
			set{infoPanel1.InfoBitmapOffsetX = value;}
		}
		public int AppInfoPanelLogoOffsetY
		{
			set{infoPanel1.InfoBitmapOffsetY = value;}
		}
		public System.Drawing.Color AppInfoPanelBackColor
		{
			set{infoPanel1.BackColor = value;}
		}
		public System.Drawing.Color AppInfoPanelLineColor
		{
			set{infoPanel1.LineColor = value;}
		}
		public float AppInfoPanelLineWidth
		{
			set{infoPanel1.LineWidth = value;}
		}


		public System.Drawing.Font AppTreeTitleFont
		{
			set
			{
				treeControl.TitleFont = value;
			}
		}
		public System.Drawing.Color AppTreeTitleColor
		{
			set
			{
				treeControl.TitleColor = value;
			}
		}
		public StringAlignment AppTreeTitleAlignment
		{
			set
			{
				treeControl.TitleAlignment = value;
			}
		}
		public Color AppTreeTitleTabBackgroundColor
		{
			set
			{
				treeControl.TabBackColor = value;
			}
		}
		public Color AppTreeBackSquareBackgroundColor
		{
			set
			{
				treeControl.SquareBackColor = value;
			}
		}
		public Color AppTreeBackSquareLineColor
		{
			set
			{
				treeControl.SquareLineColor = value;
			}
		}
		public float AppTreeBackSquareLineWidth
		{
			set
			{
				// This writes the tree's LineWidth, which InitializeComponent sets to 1.
				treeControl.LineWidth = value;
			}
		}
		public ImageList AppTreeImageList
		{
			set
			{
				// InitializeComponent sets the tree's image list to null, so the getter returns
				// null until a list is assigned here.
				treeControl.TreeImageList = value;
			}
			get
			{
					return treeControl.TreeImageList;
			}
		}
		public Size AppTreeImageSize
		{
			set
			{
				// InitializeComponent starts the size at 16 by 16.
				treeControl.TreeImageSize = value;
			}
			get
			{
				return treeControl.TreeImageSize;
			}
		}
		public Color AppTreeNodeConnectorColor
		{
			set
			{
				treeControl.NodeConnectorColor = value;
			}
		}
		public NodeConnectorStyle AppTreeNodeConnectorStyle
		{
			set
			{
				treeControl.NodeConnectorStyle = value;
			}
		}
		public bool AppTreeShowLines
		{
			set
			{
				treeControl.ShowLines = value;
			}
		}
		public ShowExpansionIndicator AppTreeShowExpansionIndicator
		{
			set
			{
				treeControl.ShowExpansionIndicator = value;
			}
		}
		public SelectType AppTreeSelectionType
		{
			set
			{
				treeControl.TreeSelectionType = value;
			}
		}
		public NodeStyle AppTreeNodeStyle
		{
			set
			{
				treeControl.NodeStyle = value;
			}
		}
		public Font AppTreeNodesFont
		{
			set
			{
				treeControl.TreeFont = value;
			}
		}
		public System.Drawing.Image AppTreeNormalNodeImageIndex
		{
			set
			{
				// Despite the name, this takes an Image and writes it to the normal-node
				// appearance's Image. The other node-state setters below work the same way.
				treeControl.NormalNodeAppearance.Image = value;
			}
		}
		public Color AppTreeNormalNodeForeColor
		{
			set
			{
				treeControl.NormalNodeAppearance.ForeColor = value;
			}
		}
		public Color AppTreeNormalNodeBackColor
		{
			set
			{
				treeControl.NormalNodeAppearance.BackColor = value;
			}
		}
		public System.Drawing.Image AppTreeExpandedNodeImageIndex
		{
			set
			{
				treeControl.ExpandedNodeAppearance.Image = value;
			}
		}
		public Color AppTreeExpandedNodeForeColor
		{
			set
			{
				treeControl.ExpandedNodeAppearance.ForeColor = value;
			}
		}
		public Color AppTreeExpandedNodeBackColor
		{
			set
			{
				treeControl.ExpandedNodeAppearance.BackColor = value;
			}
		}
		public System.Drawing.Image AppTreeSelectedNodeImageIndex
		{
			set
			{
				treeControl.SelectedNodeAppearance.Image = value;
			}
		}
		public Color AppTreeSelectedNodeForeColor
		{
			set
			{
				treeControl.SelectedNodeAppearance.ForeColor = value;
			}
		}
		public Color AppTreeSelectedNodeBackColor
		{
			set
			{
				treeControl.SelectedNodeAppearance.BackColor = value;
			}
		}
		public System.Drawing.Image AppTreeHoverNodeImageIndex
		{
			set
			{
				// The tree exposes its hover appearance under the spelling HoverNodeApperance,
				// used here as it stands.
				treeControl.HoverNodeApperance.Image = value;
			}
		}
		public Color AppTreeHoverNodeForeColor
		{
			set
			{
				treeControl.HoverNodeApperance.ForeColor = value;
			}
		}
		public Color AppTreeHoverNodeBackColor
		{
			set
			{
				treeControl.HoverNodeApperance.BackColor = value;
			}
		}
		public Bitmap AppBackTemplateTexture
		{
			set
			{
				// The central panel tiles its texture vertically, while the other panels tile
				// theirs both ways.
				templateBackPanel.BackgroundImage = value;
			}
		}
		public Bitmap AppButtonPanelTexture
		{
			set{ButtonPanel.BackgroundImage = value;}
		}
		public Bitmap AppBottomPanelTexture
		{
			set{BottomPanel.BackgroundImage = value;}
		}
		public Bitmap AppTopPanelTexture
		{
			set{TopPanel.BackgroundImage = value;}
		}
		public Bitmap AppTopPanelLeftImage
		{
			// AppTopPanelLeftImage and AppTopPanelLeftLogo both write TopPanelLeftLogo.Image, so
			// whichever is set last wins.
			set{TopPanelLeftLogo.Image = value;}
		}
		public Bitmap AppTopPanelRightImage
		{
			// The right banner picture is anchored top-right, so it stays against the right edge
			// when the form widens.
			set{TopPanelPictureRight.Image = value;}
		}
		public Bitmap AppTopPanelLeftLogo
		{
			set{TopPanelLeftLogo.Image = value;}
		}
		public Bitmap AppBottomPanelLogo
		{
			set{bottomPanelLogo.Image = value;}
		}


		public void StopLoadThread()
		{
			// Forwards to the view control; the form itself starts and tracks no thread.
			selectPicturesViewControl1.StopLoadThread();
		}

		public void SelectAll()
		{
			// SelectAll, UnSelectAll and ClearAllSelected each pass true to the matching
			// view-control method.
			selectPicturesViewControl1.SelectAll(true);
		}
		public void UnSelectAll()
		{
			selectPicturesViewControl1.UnSelectAll(true);
		}
		public void ClearAllSelected()
		{
			selectPicturesViewControl1.ClearAllSelected(true);
		}
		public void ClearCache()
		{
			// Forwards to the view control's own ClearCache.
			selectPicturesViewControl1.ClearCache();
		}

		public void Reload()
		{
			// Assigning Paths to itself makes the view control's setter run again with the current
			// value. Whether that reloads the pictures is decided by that setter.
			selectPicturesViewControl1.Paths = selectPicturesViewControl1.Paths;
		}

		#region Dialog Return value resolver
		private void ButtonRight1_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set before Close, so a caller of ShowDialog receives OK. This
			// handler is attached only while ModalMode is true.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void ButtonRight2_Click(object sender, System.EventArgs e)
		{
			// This sets DialogResult.None rather than OK before closing; it is attached only while
			// ModalMode is true.
			this.DialogResult = DialogResult.None;
			this.Close();
		}
		#endregion
	}
}
