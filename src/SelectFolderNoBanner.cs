/*
 * Builds a picture-selection window with a directory tree and info panel on the left, a picture
 * view in the centre, a button bar with a loading label and progress bar, a selected-images strip,
 * and a bottom strip with logo and label. Most public members forward to one inner control: Locale
 * setters set texts, App setters set fonts, colours, images and offsets, and the OnButton setters
 * add click handlers. Picture state (paths, codecs, image processing, selection mode) is held by
 * selectPicturesViewControl1, and the form's methods delegate to it. The right buttons close the
 * form only after ModalMode is set to true.
 */
namespace fenvavik.utils
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinTree;
	using fenvavik.utils.Image;
	using fenvavik;

	/// <summary>
	/// Summary description for SelectFolder.
	/// </summary>
	public class SelectFolderNoBanner : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controls that callers use directly are public; the panels, logo and rights label are
		/// private and are reached only through the App and Locale setters.
		/// </summary>
		private fenvavik.CommonControls.BorderPanel BottomPanel;
		private fenvavik.CommonControls.BorderPanel LeftPanel;
		private fenvavik.CommonControls.BorderPanel ButtonPanel;
		private fenvavik.CommonControls.InfoPanel infoPanel1;
		public System.Windows.Forms.Button ButtonRight2;
		public System.Windows.Forms.Button ButtonRight1;
		private System.Windows.Forms.Label fenvavikRightsLabel;
		public fenvavik.CommonControls.TreePanel treeControl;
		private fenvavik.CommonControls.BorderPanel templateBackPanel;
		private System.Windows.Forms.PictureBox bottomPanelLogo;
		public System.Windows.Forms.Button buttonLeft1;
		public System.Windows.Forms.Button buttonLeft2;
		public SelectPicturesViewControl selectPicturesViewControl1;
		public SelectPicturesImageList selectPicturesImageList1;
		public System.Windows.Forms.ContextMenu contextMenu;
		public System.Windows.Forms.MenuItem menuItem1;
		public System.Windows.Forms.Label label1;
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;

		/// <summary>
		/// The view control holds this value; the form keeps no copy. InitializeComponent sets it
		/// to null.
		/// </summary>
		public string PathCodecs
		{
			get
			{
				return this.selectPicturesViewControl1.PathCodecs;
			}
			set
			{
				this.selectPicturesViewControl1.PathCodecs = value;
			}
		}

		/// <summary>
		/// Also stored only in the view control, and also set to null by InitializeComponent.
		/// </summary>
		public fenvavik.utils.Image.ImageProcessing ImProc
		{
			get
			{
				return this.selectPicturesViewControl1.ImProc;
			}
			set
			{
				this.selectPicturesViewControl1.ImProc = value;
			}
		}

		/// <summary>
		/// Reads the mode back from the view control, so it also reports the
		/// MultipleSelectMultipleFolders mode set in InitializeComponent.
		/// </summary>
		public SelectPicturesSelectionMode SelectionMode
		{
			get
			{
				return this.selectPicturesViewControl1.SelectionMode;
			}
			set
			{
				// Only the two multiple-folder modes show the image list's button1, the same
				// button that OnButtonLeft3Click and LocaleButtonLeft3 target. Any other mode
				// hides it.
				if(value==SelectPicturesSelectionMode.MultipleSelectMultipleFolders ||
					value==SelectPicturesSelectionMode.MultipleSelectStickyMultipleFolders)
				{
					this.selectPicturesImageList1.button1.Visible=true;
				}
				else
				{
					this.selectPicturesImageList1.button1.Visible=false;
				}
				// InitializeComponent assigns the view control's mode directly rather than through
				// this setter, so button1's visibility at construction is whatever the image list
				// gives it.
				this.selectPicturesViewControl1.SelectionMode=value;
			}
		}

		/// <summary>
		/// Starts false, so a new form has no close handlers on its right buttons.
		/// </summary>
		private bool modalMode=false;
		/// <summary>
		/// Returns only this flag. It does not show whether other handlers were added through
		/// OnButtonRight1Click or OnButtonRight2Click.
		/// </summary>
		public bool ModalMode
		{
			get
			{
				return this.modalMode;
			}
			set
			{
				// Only modal mode wires ButtonRight1 and ButtonRight2 to close the form. The pair
				// is detached first, so repeated assignments never subscribe it twice.
				this.modalMode=value;
				this.ButtonRight1.Click-=new EventHandler(this.ButtonRight1_Click);
				this.ButtonRight2.Click-=new EventHandler(this.ButtonRight2_Click);
				if (this.modalMode)
				{
					this.ButtonRight1.Click+=new EventHandler(this.ButtonRight1_Click);
					this.ButtonRight2.Click+=new EventHandler(this.ButtonRight2_Click);
				}
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// No click handlers are attached here. The right buttons only close the form once
		/// ModalMode has been set to true.
		/// </summary>
		public SelectFolderNoBanner()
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
			// Only the designer container is disposed here. The child controls are disposed by the
			// base Form through its Controls collection.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Forwards to the view control, which owns the loading work.
		/// </summary>
		public void StopLoadThread()
		{
			selectPicturesViewControl1.StopLoadThread();
		}

		/// <summary>
		/// SelectAll, UnSelectAll and ClearAllSelected each pass true to the matching view-control
		/// method. What that flag controls is decided in the view control.
		/// </summary>
		public void SelectAll()
		{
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
		/// <summary>
		/// Forwards to the view control, which holds any cache.
		/// </summary>
		public void ClearCache()
		{
			selectPicturesViewControl1.ClearCache();
		}
		public void Reload()
		{
			// Assigns the view control's current Paths back to itself, so its Paths setter runs
			// again with the same value. Reload depends on that setter acting on every assignment,
			// not only on a change.
			selectPicturesViewControl1.Paths=selectPicturesViewControl1.Paths;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectFolderNoBanner));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.BottomPanel = new fenvavik.CommonControls.BorderPanel();
			this.bottomPanelLogo = new System.Windows.Forms.PictureBox();
			this.fenvavikRightsLabel = new System.Windows.Forms.Label();
			this.LeftPanel = new fenvavik.CommonControls.BorderPanel();
			this.treeControl = new fenvavik.CommonControls.TreePanel();
			this.infoPanel1 = new fenvavik.CommonControls.InfoPanel();
			this.ButtonPanel = new fenvavik.CommonControls.BorderPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.buttonLeft2 = new System.Windows.Forms.Button();
			this.buttonLeft1 = new System.Windows.Forms.Button();
			this.ButtonRight2 = new System.Windows.Forms.Button();
			this.ButtonRight1 = new System.Windows.Forms.Button();
			this.templateBackPanel = new fenvavik.CommonControls.BorderPanel();
			this.selectPicturesViewControl1 = new fenvavik.utils.SelectPicturesViewControl();
			this.selectPicturesImageList1 = new fenvavik.utils.SelectPicturesImageList();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.BottomPanel.SuspendLayout();
			this.LeftPanel.SuspendLayout();
			this.ButtonPanel.SuspendLayout();
			this.templateBackPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// BottomPanel
			// 
			this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Bottom)));
			this.BottomPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.BottomPanel.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("BottomPanel.BackgroundImage")));
			this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.AcrossAndDown;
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
			this.fenvavikRightsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.fenvavikRightsLabel.BackColor = System.Drawing.Color.Transparent;
			this.fenvavikRightsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fenvavikRightsLabel.ForeColor = System.Drawing.Color.White;
			this.fenvavikRightsLabel.Location = new System.Drawing.Point(416, 0);
			this.fenvavikRightsLabel.Name = "fenvavikRightsLabel";
			this.fenvavikRightsLabel.Size = new System.Drawing.Size(584, 26);
			this.fenvavikRightsLabel.TabIndex = 0;
			this.fenvavikRightsLabel.Text = "fenvavikRights";
			this.fenvavikRightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LeftPanel
			// 
			this.LeftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.LeftPanel.BackColor = System.Drawing.Color.Gray;
			this.LeftPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.AcrossAndDown;
			this.LeftPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.LeftPanel.Controls.Add(this.treeControl);
			this.LeftPanel.Controls.Add(this.infoPanel1);
			this.LeftPanel.Location = new System.Drawing.Point(0, 0);
			this.LeftPanel.Name = "LeftPanel";
			this.LeftPanel.Size = new System.Drawing.Size(326, 578);
			this.LeftPanel.TabIndex = 2;
			// 
			// treeControl
			// 
			this.treeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Bottom));
			this.treeControl.BackColor = System.Drawing.Color.Brown;
			this.treeControl.ExpandedNodeAppearance = appearance3;
			this.treeControl.HoverNodeApperance = appearance1;
			this.treeControl.LineWidth = 1F;
			this.treeControl.Location = new System.Drawing.Point(8, 125);
			this.treeControl.Name = "treeControl";
			this.treeControl.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.treeControl.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
			this.treeControl.NormalNodeAppearance = appearance2;
			this.treeControl.Selected = new Infragistics.Win.UltraWinTree.UltraTreeNode[0];
			this.treeControl.SelectedNodeAppearance = appearance4;
			this.treeControl.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Default;
			this.treeControl.ShowLines = true;
			this.treeControl.Size = new System.Drawing.Size(310, 445);
			this.treeControl.SquareBackColor = System.Drawing.Color.WhiteSmoke;
			this.treeControl.SquareLineColor = System.Drawing.Color.DimGray;
			this.treeControl.TabBackColor = System.Drawing.Color.DimGray;
			this.treeControl.TabIndex = 1;
			this.treeControl.TitleAlignment = System.Drawing.StringAlignment.Near;
			this.treeControl.TitleColor = System.Drawing.Color.White;
			this.treeControl.TitleFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeControl.TitleString = "";
			this.treeControl.TreeFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeControl.TreeImageList = null;
			this.treeControl.TreeImageSize = new System.Drawing.Size(16, 16);
			this.treeControl.TreeSelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
			// 
			// infoPanel1
			// 
			this.infoPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.infoPanel1.ContentColor = System.Drawing.Color.Gray;
			this.infoPanel1.ContentFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.infoPanel1.ContentString = "";
			this.infoPanel1.HorizontalTextAlign = System.Drawing.StringAlignment.Near;
			this.infoPanel1.InfoBitmapOffsetX = 15;
			this.infoPanel1.InfoBitmapOffsetY = 15;
			this.infoPanel1.InfoImage = ((System.Drawing.Bitmap)(resources.GetObject("infoPanel1.InfoImage")));
			this.infoPanel1.LineColor = System.Drawing.Color.Gray;
			this.infoPanel1.LineWidth = 1F;
			this.infoPanel1.Location = new System.Drawing.Point(8, 16);
			this.infoPanel1.Name = "infoPanel1";
			this.infoPanel1.Size = new System.Drawing.Size(310, 98);
			this.infoPanel1.StringsRectOffsetBottom = 5;
			this.infoPanel1.StringsRectOffsetLeft = 60;
			this.infoPanel1.StringsRectOffsetRight = 20;
			this.infoPanel1.StringsRectOffsetTop = 15;
			this.infoPanel1.TabIndex = 0;
			this.infoPanel1.TitleColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.infoPanel1.TitleFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.infoPanel1.TitleString = "";
			this.infoPanel1.VerticalTextAlign = System.Drawing.StringAlignment.Near;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Bottom)));
			this.ButtonPanel.BackColor = System.Drawing.Color.Brown;
			this.ButtonPanel.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ButtonPanel.BackgroundImage")));
			this.ButtonPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.AcrossAndDown;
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
			this.label1.Location = new System.Drawing.Point(233, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 12);
			this.label1.TabIndex = 7;
			this.label1.Text = "Cargando...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ultraProgressBar1
			// 
			this.ultraProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraProgressBar1.Location = new System.Drawing.Point(338, 4);
			this.ultraProgressBar1.Name = "ultraProgressBar1";
			this.ultraProgressBar1.Size = new System.Drawing.Size(120, 18);
			this.ultraProgressBar1.TabIndex = 6;
			this.ultraProgressBar1.Text = "[Formatted]";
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
			this.templateBackPanel.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("templateBackPanel.BackgroundImage")));
			this.templateBackPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.AcrossOnly;
			this.templateBackPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.templateBackPanel.Controls.Add(this.selectPicturesViewControl1);
			this.templateBackPanel.Location = new System.Drawing.Point(326, 0);
			this.templateBackPanel.Name = "templateBackPanel";
			this.templateBackPanel.Size = new System.Drawing.Size(690, 552);
			this.templateBackPanel.TabIndex = 4;
			// 
			// selectPicturesViewControl1
			// 
			this.selectPicturesViewControl1.AppBackSelectionColor = System.Drawing.Color.RoyalBlue;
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
			this.selectPicturesViewControl1.SelectionMode = fenvavik.utils.SelectPicturesSelectionMode.MultipleSelectMultipleFolders;
			this.selectPicturesViewControl1.Size = new System.Drawing.Size(690, 552);
			this.selectPicturesViewControl1.TabIndex = 0;
			this.selectPicturesViewControl1.ThumbWidth = 128;
			// 
			// selectPicturesImageList1
			// 
			this.selectPicturesImageList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.selectPicturesImageList1.BackColor = System.Drawing.Color.White;
			this.selectPicturesImageList1.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("selectPicturesImageList1.BackgroundImage")));
			this.selectPicturesImageList1.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.AcrossAndDown;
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
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Recargar";
			// 
			// SelectFolderNoBanner
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(1016, 693);
			this.Controls.Add(this.LeftPanel);
			this.Controls.Add(this.templateBackPanel);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.selectPicturesImageList1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1024, 720);
			this.Name = "SelectFolderNoBanner";
			this.Text = "Titulo";
			this.BottomPanel.ResumeLayout(false);
			this.LeftPanel.ResumeLayout(false);
			this.ButtonPanel.ResumeLayout(false);
			this.templateBackPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Each assignment adds another handler and none are ever removed. Assigning the same
		/// delegate twice makes it run twice per click. There is no getter.
		/// </summary>
		public EventHandler OnButtonRight1Click
		{
			set
			{
				// Handlers run in the order they were added. Setting ModalMode after this detaches
				// the close handler and adds it again at the end, so the close handler runs after
				// this one.
				this.ButtonRight1.Click+=value;
			}
		}
		public EventHandler OnButtonRight2Click
		{
			set
			{
				this.ButtonRight2.Click+=value;
			}
		}
		public EventHandler OnButtonLeft1Click
		{
			set
			{
				this.buttonLeft1.Click+=value;
			}
		}
		public EventHandler OnButtonLeft2Click
		{
			set
			{
				this.buttonLeft2.Click+=value;
			}
		}
		/// <summary>
		/// Attaches to the image list's button1, which SelectionMode hides outside the
		/// multiple-folder modes.
		/// </summary>
		public EventHandler OnButtonLeft3Click
		{
			set
			{
				this.selectPicturesImageList1.button1.Click+=value;
			}
		}

		public string LocaleCargando
		{
			set
			{
				// The label and the view control take the same loading text.
				label1.Text=value;
				selectPicturesViewControl1.LocaleCargando=value;
			}
		}
		public string LocaleInfoPanelTitle
		{
			set
			{
				this.infoPanel1.TitleString=value;
			}
		}
		public string LocaleInfoPanelContent
		{
			set
			{
				this.infoPanel1.ContentString=value;
			}
		}
		/// <summary>
		/// Sets the form caption, which InitializeComponent sets to a placeholder.
		/// </summary>
		public string LocaleWindowTitle
		{
			set
			{
				this.Text=value;
			}
		}
		public string LocaleButtonRight1
		{
			set
			{
				ButtonRight1.Text=value;
			}
		}
		public string LocaleButtonRight2
		{
			set
			{
				ButtonRight2.Text=value;
			}
		}
		public string LocaleButtonLeft1
		{
			set
			{
				buttonLeft1.Text=value;
			}
		}
		public string LocaleButtonLeft2
		{
			set
			{
				buttonLeft2.Text=value;
			}
		}
		/// <summary>
		/// This is the same button1 that OnButtonLeft3Click wires up.
		/// </summary>
		public string LocaleButtonLeft3
		{
			set
			{
				this.selectPicturesImageList1.button1.Text=value;
			}
		}
		/// <summary>
		/// The label is anchored to the right and aligned MiddleRight, so longer text grows
		/// leftward within its width of 584.
		/// </summary>
		public string LocaleFenvavikRights
		{
			set
			{
				fenvavikRightsLabel.Text=value;
			}
		}
		public string LocaleDirectoryTree
		{
			set
			{
				this.treeControl.TitleString=value;
			}
		}

		/// <summary>
		/// The App setters change the target control at once and have no getters, so callers keep
		/// their own copy of any value they need to read back.
		/// </summary>
		public System.Drawing.Font AppFenvavikRightsFont
		{
			set
			{
				fenvavikRightsLabel.Font=value;
			}
		}
		public System.Drawing.Color AppFenvavikRightsTextColor
		{
			set
			{
				fenvavikRightsLabel.ForeColor=value;
			}
		}
		public System.Drawing.Font AppButtonRight1Font
		{
			set
			{
				ButtonRight1.Font=value;
			}
		}
		public System.Drawing.Color AppButtonRight1TextColor
		{
			set
			{
				ButtonRight1.ForeColor=value;
			}
		}
		public System.Drawing.Font AppButtonRight2Font
		{
			set
			{
				ButtonRight2.Font=value;
			}
		}
		public System.Drawing.Color AppButtonRight2TextColor
		{
			set
			{
				ButtonRight2.ForeColor=value;
			}
		}
		public System.Drawing.Font AppButtonLeft1Font
		{
			set
			{
				buttonLeft1.Font=value;
			}
		}
		public System.Drawing.Color AppButtonLeft1TextColor
		{
			set
			{
				buttonLeft1.ForeColor=value;
			}
		}
		public System.Drawing.Font AppButtonLeft2Font
		{
			set
			{
				buttonLeft2.Font=value;
			}
		}
		public System.Drawing.Color AppButtonLeft2TextColor
		{
			set
			{
				buttonLeft2.ForeColor=value;
			}
		}
		public System.Drawing.Color AppInfoPanelTitleColor
		{
			set
			{
				this.infoPanel1.TitleColor=value;
			}
		}
		public System.Drawing.Font AppInfoPanelTitleFont
		{
			set
			{
				this.infoPanel1.TitleFont=value;
			}
		}
		public System.Drawing.Color AppInfoPanelContentColor
		{
			set
			{
				this.infoPanel1.ContentColor=value;
			}
		}
		public System.Drawing.Font AppInfoPanelContentFont
		{
			set
			{
				this.infoPanel1.ContentFont=value;
			}
		}
		/// <summary>
		/// The four string offsets start at 60, 20, 15 and 5. They set the info panel's text area;
		/// the 60 left offset leaves room for the info image.
		/// </summary>
		public int AppInfoPanelStringsRectOffsetLeft
		{
			set
			{
				this.infoPanel1.StringsRectOffsetLeft=value;
			}
		}
		public int AppInfoPanelStringsRectOffsetRight
		{
			set
			{
				this.infoPanel1.StringsRectOffsetRight=value;
			}
		}
		public int AppInfoPanelStringsRectOffsetTop
		{
			set
			{
				this.infoPanel1.StringsRectOffsetTop=value;
			}
		}
		public int AppInfoPanelStringsRectOffsetBottom
		{
			set
			{
				this.infoPanel1.StringsRectOffsetBottom=value;
			}
		}
		public System.Drawing.StringAlignment AppInfoPanelHorizontalTextAlign
		{
			set
			{
				this.infoPanel1.HorizontalTextAlign=value;
			}
		}
		public System.Drawing.StringAlignment AppInfoPanelVerticalTextAlign
		{
			set
			{
				this.infoPanel1.VerticalTextAlign=value;
			}
		}
		/// <summary>
		/// Replaces the bitmap loaded from resources in InitializeComponent. InfoBitmapOffsetX and
		/// InfoBitmapOffsetY, both 15 at start, position it.
		/// </summary>
		public System.Drawing.Bitmap AppInfoPanelLogo
		{
			set
			{
				this.infoPanel1.InfoImage=value;
			}
		}
		public int AppInfoPanelLogoOffsetX
		{
			set
			{
				this.infoPanel1.InfoBitmapOffsetX=value;
			}
		}
		public int AppInfoPanelLogoOffsetY
		{
			set
			{
				this.infoPanel1.InfoBitmapOffsetY=value;
			}
		}
		public System.Drawing.Color AppInfoPanelBackColor
		{
			set
			{
				this.infoPanel1.BackColor=value;
			}
		}
		public System.Drawing.Color AppInfoPanelLineColor
		{
			set
			{
				this.infoPanel1.LineColor=value;
			}
		}
		public float AppInfoPanelLineWidth
		{
			set
			{
				this.infoPanel1.LineWidth=value;
			}
		}
		public System.Drawing.Font AppTreeTitleFont
		{
			set
			{
				this.treeControl.TitleFont=value;
			}
		}
		public System.Drawing.Color AppTreeTitleColor
		{
			set
			{
				this.treeControl.TitleColor=value;
			}
		}
		public System.Drawing.StringAlignment AppTreeTitleAlignment
		{
			set
			{
				this.treeControl.TitleAlignment=value;
			}
		}
		public System.Drawing.Color AppTreeTitleTabBackgroundColor
		{
			set
			{
				this.treeControl.TabBackColor=value;
			}
		}
		public System.Drawing.Color AppTreeBackSquareBackgroundColor
		{
			set
			{
				this.treeControl.SquareBackColor=value;
			}
		}
		public System.Drawing.Color AppTreeBackSquareLineColor
		{
			set
			{
				this.treeControl.SquareLineColor=value;
			}
		}
		public float AppTreeBackSquareLineWidth
		{
			set
			{
				this.treeControl.LineWidth=value;
			}
		}
		/// <summary>
		/// This property and AppTreeImageSize are the only App members with getters. Both read from
		/// the tree control. The list starts null and the size starts at 16 by 16.
		/// </summary>
		public ImageList AppTreeImageList
		{
			set
			{
				this.treeControl.TreeImageList=value;
			}
			get
			{
				return this.treeControl.TreeImageList;
			}
		}
		public Size AppTreeImageSize
		{
			set
			{
				this.treeControl.TreeImageSize=value;
			}
			get
			{
				return this.treeControl.TreeImageSize;
			}
		}
		public System.Drawing.Color AppTreeNodeConnectorColor
		{
			set
			{
				this.treeControl.NodeConnectorColor=value;
			}
		}
		public NodeConnectorStyle AppTreeNodeConnectorStyle
		{
			set
			{
				this.treeControl.NodeConnectorStyle=value;
			}
		}
		public bool AppTreeShowLines
		{
			set
			{
				this.treeControl.ShowLines=value;
			}
		}
		public ShowExpansionIndicator AppTreeShowExpansionIndicator
		{
			set
			{
				this.treeControl.ShowExpansionIndicator=value;
			}
		}
		public SelectType AppTreeSelectionType
		{
			set
			{
				this.treeControl.TreeSelectionType=value;
			}
		}
		public Infragistics.Win.UltraWinTree.NodeStyle AppTreeNodeStyle
		{
			set
			{
				this.treeControl.NodeStyle=value;
			}
		}
		public Font AppTreeNodesFont
		{
			set
			{
				this.treeControl.TreeFont=value;
			}
		}
		/// <summary>
		/// Sets Image on the appearance object that InitializeComponent gave the tree for normal
		/// nodes. The object is changed in place, not replaced.
		/// </summary>
		public System.Drawing.Image AppTreeNormalNodeImageIndex
		{
			set
			{
				this.treeControl.NormalNodeAppearance.Image=value;
			}
		}
		public Color AppTreeNormalNodeForeColor
		{
			set
			{
				this.treeControl.NormalNodeAppearance.ForeColor=value;
			}
		}
		public Color AppTreeNormalNodeBackColor
		{
			set
			{
				this.treeControl.NormalNodeAppearance.BackColor=value;
			}
		}
		/// <summary>
		/// The expanded, selected and hover setters below work like the normal-node ones, each on
		/// the appearance object assigned in InitializeComponent.
		/// </summary>
		public System.Drawing.Image AppTreeExpandedNodeImageIndex
		{
			set
			{
				this.treeControl.ExpandedNodeAppearance.Image=value;
			}
		}
		public Color AppTreeExpandedNodeForeColor
		{
			set
			{
				this.treeControl.ExpandedNodeAppearance.ForeColor=value;
			}
		}
		public Color AppTreeExpandedNodeBackColor
		{
			set
			{
				this.treeControl.ExpandedNodeAppearance.BackColor=value;
			}
		}
		public System.Drawing.Image AppTreeSelectedNodeImageIndex
		{
			set
			{
				this.treeControl.SelectedNodeAppearance.Image=value;
			}
		}
		public Color AppTreeSelectedNodeForeColor
		{
			set
			{
				this.treeControl.SelectedNodeAppearance.ForeColor=value;
			}
		}
		public Color AppTreeSelectedNodeBackColor
		{
			set
			{
				this.treeControl.SelectedNodeAppearance.BackColor=value;
			}
		}
		public System.Drawing.Image AppTreeHoverNodeImageIndex
		{
			set
			{
				// HoverNodeApperance is the tree control's property name as spelled there.
				this.treeControl.HoverNodeApperance.Image=value;
			}
		}
		public Color AppTreeHoverNodeForeColor
		{
			set
			{
				this.treeControl.HoverNodeApperance.ForeColor=value;
			}
		}
		public Color AppTreeHoverNodeBackColor
		{
			set
			{
				this.treeControl.HoverNodeApperance.BackColor=value;
			}
		}
		/// <summary>
		/// The back panel tiles its texture across only. The button panel and bottom panel tile
		/// across and down.
		/// </summary>
		public Bitmap AppBackTemplateTexture
		{
			set
			{
				this.templateBackPanel.BackgroundImage=value;
			}
		}
		public Bitmap AppButtonPanelTexture
		{
			set
			{
				this.ButtonPanel.BackgroundImage=value;
			}
		}
		public Bitmap AppBottomPanelTexture
		{
			set
			{
				this.BottomPanel.BackgroundImage=value;
			}
		}
		/// <summary>
		/// Replaces the resource image in the 182 by 26 picture box. An image of a different size
		/// is not resized by this setter.
		/// </summary>
		public Bitmap AppBottomPanelLogo
		{
			set
			{
				this.bottomPanelLogo.Image=value;
			}
		}

		/// <summary>
		/// Attached only while ModalMode is true. Setting DialogResult to OK before Close is what
		/// ShowDialog returns to the caller.
		/// </summary>
		private void ButtonRight1_Click(object sender, EventArgs e)
		{
			this.DialogResult=DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Sets DialogResult to None before closing. What ShowDialog then returns is decided by
		/// Windows Forms when it handles the close.
		/// </summary>
		private void ButtonRight2_Click(object sender, EventArgs e)
		{
			this.DialogResult=DialogResult.None;
			this.Close();
		}
	}
}
