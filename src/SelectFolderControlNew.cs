/*
 * Builds a picture-picking screen with a folder tree on the left, a thumbnail view beside a
 * selected-pictures list in the centre, and header and footer bars holding action buttons. Nearly
 * every public member forwards to child controls created in InitializeComponent, so the
 * constructor must run before any of them is used. Callers supply behaviour by adding click
 * handlers and restyle the screen through the Locale and App setters. The header and footer are
 * added after the main panel, so WinForms docks them first and the main panel fills the space
 * between them. The window procedure also watches Windows device-change messages.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.InteropServices;


namespace fenvavik.utils
{
	public class SelectFolderControlNew : System.Windows.Forms.UserControl
	{
		public SelectPicturesBrowser treeControl;
		public fenvavik.CommonControls.PanelEx BottomPanel;
		public SelectPicturesViewControl selectPicturesViewControl1;
		public SelectPicturesImageList selectPicturesImageList1;
		public fenvavik.CommonControls.BorderPanel TopPanel;
		public System.Windows.Forms.PictureBox TopPanelPictureRight;
		public System.Windows.Forms.PictureBox TopPanelLeftLogo;
		public System.Windows.Forms.ContextMenu contextMenu;
		public System.Windows.Forms.MenuItem menuItem1;
		public fenvavik.CommonControls.ButtonIDeskNew ButtonRight1;
		public fenvavik.CommonControls.ButtonIDeskNew ButtonRight2;
		public System.Windows.Forms.Panel pnlInfoLeft;
		public System.Windows.Forms.Panel pnlInfoCenter;
		public fenvavik.CommonControls.PanelIDesk pnlImages;
		public fenvavik.CommonControls.PanelEx pnlMain;
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbLoadImagesProgress;
		public System.Windows.Forms.Splitter splitLeftPanel;
		public System.Windows.Forms.Splitter splitBottomPanel;
		public System.Windows.Forms.Label lbLoadImagesProgress;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 buttonLeft1;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 buttonLeft2;
		public System.Windows.Forms.Panel pnlHorizontalLineTop;
		public System.Windows.Forms.Panel pnlHorizontalLineBottom;
		public fenvavik.CommonControls.PanelEx pnlButtonSeparator1;
		public fenvavik.CommonControls.PanelEx pnlButtonSeparator2;
		/// <summary>
		/// Mirrors the Windows volume broadcast header so Marshal.PtrToStructure can copy it field
		/// by field. The four ints are read in declaration order, so reordering them would shift
		/// every value.
		/// </summary>
		public struct DEV_BROADCAST_VOLUME
		{
        public int dbcv_size;
        public int dbcv_devicetype;
        public int dbcv_reserved;
        public int dbcv_unitmask;
		}
		public Infragistics.Win.Misc.UltraLabel lblSelectedTitle;
		public Infragistics.Win.Misc.UltraLabel lblViewerTitle;
		public Infragistics.Win.Misc.UltraLabel lblTreeTitle;
		public Infragistics.Win.Misc.UltraGroupBox gbSelectedTitle;
		public Infragistics.Win.Misc.UltraGroupBox gbViewerTitle;
		public Infragistics.Win.Misc.UltraGroupBox bgTreeTitle;
		public Infragistics.Win.Misc.UltraLabel lbInfo;
		public System.Windows.Forms.Panel pnlVerticalRight;
		public System.Windows.Forms.Panel pnlHorizontalViewer;
		public Infragistics.Win.Misc.UltraGroupBox gbBottomButtons;
		private System.ComponentModel.IContainer components;

      /// <summary>
      /// Only stored and returned through ModalMode; nothing else in this class reads it.
      /// </summary>
      private bool modalMode = false;

      /// <summary>
      /// The first value is the Windows device-change message. The next two are WParam events of
      /// that message, and the last is the device type stored in the broadcast header.
      /// </summary>
      private const int WM_DEVICECHANGE = 0x0219;
      private const int DBT_DEVICEARRIVAL = 0x8000;
      private const int DBT_DEVICEQUERYREMOVE = 0x8001;
      private const int DBT_DEVTYP_VOLUME = 0x0002;

		public SelectFolderControlNew()
		{
			InitializeComponent();
	}

    /// <summary>
    /// Acts on device-change messages only. It then passes every message, including those, on to
    /// base.WndProc so normal control processing continues.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      if (m.Msg == WM_DEVICECHANGE)
      {
        switch (m.WParam.ToInt32())
        {
          case DBT_DEVICEARRIVAL: //If a device was connected
            // The header begins with two ints, so offset 4 is dbcv_devicetype. Checking it first
            // means the volume layout is only read when the broadcast really is a volume.
            if (Marshal.ReadInt32(m.LParam, 4) == DBT_DEVTYP_VOLUME) //Check if it was a volume
            {
              DEV_BROADCAST_VOLUME vol;
              vol = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME)); //Get structure data

              // The unit mask has one bit per drive letter, with bit 0 for A. For example, 10 in
              // hex sets bit 4, which is drive E.
              System.Windows.Forms.MessageBox.Show(vol.dbcv_unitmask.ToString("x"));
            }
            break;
          case DBT_DEVICEQUERYREMOVE:
            System.Windows.Forms.MessageBox.Show("Removal");
            break;
        }
      }

      // Call the base class
      base.WndProc(ref m);

    }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing, this disposes the container handed to the two left-hand buttons. On
			// either path, base.Dispose then runs for the control itself.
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
    /// Set-only; the colour goes straight to the thumbnail view, and this control keeps no copy.
    /// </summary>
    public System.Drawing.Color SelectPicturesBackColor
    {
      set
      {
        this.selectPicturesViewControl1.BackColor = value;
      }
    }


		public string PathCodecs
    {
      get
      {
        return selectPicturesViewControl1.PathCodecs;
      }
      set
      {
        selectPicturesViewControl1.PathCodecs=value;
      }
    }


    public fenvavik.utils.Image.ImageProcessing ImProc
    {
      set
      {
        selectPicturesViewControl1.ImProc = value;
      }
    }

    public SelectPicturesSelectionMode SelectionMode
    {
      get { return this.selectPicturesViewControl1.SelectionMode; }
      // Shows the image list's extra button only for the two multiple-folder modes. For example,
      // MultipleSelectMultipleFolders shows it and SingleFolder-type modes hide it. Visibility is
      // set before the view control receives the new mode.
      set
      {
        if (value == fenvavik.utils.SelectPicturesSelectionMode.MultipleSelectMultipleFolders || value == fenvavik.utils.SelectPicturesSelectionMode.MultipleSelectStickyMultipleFolders)
        {
          selectPicturesImageList1.button1.Visible = true;
        }
        else
        {
          selectPicturesImageList1.button1.Visible = false;
        }
        this.selectPicturesViewControl1.SelectionMode = value;
      }
    }

    public bool ModalMode
    {
      get { return modalMode; }
      set { modalMode = value; }
    }

    public void StopLoadThread()
    {
      selectPicturesViewControl1.StopLoadThread();
    }

    public void SelectAll()
    {
      this.selectPicturesViewControl1.SelectAll(true);
    }

    public void UnSelectAll()
    {
      this.selectPicturesViewControl1.UnSelectAll(true);
    }

    /// <summary>
    /// Clears the view's selection first, then resets the image list, so both sides are emptied in
    /// one call.
    /// </summary>
    public void ClearAllSelected()
    {
      this.selectPicturesViewControl1.ClearAllSelected(true);
      this.selectPicturesImageList1.Reset();
    }

    public void ClearCache()
    {
      this.selectPicturesViewControl1.ClearCache();
    }

    /// <summary>
    /// Assigning Paths its own current value makes the view control's Paths setter run again with
    /// the same folders. No new value is passed in.
    /// </summary>
    public void Reload()
    {
      this.selectPicturesViewControl1.Paths = this.selectPicturesViewControl1.Paths;
    }


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectFolderControlNew));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.treeControl = new fenvavik.utils.SelectPicturesBrowser();
            this.BottomPanel = new fenvavik.CommonControls.PanelEx();
            this.lbInfo = new Infragistics.Win.Misc.UltraLabel();
            this.pnlButtonSeparator2 = new fenvavik.CommonControls.PanelEx();
            this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
            this.pnlHorizontalLineBottom = new System.Windows.Forms.Panel();
            this.ButtonRight1 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.pnlImages = new fenvavik.CommonControls.PanelIDesk();
            this.pnlVerticalRight = new System.Windows.Forms.Panel();
            this.selectPicturesViewControl1 = new fenvavik.utils.SelectPicturesViewControl();
            this.selectPicturesImageList1 = new fenvavik.utils.SelectPicturesImageList();
            this.pnlHorizontalViewer = new System.Windows.Forms.Panel();
            this.gbBottomButtons = new Infragistics.Win.Misc.UltraGroupBox();
            this.pbLoadImagesProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lbLoadImagesProgress = new System.Windows.Forms.Label();
            this.buttonLeft1 = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.buttonLeft2 = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.gbSelectedTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblSelectedTitle = new Infragistics.Win.Misc.UltraLabel();
            this.gbViewerTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblViewerTitle = new Infragistics.Win.Misc.UltraLabel();
            this.TopPanel = new fenvavik.CommonControls.BorderPanel();
            this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
            this.TopPanelLeftLogo = new System.Windows.Forms.PictureBox();
            this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.pnlInfoLeft = new System.Windows.Forms.Panel();
            this.bgTreeTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblTreeTitle = new Infragistics.Win.Misc.UltraLabel();
            this.pnlInfoCenter = new System.Windows.Forms.Panel();
            this.pnlMain = new fenvavik.CommonControls.PanelEx();
            this.splitBottomPanel = new System.Windows.Forms.Splitter();
            this.splitLeftPanel = new System.Windows.Forms.Splitter();
            this.BottomPanel.SuspendLayout();
            this.pnlImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBottomButtons)).BeginInit();
            this.gbBottomButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSelectedTitle)).BeginInit();
            this.gbSelectedTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbViewerTitle)).BeginInit();
            this.gbViewerTitle.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.pnlInfoLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bgTreeTitle)).BeginInit();
            this.bgTreeTitle.SuspendLayout();
            this.pnlInfoCenter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeControl
            // 
            this.treeControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.treeControl.BackColor = System.Drawing.Color.Transparent;
            this.treeControl.ExpandedNodeAppearance = appearance1;
            this.treeControl.HoverNodeApperance = appearance2;
            this.treeControl.Location = new System.Drawing.Point(2, 26);
            this.treeControl.Name = "treeControl";
            this.treeControl.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.treeControl.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Default;
            this.treeControl.NormalNodeAppearance = appearance3;
            this.treeControl.Selected = new Infragistics.Win.UltraWinTree.UltraTreeNode[0];
            this.treeControl.SelectedNodeAppearance = appearance4;
            this.treeControl.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Default;
            this.treeControl.ShowLines = true;
            this.treeControl.Size = new System.Drawing.Size(214, 514);
            this.treeControl.TabIndex = 1;
            this.treeControl.TreeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeControl.TreeImageList = null;
            this.treeControl.TreeImageSize = new System.Drawing.Size(16, 16);
            this.treeControl.TreeSelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.White;
            this.BottomPanel.BackgroundImageStyle = ((fenvavik.CommonControls.RepeatingBackground)(fenvavik.CommonControls.RepeatingBackground.RepeatedSameSize));
            this.BottomPanel.Controls.Add(this.lbInfo);
            this.BottomPanel.Controls.Add(this.pnlButtonSeparator2);
            this.BottomPanel.Controls.Add(this.pnlButtonSeparator1);
            this.BottomPanel.Controls.Add(this.pnlHorizontalLineBottom);
            this.BottomPanel.Controls.Add(this.ButtonRight1);
            this.BottomPanel.Controls.Add(this.ButtonRight2);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 646);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1072, 50);
            this.BottomPanel.TabIndex = 7;
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbInfo.Appearance = appearance11;
            this.lbInfo.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo.Location = new System.Drawing.Point(208, 13);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(656, 24);
            this.lbInfo.TabIndex = 39;
            this.lbInfo.Text = "Select your desired pictures";
            // 
            // pnlButtonSeparator2
            // 
            this.pnlButtonSeparator2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pnlButtonSeparator2.BackColor = System.Drawing.Color.White;
            this.pnlButtonSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator2.BackgroundImage")));
            this.pnlButtonSeparator2.Location = new System.Drawing.Point(872, 11);
            this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
            this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 28);
            this.pnlButtonSeparator2.TabIndex = 38;
            // 
            // pnlButtonSeparator1
            // 
            this.pnlButtonSeparator1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlButtonSeparator1.BackColor = System.Drawing.Color.White;
            this.pnlButtonSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator1.BackgroundImage")));
            this.pnlButtonSeparator1.Location = new System.Drawing.Point(192, 11);
            this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
            this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 28);
            this.pnlButtonSeparator1.TabIndex = 37;
            // 
            // pnlHorizontalLineBottom
            // 
            this.pnlHorizontalLineBottom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlHorizontalLineBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalLineBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
            this.pnlHorizontalLineBottom.Size = new System.Drawing.Size(1100, 1);
            this.pnlHorizontalLineBottom.TabIndex = 36;
            // 
            // ButtonRight1
            // 
            this.ButtonRight1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance9.BackColor = System.Drawing.Color.Gray;
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.White;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonRight1.Appearance = appearance9;
            this.ButtonRight1.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonRight1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight1.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonRight1.HotTrackAppearance = appearance10;
            this.ButtonRight1.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight1.HotTracking = true;
            this.ButtonRight1.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight1.Location = new System.Drawing.Point(904, 8);
            this.ButtonRight1.Name = "ButtonRight1";
            this.ButtonRight1.ShowFocusRect = false;
            this.ButtonRight1.ShowOutline = false;
            this.ButtonRight1.Size = new System.Drawing.Size(148, 32);
            this.ButtonRight1.SupportThemes = false;
            this.ButtonRight1.TabIndex = 34;
            this.ButtonRight1.Tag = "CONTINUAR";
            this.ButtonRight1.Text = "Continuar";
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            appearance5.BackColor = System.Drawing.Color.Gray;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.FontData.BoldAsString = "True";
            appearance5.ForeColor = System.Drawing.Color.White;
            this.ButtonRight2.Appearance = appearance5;
            this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonRight2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ButtonRight2.HotTrackAppearance = appearance6;
            this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight2.HotTracking = true;
            this.ButtonRight2.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight2.Location = new System.Drawing.Point(20, 8);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.ShowFocusRect = false;
            this.ButtonRight2.ShowOutline = false;
            this.ButtonRight2.Size = new System.Drawing.Size(148, 32);
            this.ButtonRight2.SupportThemes = false;
            this.ButtonRight2.TabIndex = 35;
            this.ButtonRight2.Tag = "CANCELAR";
            this.ButtonRight2.Text = "Cancelar";
            // 
            // pnlImages
            // 
            this.pnlImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlImages.BackColor = System.Drawing.Color.Transparent;
            this.pnlImages.Controls.Add(this.pnlVerticalRight);
            this.pnlImages.Controls.Add(this.selectPicturesViewControl1);
            this.pnlImages.Controls.Add(this.selectPicturesImageList1);
            this.pnlImages.Controls.Add(this.pnlHorizontalViewer);
            this.pnlImages.Controls.Add(this.gbBottomButtons);
            this.pnlImages.Location = new System.Drawing.Point(4, 4);
            this.pnlImages.Name = "pnlImages";
            this.pnlImages.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Small";
            this.pnlImages.Size = new System.Drawing.Size(852, 533);
            this.pnlImages.TabIndex = 10;
            this.pnlImages.Title = "Fotos";
            this.pnlImages.TitleFont = new System.Drawing.Font("Arial", 12F);
            this.pnlImages.TitleTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlImages.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlImages_Paint);
            // 
            // pnlVerticalRight
            // 
            this.pnlVerticalRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVerticalRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlVerticalRight.Location = new System.Drawing.Point(637, 0);
            this.pnlVerticalRight.Name = "pnlVerticalRight";
            this.pnlVerticalRight.Size = new System.Drawing.Size(1, 579);
            this.pnlVerticalRight.TabIndex = 12;
            // 
            // selectPicturesViewControl1
            // 
            this.selectPicturesViewControl1.AllowDragDrop = false;
            this.selectPicturesViewControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.selectPicturesViewControl1.AppBackSelectionColor = System.Drawing.Color.Transparent;
            this.selectPicturesViewControl1.AppInfoTextColor = System.Drawing.Color.Black;
            this.selectPicturesViewControl1.AppLineSelectionColor = System.Drawing.Color.Black;
            this.selectPicturesViewControl1.AppNoPictureTextColor = System.Drawing.Color.Black;
            this.selectPicturesViewControl1.AppNormalPictureLineColor = System.Drawing.Color.Gray;
            this.selectPicturesViewControl1.AppScrollbarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.selectPicturesViewControl1.AppSelectedBackColor1 = System.Drawing.Color.White;
            this.selectPicturesViewControl1.AppSelectedBackColor2 = System.Drawing.Color.White;
            this.selectPicturesViewControl1.AppSelectedBackTextColor = System.Drawing.Color.Gray;
            this.selectPicturesViewControl1.AppSelectedLineColor = System.Drawing.Color.DarkGray;
            this.selectPicturesViewControl1.BackColor = System.Drawing.Color.White;
            this.selectPicturesViewControl1.BackColor2 = System.Drawing.Color.White;
            this.selectPicturesViewControl1.ImProc = null;
            this.selectPicturesViewControl1.LocaleCargando = "Cargando...";
            this.selectPicturesViewControl1.Location = new System.Drawing.Point(3, 24);
            this.selectPicturesViewControl1.Name = "selectPicturesViewControl1";
            this.selectPicturesViewControl1.PathCodecs = null;
            this.selectPicturesViewControl1.Paths = null;
            this.selectPicturesViewControl1.SelectionMode = fenvavik.utils.SelectPicturesSelectionMode.MultipleSelectMultipleFolders;
            this.selectPicturesViewControl1.ShowExtendedText = true;
            this.selectPicturesViewControl1.Size = new System.Drawing.Size(635, 444);
            this.selectPicturesViewControl1.TabIndex = 0;
            this.selectPicturesViewControl1.ThumbWidth = 128;
            // 
            // selectPicturesImageList1
            // 
            this.selectPicturesImageList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectPicturesImageList1.BackColor = System.Drawing.Color.White;
            this.selectPicturesImageList1.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.selectPicturesImageList1.BottomMargin = 103;
            this.selectPicturesImageList1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.selectPicturesImageList1.LimitPixels = 16;
            this.selectPicturesImageList1.Location = new System.Drawing.Point(640, 24);
            this.selectPicturesImageList1.Margin = 16;
            this.selectPicturesImageList1.Name = "selectPicturesImageList1";
            this.selectPicturesImageList1.Size = new System.Drawing.Size(211, 510);
            this.selectPicturesImageList1.TabIndex = 11;
            this.selectPicturesImageList1.Load += new System.EventHandler(this.selectPicturesImageList1_Load);
            // 
            // pnlHorizontalViewer
            // 
            this.pnlHorizontalViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalViewer.Location = new System.Drawing.Point(-27, 472);
            this.pnlHorizontalViewer.Name = "pnlHorizontalViewer";
            this.pnlHorizontalViewer.Size = new System.Drawing.Size(689, 1);
            this.pnlHorizontalViewer.TabIndex = 13;
            // 
            // gbBottomButtons
            // 
            this.gbBottomButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.gbBottomButtons.Appearance = appearance17;
            this.gbBottomButtons.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedSoft;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.gbBottomButtons.ContentAreaAppearance = appearance18;
            this.gbBottomButtons.Controls.Add(this.buttonLeft1);
            this.gbBottomButtons.Controls.Add(this.lbLoadImagesProgress);
            this.gbBottomButtons.Controls.Add(this.buttonLeft2);
            this.gbBottomButtons.Controls.Add(this.pbLoadImagesProgress);
            this.gbBottomButtons.Location = new System.Drawing.Point(-4, 470);
            this.gbBottomButtons.Name = "gbBottomButtons";
            this.gbBottomButtons.Size = new System.Drawing.Size(644, 72);
            this.gbBottomButtons.SupportThemes = false;
            this.gbBottomButtons.TabIndex = 14;
            // 
            // pbLoadImagesProgress
            // 
            this.pbLoadImagesProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(119)))), ((int)(((byte)(128)))));
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(119)))), ((int)(((byte)(128)))));
            this.pbLoadImagesProgress.Appearance = appearance7;
            this.pbLoadImagesProgress.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(119)))), ((int)(((byte)(128)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.pbLoadImagesProgress.FillAppearance = appearance8;
            this.pbLoadImagesProgress.Location = new System.Drawing.Point(224, 22);
            this.pbLoadImagesProgress.Name = "pbLoadImagesProgress";
            this.pbLoadImagesProgress.Size = new System.Drawing.Size(200, 18);
            this.pbLoadImagesProgress.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.pbLoadImagesProgress.SupportThemes = false;
            this.pbLoadImagesProgress.TabIndex = 6;
            this.pbLoadImagesProgress.Text = "[Formatted]";
            // 
            // lbLoadImagesProgress
            // 
            this.lbLoadImagesProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLoadImagesProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbLoadImagesProgress.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLoadImagesProgress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.lbLoadImagesProgress.Location = new System.Drawing.Point(272, 43);
            this.lbLoadImagesProgress.Name = "lbLoadImagesProgress";
            this.lbLoadImagesProgress.Size = new System.Drawing.Size(104, 14);
            this.lbLoadImagesProgress.TabIndex = 7;
            this.lbLoadImagesProgress.Text = "Cargando...";
            this.lbLoadImagesProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLoadImagesProgress.Visible = false;
            // 
            // buttonLeft1
            // 
            this.buttonLeft1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            this.buttonLeft1.Appearance = appearance19;
            this.buttonLeft1.BackColor = System.Drawing.Color.Transparent;
            this.buttonLeft1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buttonLeft1.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance20.BorderColor = System.Drawing.Color.Transparent;
            this.buttonLeft1.HotTrackAppearance = appearance20;
            this.buttonLeft1.HotTracking = true;
            this.buttonLeft1.ImageSize = new System.Drawing.Size(40, 24);
            this.buttonLeft1.Location = new System.Drawing.Point(16, 18);
            this.buttonLeft1.Name = "buttonLeft1";
            this.buttonLeft1.ShapeImage = ((System.Drawing.Image)(resources.GetObject("buttonLeft1.ShapeImage")));
            this.buttonLeft1.ShowFocusRect = false;
            this.buttonLeft1.ShowOutline = false;
            this.buttonLeft1.Size = new System.Drawing.Size(170, 27);
            this.buttonLeft1.SupportThemes = false;
            this.buttonLeft1.TabIndex = 8;
            this.buttonLeft1.Text = "Añadir todas";
            // 
            // buttonLeft2
            // 
            this.buttonLeft2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.buttonLeft2.Appearance = appearance21;
            this.buttonLeft2.BackColor = System.Drawing.Color.Transparent;
            this.buttonLeft2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buttonLeft2.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance22.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance17.ImageBackground")));
            this.buttonLeft2.HotTrackAppearance = appearance22;
            this.buttonLeft2.HotTracking = true;
            this.buttonLeft2.ImageSize = new System.Drawing.Size(40, 24);
            this.buttonLeft2.Location = new System.Drawing.Point(440, 18);
            this.buttonLeft2.Name = "buttonLeft2";
            this.buttonLeft2.ShapeImage = ((System.Drawing.Image)(resources.GetObject("buttonLeft2.ShapeImage")));
            this.buttonLeft2.ShowFocusRect = false;
            this.buttonLeft2.ShowOutline = false;
            this.buttonLeft2.Size = new System.Drawing.Size(184, 27);
            this.buttonLeft2.SupportThemes = false;
            this.buttonLeft2.TabIndex = 8;
            this.buttonLeft2.Text = "Quitar todas";
            this.buttonLeft2.Click += new System.EventHandler(this.buttonLeft2_Click);
            // 
            // gbSelectedTitle
            // 
            this.gbSelectedTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance23.BorderColor = System.Drawing.Color.Gray;
            this.gbSelectedTitle.Appearance = appearance23;
            this.gbSelectedTitle.BackColor = System.Drawing.Color.White;
            this.gbSelectedTitle.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedSoft;
            this.gbSelectedTitle.Controls.Add(this.lblSelectedTitle);
            this.gbSelectedTitle.Location = new System.Drawing.Point(640, -3);
            this.gbSelectedTitle.Name = "gbSelectedTitle";
            this.gbSelectedTitle.Size = new System.Drawing.Size(216, 30);
            this.gbSelectedTitle.SupportThemes = false;
            this.gbSelectedTitle.TabIndex = 13;
            // 
            // lblSelectedTitle
            // 
            appearance24.ForeColor = System.Drawing.Color.Gray;
            appearance24.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblSelectedTitle.Appearance = appearance24;
            this.lblSelectedTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectedTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedTitle.Location = new System.Drawing.Point(2, 2);
            this.lblSelectedTitle.Name = "lblSelectedTitle";
            this.lblSelectedTitle.Padding = new System.Drawing.Size(10, 0);
            this.lblSelectedTitle.Size = new System.Drawing.Size(212, 26);
            this.lblSelectedTitle.TabIndex = 0;
            this.lblSelectedTitle.Text = "Selected pictures";
            // 
            // gbViewerTitle
            // 
            this.gbViewerTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance25.BorderColor = System.Drawing.Color.Gray;
            this.gbViewerTitle.Appearance = appearance25;
            this.gbViewerTitle.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedSoft;
            this.gbViewerTitle.Controls.Add(this.lblViewerTitle);
            this.gbViewerTitle.Location = new System.Drawing.Point(-1, -3);
            this.gbViewerTitle.Name = "gbViewerTitle";
            this.gbViewerTitle.Size = new System.Drawing.Size(644, 30);
            this.gbViewerTitle.SupportThemes = false;
            this.gbViewerTitle.TabIndex = 12;
            // 
            // lblViewerTitle
            // 
            appearance26.ForeColor = System.Drawing.Color.Gray;
            appearance26.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblViewerTitle.Appearance = appearance26;
            this.lblViewerTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblViewerTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewerTitle.Location = new System.Drawing.Point(2, 2);
            this.lblViewerTitle.Name = "lblViewerTitle";
            this.lblViewerTitle.Padding = new System.Drawing.Size(10, 0);
            this.lblViewerTitle.Size = new System.Drawing.Size(640, 26);
            this.lblViewerTitle.TabIndex = 0;
            this.lblViewerTitle.Text = "Pictures";
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.BackgroundImageStyle = ((fenvavik.CommonControls.RepeatingBackground)(fenvavik.CommonControls.RepeatingBackground.RepeatedProportionally));
            this.TopPanel.BordersToDraw = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.TopPanel.Controls.Add(this.pnlHorizontalLineTop);
            this.TopPanel.Controls.Add(this.TopPanelLeftLogo);
            this.TopPanel.Controls.Add(this.TopPanelPictureRight);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1072, 108);
            this.TopPanel.TabIndex = 6;
            // 
            // pnlHorizontalLineTop
            // 
            this.pnlHorizontalLineTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalLineTop.Location = new System.Drawing.Point(0, 107);
            this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
            this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1100, 1);
            this.pnlHorizontalLineTop.TabIndex = 2;
            // 
            // TopPanelLeftLogo
            // 
            this.TopPanelLeftLogo.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelLeftLogo.Image = ((System.Drawing.Image)(resources.GetObject("TopPanelLeftLogo.Image")));
            this.TopPanelLeftLogo.Location = new System.Drawing.Point(0, 0);
            this.TopPanelLeftLogo.Name = "TopPanelLeftLogo";
            this.TopPanelLeftLogo.Size = new System.Drawing.Size(400, 108);
            this.TopPanelLeftLogo.TabIndex = 0;
            this.TopPanelLeftLogo.TabStop = false;
            // 
            // TopPanelPictureRight
            // 
            this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureRight.Location = new System.Drawing.Point(728, 0);
            this.TopPanelPictureRight.Name = "TopPanelPictureRight";
            this.TopPanelPictureRight.Size = new System.Drawing.Size(344, 108);
            this.TopPanelPictureRight.TabIndex = 1;
            this.TopPanelPictureRight.TabStop = false;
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
            // pnlInfoLeft
            // 
            this.pnlInfoLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlInfoLeft.Controls.Add(this.bgTreeTitle);
            this.pnlInfoLeft.Controls.Add(this.treeControl);
            this.pnlInfoLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlInfoLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlInfoLeft.Name = "pnlInfoLeft";
            this.pnlInfoLeft.Size = new System.Drawing.Size(216, 538);
            this.pnlInfoLeft.TabIndex = 13;
            this.pnlInfoLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlInfoLeft_Paint);
            // 
            // bgTreeTitle
            // 
            this.bgTreeTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BorderColor = System.Drawing.Color.Black;
            this.bgTreeTitle.Appearance = appearance27;
            this.bgTreeTitle.BackColor = System.Drawing.Color.White;
            this.bgTreeTitle.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedSoft;
            this.bgTreeTitle.Controls.Add(this.lblTreeTitle);
            this.bgTreeTitle.Location = new System.Drawing.Point(-1, -3);
            this.bgTreeTitle.Name = "bgTreeTitle";
            this.bgTreeTitle.Size = new System.Drawing.Size(219, 30);
            this.bgTreeTitle.SupportThemes = false;
            this.bgTreeTitle.TabIndex = 14;
            // 
            // lblTreeTitle
            // 
            appearance28.ForeColor = System.Drawing.Color.Gray;
            appearance28.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance28.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblTreeTitle.Appearance = appearance28;
            this.lblTreeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTreeTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTreeTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTreeTitle.Name = "lblTreeTitle";
            this.lblTreeTitle.Padding = new System.Drawing.Size(10, 0);
            this.lblTreeTitle.Size = new System.Drawing.Size(254, 32);
            this.lblTreeTitle.TabIndex = 0;
            this.lblTreeTitle.Text = "Folders";
            // 
            // pnlInfoCenter
            // 
            this.pnlInfoCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlInfoCenter.Controls.Add(this.gbSelectedTitle);
            this.pnlInfoCenter.Controls.Add(this.gbViewerTitle);
            this.pnlInfoCenter.Controls.Add(this.pnlImages);
            this.pnlInfoCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfoCenter.Location = new System.Drawing.Point(216, 0);
            this.pnlInfoCenter.Name = "pnlInfoCenter";
            this.pnlInfoCenter.Size = new System.Drawing.Size(856, 538);
            this.pnlInfoCenter.TabIndex = 17;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BackgroundImageStyle = ((fenvavik.CommonControls.RepeatingBackground)(fenvavik.CommonControls.RepeatingBackground.RepeatedSameSize));
            this.pnlMain.Controls.Add(this.splitBottomPanel);
            this.pnlMain.Controls.Add(this.splitLeftPanel);
            this.pnlMain.Controls.Add(this.pnlInfoCenter);
            this.pnlMain.Controls.Add(this.pnlInfoLeft);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 108);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1072, 538);
            this.pnlMain.TabIndex = 24;
            // 
            // splitBottomPanel
            // 
            this.splitBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitBottomPanel.Location = new System.Drawing.Point(217, 537);
            this.splitBottomPanel.Name = "splitBottomPanel";
            this.splitBottomPanel.Size = new System.Drawing.Size(855, 1);
            this.splitBottomPanel.TabIndex = 19;
            this.splitBottomPanel.TabStop = false;
            this.splitBottomPanel.Visible = false;
            // 
            // splitLeftPanel
            // 
            this.splitLeftPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitLeftPanel.Location = new System.Drawing.Point(216, 0);
            this.splitLeftPanel.Name = "splitLeftPanel";
            this.splitLeftPanel.Size = new System.Drawing.Size(1, 538);
            this.splitLeftPanel.TabIndex = 18;
            this.splitLeftPanel.TabStop = false;
            // 
            // SelectFolderControlNew
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "SelectFolderControlNew";
            this.Size = new System.Drawing.Size(1072, 696);
            this.BottomPanel.ResumeLayout(false);
            this.pnlImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbBottomButtons)).EndInit();
            this.gbBottomButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSelectedTitle)).EndInit();
            this.gbSelectedTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbViewerTitle)).EndInit();
            this.gbViewerTitle.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.pnlInfoLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bgTreeTitle)).EndInit();
            this.bgTreeTitle.ResumeLayout(false);
            this.pnlInfoCenter.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

    private void pnlImages_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
    }

    private void pnlInfoLeft_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
    }

    private void selectPicturesImageList1_Load(object sender, System.EventArgs e)
    {
    }

    #region BUTTON LEFT / RIGHT FUNCTIONALITY

    private void buttonLeft2_Click(object sender, System.EventArgs e)
    {

    }

		/// <summary>
		/// Set-only: each assignment adds the handler to ButtonRight1.Click with +=. Setting it
		/// twice subscribes twice, earlier handlers stay attached, and none can be removed through
		/// this property.
		/// </summary>
		public System.EventHandler OnButtonRight1Click
		{
            set { this.ButtonRight1.Click += value; }
		}

		public System.EventHandler OnButtonRight2Click
		{
			set { this.ButtonRight2.Click += value; }
		}

		public System.EventHandler OnButtonLeft1Click
		{
            set { this.buttonLeft1.Click += value; }
		}

		public System.EventHandler OnButtonLeft2Click
		{
            set { this.buttonLeft2.Click += value; }
		}

        /// <summary>
        /// Same add-only pattern, but for the button owned by the image list, whose visibility the
        /// SelectionMode setter controls.
        /// </summary>
        public System.EventHandler OnButtonLeft3Click
        {
            set 
            { this.selectPicturesImageList1.button1.Click += value; }
        }

        #endregion

    #region APPEARANCE

    /// <summary>
    /// Changes only the progress label's text. The view control's own LocaleCargando keeps the
    /// value given in InitializeComponent.
    /// </summary>
    public string LocaleCargando
    { set { this.lbLoadImagesProgress.Text = value; } }

    /// <summary>
    /// Sets this control's Text; none of the title labels shown on screen are touched.
    /// </summary>
    public string LocaleWindowTitle
    { set { this.Text = value; } }

    public string LocaleButtonRight1
    { set { this.ButtonRight1.Text = value; } }

    public string LocaleButtonRight2
    { set { this.ButtonRight2.Text = value; } }

    public string LocaleButtonLeft1
    { set { this.buttonLeft1.Text = value; } }

    public string LocaleButtonLeft2
    { set { this.buttonLeft2.Text = value; } }

    public string LocaleButtonLeft3
    { set { this.selectPicturesImageList1.button1.Text = value; } }

    public string LocaleFenvavikRights
    { set { } }

    public Font AppFenvavikRightsFont
    { set { } }

    public Color AppFenvavikRightsTextColor
    { set { } }

    public Font AppButtonRight1Font
    { set { } }

    public Color AppButtonRight1TextColor
    { set { } }

    public Font AppButtonRight2Font
    { set { } }

    public Color AppButtonRight2TextColor
    { set { } }

    public Font AppButtonLeft1Font
    { set { this.buttonLeft1.Font = value; } }

    /// <summary>
    /// Writes into the Appearance object already attached to buttonLeft1, changing it in place
    /// rather than replacing it.
    /// </summary>
    public Color AppButtonLeft1TextColor
    { set { this.buttonLeft1.Appearance.ForeColor = value; } }

    public System.Drawing.Image AppButtonLeft1Image
    { set { this.buttonLeft1.Appearance.ImageBackground = value; } }

    public Font AppButtonLeft2Font
    { set { this.buttonLeft2.Font = value; } }

    public Color AppButtonLeft2TextColor
    { set { this.buttonLeft2.Appearance.ForeColor = value; } }

    public System.Drawing.Image AppButtonLeft2Image
    { set { this.buttonLeft2.Appearance.ImageBackground = value; } }

    public Font AppButtonLeft3Font
    { set { this.selectPicturesImageList1.button1.Font = value; } }

    public Color AppButtonLeft3TextColor
    { set{this.selectPicturesImageList1.button1.Appearance.ForeColor = value; } }

    public System.Drawing.Image AppButtonLeft3Image
    { set { this.selectPicturesImageList1.button1.Appearance.ImageBackground = value; } }

    /// <summary>
    /// Read-write, unlike most App members, so callers can fetch the current tree image list or
    /// size before adjusting it.
    /// </summary>
    public System.Windows.Forms.ImageList AppTreeImageList
    { 
      get{return this.treeControl.TreeImageList;}
      set { this.treeControl.TreeImageList = value; }
    }

    public System.Drawing.Size AppTreeImageSize
    {
      get { return this.treeControl.TreeImageSize; }
      set { this.treeControl.TreeImageSize = value; }
    }

    public Color AppTreeNodeConnectorColor
    { set { this.treeControl.NodeConnectorColor = value; } }

    public Infragistics.Win.UltraWinTree.NodeConnectorStyle AppTreeNodeConnectorStyle
    { set { this.treeControl.NodeConnectorStyle = value; } }

    public bool AppTreeShowLines
    { set { this.treeControl.ShowLines = value; } }

    public Infragistics.Win.UltraWinTree.ShowExpansionIndicator AppTreeShowExpansionIndicator
    { set { this.treeControl.ShowExpansionIndicator = value; } }

    public Infragistics.Win.UltraWinTree.SelectType AppTreeSelectionType
    { set { this.treeControl.TreeSelectionType = value; } }

    public Infragistics.Win.UltraWinTree.NodeStyle AppTreeNodeStyle
    { set { this.treeControl.NodeStyle = value; } }

    public Font AppTreeNodesFont
    { set { this.treeControl.TreeFont = value; } }

    /// <summary>
    /// Each tree appearance setter edits one of the Appearance objects assigned to the tree in
    /// InitializeComponent. The image, fore colour and back colour for a given node state therefore
    /// all land on that same shared object.
    /// </summary>
    public System.Drawing.Image AppTreeNormalNodeImageIndex
    { set { this.treeControl.NormalNodeAppearance.Image = value; } }

    public Color AppTreeNormalNodeForeColor
    { set { this.treeControl.NormalNodeAppearance.ForeColor = value;} }

    public Color AppTreeNormalNodeBackColor
    { set { this.treeControl.NormalNodeAppearance.BackColor = value;} }

    public System.Drawing.Image AppTreeExpandedNodeImageIndex
    { set { this.treeControl.ExpandedNodeAppearance.Image = value; } }

    public Color AppTreeExpandedNodeForeColor
    { set { this.treeControl.ExpandedNodeAppearance.ForeColor = value;} }

    public Color AppTreeExpandedNodeBackColor
    { set { this.treeControl.ExpandedNodeAppearance.BackColor = value; } }

    public System.Drawing.Image AppTreeSelectedNodeImageIndex
    { set { this.treeControl.SelectedNodeAppearance.Image = value; } }

    public Color AppTreeSelectedNodeForeColor
    { set { this.treeControl.SelectedNodeAppearance.ForeColor = value;} }

    public Color AppTreeSelectedNodeBackColor
    { set { this.treeControl.SelectedNodeAppearance.BackColor = value;} }

    /// <summary>
    /// These three write to HoverNodeApperance, the tree's own property name, which holds the
    /// object set from appearance2.
    /// </summary>
    public System.Drawing.Image AppTreeHoverNodeImageIndex
    { set { this.treeControl.HoverNodeApperance.Image = value; } }

    public Color AppTreeHoverNodeForeColor
    { set { this.treeControl.HoverNodeApperance.ForeColor = value;} }

    public Color AppTreeHoverNodeBackColor
    { set { this.treeControl.HoverNodeApperance.BackColor = value; } }

    /// <summary>
    /// Replaces the background image of the centre pictures panel.
    /// </summary>
    public Bitmap AppBackTemplateTexture
    { set { pnlImages.BackgroundImage = value; } }

    public Bitmap AppBottomPanelTexture
    { set { BottomPanel.BackgroundImage = value; } }

    public Bitmap AppTopPanelTexture
    { set { TopPanel.BackgroundImage = value; } }

    /// <summary>
    /// This setter and AppTopPanelLeftLogo both write TopPanelLeftLogo.Image, so whichever is set
    /// last wins.
    /// </summary>
    public Bitmap AppTopPanelLeftImage
    { set { TopPanelLeftLogo.Image = value; } }

    /// <summary>
    /// Fills the right-hand header picture, which InitializeComponent leaves without an image.
    /// </summary>
    public Bitmap AppTopPanelRightImage
    { set { TopPanelPictureRight.Image = value; } }

    public Bitmap AppTopPanelLeftLogo
    { set { this.TopPanelLeftLogo.Image = value; } }

    public Bitmap AppBottomPanelLogo
    { set { } }

      #endregion
		
	}
}
