/*
 * A Windows Forms user control that arranges a folder tree, a thumbnail view and a strip of
 * selected images inside docked and split panels. Most of its public members forward to the
 * embedded thumbnail view, the image strip or the tree. The Entorno members are mostly setters
 * that push text, fonts, colours and images straight onto child controls. The click properties
 * subscribe the caller's handlers to child buttons. The constructor must run InitializeComponent
 * before any forwarding member is used, because each one dereferences child fields created there.
 * WndProc watches device-change messages and shows message boxes when a volume arrives or a
 * removal is queried.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using fenvavik.utils.Image;

namespace fenvavik.utils
{
	/// <summary>
	/// Control for browsing folders and selecting pictures.
	/// </summary>
	public class SelectFolderControl : System.Windows.Forms.UserControl
	{
    /// <summary>
    /// These are the Win32 device-change message and two of its wParam event codes.
    /// DBT_DEVTYP_VOLUME is the device type value read from the broadcast header.
    /// </summary>
    private const int WM_DEVICECHANGE = 0x0219;
    private const int DBT_DEVICEARRIVAL = 0x8000;
    private const int DBT_DEVICEQUERYREMOVE = 0x8001;
    private const int DBT_DEVTYP_VOLUME = 0x00000002;

    /// <summary>
    /// Matches the layout of the volume broadcast record: four 32-bit ints, so dbcv_devicetype sits
    /// at byte offset 4. In dbcv_unitmask, each bit is a drive letter, with bit 0 for A.
    /// </summary>
    public struct DEV_BROADCAST_VOLUME
    {
      public int dbcv_size;
      public int dbcv_devicetype;
      public int dbcv_reserved;
      public int dbcv_unitmask;
    }
    /// <summary>
    /// Handles only device arrival and removal queries. Every other message, and these two as well,
    /// still reach the base WndProc at the end.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      if (m.Msg == WM_DEVICECHANGE)
      {          
        switch ((int)m.WParam)
        {
          case DBT_DEVICEARRIVAL:
            // The lParam record's tail depends on its type, so the type field at offset 4 is read
            // first. The whole record is marshaled as a volume struct only after that field
            // confirms it is one.
            int devType = Marshal.ReadInt32(m.LParam, 4);
            if (devType == DBT_DEVTYP_VOLUME)
            {
              DEV_BROADCAST_VOLUME vol = (DEV_BROADCAST_VOLUME) Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));              
              // Shows the drive mask in hex. For example, mask 0x10 shows as "10": bit 4 is set,
              // which is drive E.
              MessageBox.Show(vol.dbcv_unitmask.ToString("x"));
            }
            break;
          case DBT_DEVICEQUERYREMOVE:
            MessageBox.Show("Removal");
            break;
        }
      }
      // Runs after the switch for every message, so default processing of device-change messages
      // is never skipped.
      base.WndProc(ref m);      
    }    

    /// <summary>
    /// The child controls are public fields so host code can reach and restyle them directly. Only
    /// InitializeComponent assigns them.
    /// </summary>
    public SelectPicturesBrowser treeControl;
    public fenvavik.CommonControls.PanelEx BottomPanel;
    public System.Windows.Forms.PictureBox bottomPanelLogo;
    public System.Windows.Forms.Label fenvavikRightsLabel;
    public SelectPicturesViewControl selectPicturesViewControl1;
    public SelectPicturesImageList selectPicturesImageList1;
    public fenvavik.CommonControls.BorderPanel TopPanel;
    public System.Windows.Forms.PictureBox TopPanelPictureRight;
    public System.Windows.Forms.PictureBox TopPanelLeftLogo;
    public System.Windows.Forms.ContextMenu contextMenu;
    public System.Windows.Forms.MenuItem menuItem1;
    public fenvavik.CommonControls.ButtonIDesk ButtonRight1;
    public fenvavik.CommonControls.ButtonIDesk ButtonRight2;
    public System.Windows.Forms.Panel pnlInfoLeft;
    public System.Windows.Forms.Panel pnlInfoCenter;
    public fenvavik.CommonControls.PanelEx ButtonPanel;
    public fenvavik.CommonControls.PanelIDesk pnlInfo;
    public fenvavik.CommonControls.PanelIDesk pnlImages;
    public fenvavik.CommonControls.PanelIDesk pnlSelectedImages;
    public System.Windows.Forms.Panel pnlInfoBottom;
    public fenvavik.CommonControls.PanelEx pnlMain;
    public Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbLoadImagesProgress;
    public System.Windows.Forms.Splitter splitLeftPanel;
    public System.Windows.Forms.Splitter splitBottomPanel;
    public System.Windows.Forms.Label lbLoadImagesProgress;
    public System.Windows.Forms.Label lbInfo;
    public System.Windows.Forms.PictureBox pbInfoLogo;
    public Infragistics.Win.Misc.UltraButton buttonLeft1;
    public Infragistics.Win.Misc.UltraButton buttonLeft2;
		private System.ComponentModel.Container components = null;

    public System.Drawing.Color SelectPicturesBackColor
    {
      set { selectPicturesViewControl1.BackColor = value; }
    }

    public string PathCodecs
    {
      get { return selectPicturesViewControl1.PathCodecs; }
      set { selectPicturesViewControl1.PathCodecs = value; }
    }

    public ImageProcessing ImProc
    {
      set { selectPicturesViewControl1.ImProc = value; }
    }

    /// <summary>
    /// The getter and setter both go to the view control, which holds the actual mode.
    /// </summary>
    public SelectPicturesSelectionMode SelectionMode
    {
      get { return selectPicturesViewControl1.SelectionMode; }
      set
      {
        // The image strip's extra button is shown only in the two multiple-folder modes and hidden
        // in every other mode. This is done before the mode reaches the view control.
        if (value == SelectPicturesSelectionMode.MultipleSelectMultipleFolders || value == SelectPicturesSelectionMode.MultipleSelectStickyMultipleFolders)         
          selectPicturesImageList1.button1.Visible = true;        
        else
          selectPicturesImageList1.button1.Visible = false;

        selectPicturesViewControl1.SelectionMode = value;
      }
    }

    /// <summary>
    /// Only stored and returned. No member of this class reads it.
    /// </summary>
    bool modalMode = false;
    public bool ModalMode
    {
      get { return modalMode; }
      set { modalMode = value; }
    }

    public SelectFolderControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

    /// <summary>
    /// Stop the thumbload thread
    /// </summary>
    public void StopLoadThread()
    {
      selectPicturesViewControl1.StopLoadThread();
    }

    /// <summary>
    /// Select all
    /// </summary>
    public void SelectAll()
    {
      selectPicturesViewControl1.SelectAll(true);
    }

    /// <summary>
    /// Deselect all
    /// </summary>
    public void UnSelectAll()
    {
      selectPicturesViewControl1.UnSelectAll(true);
    }

    /// <summary>
    /// Remove all pictures from SelectedPicturesIList
    /// </summary>
    public void ClearAllSelected()
    {
      // Clears the view's selection first, then resets the image strip, so the strip no longer
      // lists pictures the view has dropped.
      selectPicturesViewControl1.ClearAllSelected(true);
      selectPicturesImageList1.Reset();
    }

    /// <summary>
    /// Clears the thumbnails cache
    /// </summary>
    public void ClearCache()
    {
      selectPicturesViewControl1.ClearCache();
    }

    /// <summary>
    /// Reloads the selected paths
    /// </summary>
    public void Reload()
    {
      // Assigning Paths to itself relies on the view control's Paths setter reloading its folders
      // on each assignment, even of the same value.
      selectPicturesViewControl1.Paths = selectPicturesViewControl1.Paths;
    }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here. Child controls added to Controls are
			// handled by the base Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectFolderControl));
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      this.treeControl = new fenvavik.utils.SelectPicturesBrowser();
      this.pnlInfo = new fenvavik.CommonControls.PanelIDesk();
      this.pbInfoLogo = new System.Windows.Forms.PictureBox();
      this.lbInfo = new System.Windows.Forms.Label();
      this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDesk();
      this.lbLoadImagesProgress = new System.Windows.Forms.Label();
      this.pbLoadImagesProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
      this.ButtonRight1 = new fenvavik.CommonControls.ButtonIDesk();
      this.BottomPanel = new fenvavik.CommonControls.PanelEx();
      this.bottomPanelLogo = new System.Windows.Forms.PictureBox();
      this.fenvavikRightsLabel = new System.Windows.Forms.Label();
      this.pnlImages = new fenvavik.CommonControls.PanelIDesk();
      this.buttonLeft2 = new Infragistics.Win.Misc.UltraButton();
      this.buttonLeft1 = new Infragistics.Win.Misc.UltraButton();
      this.selectPicturesViewControl1 = new fenvavik.utils.SelectPicturesViewControl();
      this.selectPicturesImageList1 = new fenvavik.utils.SelectPicturesImageList();
      this.TopPanel = new fenvavik.CommonControls.BorderPanel();
      this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
      this.TopPanelLeftLogo = new System.Windows.Forms.PictureBox();
      this.contextMenu = new System.Windows.Forms.ContextMenu();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.pnlSelectedImages = new fenvavik.CommonControls.PanelIDesk();
      this.pnlInfoLeft = new System.Windows.Forms.Panel();
      this.pnlInfoBottom = new System.Windows.Forms.Panel();
      this.pnlInfoCenter = new System.Windows.Forms.Panel();
      this.ButtonPanel = new fenvavik.CommonControls.PanelEx();
      this.pnlMain = new fenvavik.CommonControls.PanelEx();
      this.splitBottomPanel = new System.Windows.Forms.Splitter();
      this.splitLeftPanel = new System.Windows.Forms.Splitter();
      this.pnlInfo.SuspendLayout();
      this.BottomPanel.SuspendLayout();
      this.pnlImages.SuspendLayout();
      this.TopPanel.SuspendLayout();
      this.pnlSelectedImages.SuspendLayout();
      this.pnlInfoLeft.SuspendLayout();
      this.pnlInfoBottom.SuspendLayout();
      this.pnlInfoCenter.SuspendLayout();
      this.ButtonPanel.SuspendLayout();
      this.pnlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // treeControl
      // 
      this.treeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.treeControl.BackColor = System.Drawing.Color.Transparent;
      this.treeControl.ExpandedNodeAppearance = appearance1;
      this.treeControl.HoverNodeApperance = appearance2;
      this.treeControl.Location = new System.Drawing.Point(4, 98);
      this.treeControl.Name = "treeControl";
      this.treeControl.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
      this.treeControl.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Default;
      this.treeControl.NormalNodeAppearance = appearance3;
      this.treeControl.Selected = new Infragistics.Win.UltraWinTree.UltraTreeNode[0];
      this.treeControl.SelectedNodeAppearance = appearance4;
      this.treeControl.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Default;
      this.treeControl.ShowLines = true;
      this.treeControl.Size = new System.Drawing.Size(280, 426);
      this.treeControl.TabIndex = 1;
      this.treeControl.TreeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.treeControl.TreeImageList = null;
      this.treeControl.TreeImageSize = new System.Drawing.Size(16, 16);
      this.treeControl.TreeSelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
      // 
      // pnlInfo
      // 
      this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.pnlInfo.BackColor = System.Drawing.Color.Transparent;
      this.pnlInfo.Controls.Add(this.pbInfoLogo);
      this.pnlInfo.Controls.Add(this.lbInfo);
      this.pnlInfo.Location = new System.Drawing.Point(4, 6);
      this.pnlInfo.Name = "pnlInfo";
      this.pnlInfo.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Small";
      this.pnlInfo.Size = new System.Drawing.Size(280, 84);
      this.pnlInfo.TabIndex = 0;
      this.pnlInfo.Title = "Información";
      this.pnlInfo.TitleFont = new System.Drawing.Font("Arial", 12F);
      this.pnlInfo.TitleTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pbInfoLogo
      // 
      this.pbInfoLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbInfoLogo.Image")));
      this.pbInfoLogo.Location = new System.Drawing.Point(15, 30);
      this.pbInfoLogo.Name = "pbInfoLogo";
      this.pbInfoLogo.Size = new System.Drawing.Size(28, 28);
      this.pbInfoLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pbInfoLogo.TabIndex = 2;
      this.pbInfoLogo.TabStop = false;
      // 
      // lbInfo
      // 
      this.lbInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbInfo.Location = new System.Drawing.Point(55, 30);
      this.lbInfo.Name = "lbInfo";
      this.lbInfo.Size = new System.Drawing.Size(216, 48);
      this.lbInfo.TabIndex = 1;
      this.lbInfo.Text = "Seleccione sus fotos navegando por las carpetas";
      // 
      // ButtonRight2
      // 
      this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      appearance5.BackColor = System.Drawing.Color.DarkRed;
      appearance5.BackColor2 = System.Drawing.Color.Red;
      appearance5.BorderColor = System.Drawing.Color.White;
      appearance5.BorderColor3DBase = System.Drawing.Color.Gray;
      appearance5.FontData.BoldAsString = "True";
      appearance5.ForeColor = System.Drawing.Color.White;
      this.ButtonRight2.Appearance = appearance5;
      this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
      this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
      this.ButtonRight2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ButtonRight2.Location = new System.Drawing.Point(12, 3);
      this.ButtonRight2.Name = "ButtonRight2";
      this.ButtonRight2.Size = new System.Drawing.Size(96, 21);
      this.ButtonRight2.SupportThemes = false;
      this.ButtonRight2.TabIndex = 35;
      this.ButtonRight2.Tag = "CANCELAR";
      this.ButtonRight2.Text = "Cancelar";
      // 
      // lbLoadImagesProgress
      // 
      this.lbLoadImagesProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lbLoadImagesProgress.BackColor = System.Drawing.Color.Transparent;
      this.lbLoadImagesProgress.Location = new System.Drawing.Point(200, 349);
      this.lbLoadImagesProgress.Name = "lbLoadImagesProgress";
      this.lbLoadImagesProgress.Size = new System.Drawing.Size(88, 12);
      this.lbLoadImagesProgress.TabIndex = 7;
      this.lbLoadImagesProgress.Text = "Cargando...";
      this.lbLoadImagesProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pbLoadImagesProgress
      // 
      this.pbLoadImagesProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pbLoadImagesProgress.Location = new System.Drawing.Point(288, 346);
      this.pbLoadImagesProgress.Name = "pbLoadImagesProgress";
      this.pbLoadImagesProgress.Size = new System.Drawing.Size(88, 18);
      this.pbLoadImagesProgress.TabIndex = 6;
      this.pbLoadImagesProgress.Text = "[Formatted]";
      // 
      // ButtonRight1
      // 
      this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance6.BackColor = System.Drawing.Color.DarkGreen;
      appearance6.BackColor2 = System.Drawing.Color.YellowGreen;
      appearance6.BorderColor = System.Drawing.Color.White;
      appearance6.BorderColor3DBase = System.Drawing.Color.Gray;
      appearance6.ForeColor = System.Drawing.Color.White;
      this.ButtonRight1.Appearance = appearance6;
      this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
      this.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
      this.ButtonRight1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ButtonRight1.Location = new System.Drawing.Point(957, 3);
      this.ButtonRight1.Name = "ButtonRight1";
      this.ButtonRight1.Size = new System.Drawing.Size(103, 21);
      this.ButtonRight1.SupportThemes = false;
      this.ButtonRight1.TabIndex = 34;
      this.ButtonRight1.Tag = "CONTINUAR";
      this.ButtonRight1.Text = "Continuar";
      // 
      // BottomPanel
      // 
      this.BottomPanel.BackColor = System.Drawing.Color.White;
      this.BottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BottomPanel.BackgroundImage")));
      this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Horizontally;
      this.BottomPanel.Controls.Add(this.bottomPanelLogo);
      this.BottomPanel.Controls.Add(this.fenvavikRightsLabel);
      this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomPanel.Location = new System.Drawing.Point(0, 670);
      this.BottomPanel.Name = "BottomPanel";
      this.BottomPanel.Size = new System.Drawing.Size(1072, 26);
      this.BottomPanel.TabIndex = 7;
      // 
      // bottomPanelLogo
      // 
      this.bottomPanelLogo.BackColor = System.Drawing.Color.Transparent;
      this.bottomPanelLogo.Dock = System.Windows.Forms.DockStyle.Left;
      this.bottomPanelLogo.Location = new System.Drawing.Point(0, 0);
      this.bottomPanelLogo.Name = "bottomPanelLogo";
      this.bottomPanelLogo.Size = new System.Drawing.Size(182, 26);
      this.bottomPanelLogo.TabIndex = 1;
      this.bottomPanelLogo.TabStop = false;
      // 
      // fenvavikRightsLabel
      // 
      this.fenvavikRightsLabel.BackColor = System.Drawing.Color.Transparent;
      this.fenvavikRightsLabel.Dock = System.Windows.Forms.DockStyle.Right;
      this.fenvavikRightsLabel.Location = new System.Drawing.Point(488, 0);
      this.fenvavikRightsLabel.Name = "fenvavikRightsLabel";
      this.fenvavikRightsLabel.Size = new System.Drawing.Size(584, 26);
      this.fenvavikRightsLabel.TabIndex = 0;
      this.fenvavikRightsLabel.Text = "fenvavikRights";
      this.fenvavikRightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pnlImages
      // 
      this.pnlImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlImages.BackColor = System.Drawing.Color.Transparent;
      this.pnlImages.Controls.Add(this.buttonLeft2);
      this.pnlImages.Controls.Add(this.buttonLeft1);
      this.pnlImages.Controls.Add(this.selectPicturesViewControl1);
      this.pnlImages.Controls.Add(this.lbLoadImagesProgress);
      this.pnlImages.Controls.Add(this.pbLoadImagesProgress);
      this.pnlImages.Location = new System.Drawing.Point(4, 4);
      this.pnlImages.Name = "pnlImages";
      this.pnlImages.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Small";
      this.pnlImages.Size = new System.Drawing.Size(776, 376);
      this.pnlImages.TabIndex = 10;
      this.pnlImages.Title = "Fotos";
      this.pnlImages.TitleFont = new System.Drawing.Font("Arial", 12F);
      this.pnlImages.TitleTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.pnlImages.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlImages_Paint);
      // 
      // buttonLeft2
      // 
      this.buttonLeft2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance7.BackColor = System.Drawing.Color.Transparent;
      appearance7.BorderColor = System.Drawing.Color.Transparent;
      appearance7.ForeColor = System.Drawing.Color.Black;
      appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
      appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
      appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
      this.buttonLeft2.Appearance = appearance7;
      this.buttonLeft2.BackColor = System.Drawing.Color.Transparent;
      this.buttonLeft2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
      this.buttonLeft2.FlatMode = true;
      this.buttonLeft2.Location = new System.Drawing.Point(585, 342);
      this.buttonLeft2.Name = "buttonLeft2";
      this.buttonLeft2.ShowFocusRect = false;
      this.buttonLeft2.ShowOutline = false;
      this.buttonLeft2.Size = new System.Drawing.Size(184, 27);
      this.buttonLeft2.SupportThemes = false;
      this.buttonLeft2.TabIndex = 8;
      this.buttonLeft2.Text = "Quitar todas";
      // 
      // buttonLeft1
      // 
      this.buttonLeft1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      appearance8.BackColor = System.Drawing.Color.Transparent;
      appearance8.BorderColor = System.Drawing.Color.Transparent;
      appearance8.ForeColor = System.Drawing.Color.Black;
      appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
      appearance8.TextHAlign = Infragistics.Win.HAlign.Center;
      appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
      this.buttonLeft1.Appearance = appearance8;
      this.buttonLeft1.BackColor = System.Drawing.Color.Transparent;
      this.buttonLeft1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
      this.buttonLeft1.FlatMode = true;
      this.buttonLeft1.Location = new System.Drawing.Point(9, 342);
      this.buttonLeft1.Name = "buttonLeft1";
      this.buttonLeft1.ShowFocusRect = false;
      this.buttonLeft1.ShowOutline = false;
      this.buttonLeft1.Size = new System.Drawing.Size(184, 27);
      this.buttonLeft1.SupportThemes = false;
      this.buttonLeft1.TabIndex = 8;
      this.buttonLeft1.Text = "Añadir todas";
      // 
      // selectPicturesViewControl1
      // 
      this.selectPicturesViewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.selectPicturesViewControl1.AppBackSelectionColor = System.Drawing.Color.BlueViolet;
      this.selectPicturesViewControl1.AppInfoTextColor = System.Drawing.Color.Black;
      this.selectPicturesViewControl1.AppLineSelectionColor = System.Drawing.Color.Black;
      this.selectPicturesViewControl1.AppNoPictureTextColor = System.Drawing.Color.Black;
      this.selectPicturesViewControl1.AppNormalPictureLineColor = System.Drawing.Color.Gray;
      this.selectPicturesViewControl1.AppSelectedBackColor1 = System.Drawing.Color.White;
      this.selectPicturesViewControl1.AppSelectedBackTextColor = System.Drawing.Color.Gray;
      this.selectPicturesViewControl1.AppSelectedLineColor = System.Drawing.Color.DarkGray;
      this.selectPicturesViewControl1.BackColor2 = System.Drawing.Color.Gray;
      this.selectPicturesViewControl1.ImProc = null;
      this.selectPicturesViewControl1.LocaleCargando = "Cargando...";
      this.selectPicturesViewControl1.Location = new System.Drawing.Point(8, 43);
      this.selectPicturesViewControl1.Name = "selectPicturesViewControl1";
      this.selectPicturesViewControl1.PathCodecs = null;
      this.selectPicturesViewControl1.Paths = null;
      this.selectPicturesViewControl1.SelectionMode = fenvavik.utils.SelectPicturesSelectionMode.MultipleSelectMultipleFolders;
      this.selectPicturesViewControl1.Size = new System.Drawing.Size(758, 295);
      this.selectPicturesViewControl1.TabIndex = 0;
      this.selectPicturesViewControl1.ThumbWidth = 128;
      // 
      // selectPicturesImageList1
      // 
      this.selectPicturesImageList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.selectPicturesImageList1.BackColor = System.Drawing.Color.White;
      this.selectPicturesImageList1.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
      this.selectPicturesImageList1.BottomMargin = 30;
      this.selectPicturesImageList1.LeftMargin = 155;
      this.selectPicturesImageList1.LimitPixels = 16;
      this.selectPicturesImageList1.Location = new System.Drawing.Point(12, 27);
      this.selectPicturesImageList1.Margin = 16;
      this.selectPicturesImageList1.Name = "selectPicturesImageList1";
      this.selectPicturesImageList1.Size = new System.Drawing.Size(752, 100);
      this.selectPicturesImageList1.TabIndex = 11;
      // 
      // TopPanel
      // 
      this.TopPanel.BackColor = System.Drawing.Color.Black;
      this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Tiled;
      this.TopPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
      this.TopPanel.Controls.Add(this.TopPanelPictureRight);
      this.TopPanel.Controls.Add(this.TopPanelLeftLogo);
      this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopPanel.Location = new System.Drawing.Point(0, 0);
      this.TopPanel.Name = "TopPanel";
      this.TopPanel.Size = new System.Drawing.Size(1072, 116);
      this.TopPanel.TabIndex = 6;
      // 
      // TopPanelPictureRight
      // 
      this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
      this.TopPanelPictureRight.Location = new System.Drawing.Point(716, 0);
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
      // pnlSelectedImages
      // 
      this.pnlSelectedImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlSelectedImages.BackColor = System.Drawing.Color.Transparent;
      this.pnlSelectedImages.Controls.Add(this.selectPicturesImageList1);
      this.pnlSelectedImages.Location = new System.Drawing.Point(4, 4);
      this.pnlSelectedImages.Name = "pnlSelectedImages";
      this.pnlSelectedImages.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Small";
      this.pnlSelectedImages.Size = new System.Drawing.Size(776, 136);
      this.pnlSelectedImages.TabIndex = 12;
      this.pnlSelectedImages.Title = "Fotos seleccionadas";
      this.pnlSelectedImages.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.pnlSelectedImages.TitleTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pnlInfoLeft
      // 
      this.pnlInfoLeft.BackColor = System.Drawing.Color.Transparent;
      this.pnlInfoLeft.Controls.Add(this.treeControl);
      this.pnlInfoLeft.Controls.Add(this.pnlInfo);
      this.pnlInfoLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlInfoLeft.Location = new System.Drawing.Point(0, 0);
      this.pnlInfoLeft.Name = "pnlInfoLeft";
      this.pnlInfoLeft.Size = new System.Drawing.Size(288, 528);
      this.pnlInfoLeft.TabIndex = 13;
      // 
      // pnlInfoBottom
      // 
      this.pnlInfoBottom.BackColor = System.Drawing.Color.Transparent;
      this.pnlInfoBottom.Controls.Add(this.pnlSelectedImages);
      this.pnlInfoBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlInfoBottom.Location = new System.Drawing.Point(288, 384);
      this.pnlInfoBottom.Name = "pnlInfoBottom";
      this.pnlInfoBottom.Size = new System.Drawing.Size(784, 144);
      this.pnlInfoBottom.TabIndex = 14;
      // 
      // pnlInfoCenter
      // 
      this.pnlInfoCenter.BackColor = System.Drawing.Color.Transparent;
      this.pnlInfoCenter.Controls.Add(this.pnlImages);
      this.pnlInfoCenter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlInfoCenter.Location = new System.Drawing.Point(288, 0);
      this.pnlInfoCenter.Name = "pnlInfoCenter";
      this.pnlInfoCenter.Size = new System.Drawing.Size(784, 384);
      this.pnlInfoCenter.TabIndex = 17;
      // 
      // ButtonPanel
      // 
      this.ButtonPanel.BackColor = System.Drawing.Color.White;
      this.ButtonPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonPanel.BackgroundImage")));
      this.ButtonPanel.Controls.Add(this.ButtonRight1);
      this.ButtonPanel.Controls.Add(this.ButtonRight2);
      this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ButtonPanel.Location = new System.Drawing.Point(0, 644);
      this.ButtonPanel.Name = "ButtonPanel";
      this.ButtonPanel.Size = new System.Drawing.Size(1072, 26);
      this.ButtonPanel.TabIndex = 23;
      // 
      // pnlMain
      //   
      this.pnlMain.BackColor = System.Drawing.Color.White;
      this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
      this.pnlMain.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Horizontally;
      this.pnlMain.Controls.Add(this.splitBottomPanel);
      this.pnlMain.Controls.Add(this.splitLeftPanel);
      this.pnlMain.Controls.Add(this.pnlInfoCenter);
      this.pnlMain.Controls.Add(this.pnlInfoBottom);
      this.pnlMain.Controls.Add(this.pnlInfoLeft);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Location = new System.Drawing.Point(0, 116);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(1072, 528);
      this.pnlMain.TabIndex = 24;
      // 
      // splitBottomPanel
      // 
      this.splitBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitBottomPanel.Location = new System.Drawing.Point(291, 381);
      this.splitBottomPanel.Name = "splitBottomPanel";
      this.splitBottomPanel.Size = new System.Drawing.Size(781, 3);
      this.splitBottomPanel.TabIndex = 19;
      this.splitBottomPanel.TabStop = false;
      // 
      // splitLeftPanel
      // 
      this.splitLeftPanel.BackColor = System.Drawing.SystemColors.Control;
      this.splitLeftPanel.Location = new System.Drawing.Point(288, 0);
      this.splitLeftPanel.Name = "splitLeftPanel";
      this.splitLeftPanel.Size = new System.Drawing.Size(3, 384);
      this.splitLeftPanel.TabIndex = 18;
      this.splitLeftPanel.TabStop = false;
      // 
      // SelectFolderControl
      // 
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.TopPanel);
      this.Controls.Add(this.ButtonPanel);
      this.Controls.Add(this.BottomPanel);
      this.Name = "SelectFolderControl";
      this.Size = new System.Drawing.Size(1072, 696);
      this.pnlInfo.ResumeLayout(false);
      this.BottomPanel.ResumeLayout(false);
      this.pnlImages.ResumeLayout(false);
      this.TopPanel.ResumeLayout(false);
      this.pnlSelectedImages.ResumeLayout(false);
      this.pnlInfoLeft.ResumeLayout(false);
      this.pnlInfoBottom.ResumeLayout(false);
      this.pnlInfoCenter.ResumeLayout(false);
      this.ButtonPanel.ResumeLayout(false);
      this.pnlMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Attached to pnlImages.Paint in InitializeComponent. The body draws nothing, so the panel's
    /// own painting is all that shows.
    /// </summary>
    private void pnlImages_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        
    }


    /// <summary>
    /// Each of these click properties uses +=, so every assignment adds another handler rather than
    /// replacing one. Assigning twice makes both run on each click, and nothing here removes a
    /// handler.
    /// </summary>
    public EventHandler OnButtonRight1Click
    {
      set { ButtonRight1.Click += value; }
    }

    public EventHandler OnButtonRight2Click
    {
      set { ButtonRight2.Click += value; }
    }

    public EventHandler OnButtonLeft1Click
    {
      set { buttonLeft1.Click += value; }
    }

    public EventHandler OnButtonLeft2Click
    {
      set { buttonLeft2.Click += value; }
    }

    /// <summary>
    /// Wires the image strip's button, which SelectionMode shows only in the multiple-folder modes.
    /// </summary>
    public EventHandler OnButtonLeft3Click
    {
      set { selectPicturesImageList1.button1.Click += value; }
    }

    // *************** ENTORNO ************	

    #region Entorno

    // ******** TEXTOS ********

    public string LocaleCargando
    {
      // Changes only the progress label. The view control's own LocaleCargando, set in
      // InitializeComponent, is left as it was.
      set { lbLoadImagesProgress.Text = value; }
    }

    public string LocaleWindowTitle
    {
      set { this.Text = value; }
    }

    public string LocaleButtonRight1
    {
      set { ButtonRight1.Text = value; }
    }

    public string LocaleButtonRight2
    {
      set { ButtonRight2.Text = value; }
    }

    public string LocaleButtonLeft1
    {
      set { buttonLeft1.Text = value; }
    }

    public string LocaleButtonLeft2
    {
      set { buttonLeft2.Text = value; }
    }

    public string LocaleButtonLeft3
    {
      set { selectPicturesImageList1.button1.Text = value; }
    }

    public string LocaleFenvavikRights
    {
      set { fenvavikRightsLabel.Text = value; }
    }

    public Font AppFenvavikRightsFont
    {
      set { fenvavikRightsLabel.Font = value; }
    }

    public Color AppFenvavikRightsTextColor
    {
      set { fenvavikRightsLabel.ForeColor = value; }
    }

    /// <summary>
    /// The four ButtonRight font and colour setters accept a value and discard it. Callers see no
    /// change, because appearance5 and appearance6 from InitializeComponent keep deciding those
    /// buttons' look.
    /// </summary>
    public Font AppButtonRight1Font
    {
      set
      {        //Button right 1 tiene controlada su apariencia con su propia Appearance      
      }
    }

    public Color AppButtonRight1TextColor
    {
      set
      {        //Button right 1 tiene controlada su apariencia con su propia Appearance      
      }
    }

    public Font AppButtonRight2Font
    {
      set
      {        //Button right 2 tiene controlada su apariencia con su propia Appearance      
      }
    }

    public Color AppButtonRight2TextColor
    {
      set
      {        //Button right 2 tiene controlada su apariencia con su propia Appearance      
      }
    }

    public Font AppButtonLeft1Font
    {
      set { buttonLeft1.Font = value; }
    }

    /// <summary>
    /// Writes into the Appearance object assigned to this button in InitializeComponent. The new
    /// colour therefore overrides the black set there.
    /// </summary>
    public Color AppButtonLeft1TextColor
    {
      set { buttonLeft1.Appearance.ForeColor = value; }
    }

    public System.Drawing.Image AppButtonLeft1Image
    {
      // Replaces the resource image loaded into the button's appearance at startup. The caller's
      // image becomes the button background.
      set { buttonLeft1.Appearance.ImageBackground = value; }
    }

    public Font AppButtonLeft2Font
    {
      set { buttonLeft2.Font = value; }
    }

    public Color AppButtonLeft2TextColor
    {
      set { buttonLeft2.Appearance.ForeColor = value; }
    }

    public System.Drawing.Image AppButtonLeft2Image
    {
      set { buttonLeft2.Appearance.ImageBackground = value; }
    }

    public Font AppButtonLeft3Font
    {
      // These three members reach through the image strip to its button. The strip must therefore
      // expose button1 and its Appearance.
      set { selectPicturesImageList1.button1.Font = value; }
    }

    public Color AppButtonLeft3TextColor
    {
      set { selectPicturesImageList1.button1.Appearance.ForeColor = value; }
    }

    public System.Drawing.Image AppButtonLeft3Image
    {
      set { selectPicturesImageList1.button1.Appearance.ImageBackground = value; }
    }

    /// <summary>
    /// One of the few Entorno members with a getter. It reads back whatever the tree holds, null by
    /// default.
    /// </summary>
    public ImageList AppTreeImageList
    {
      get { return treeControl.TreeImageList; }
      set { treeControl.TreeImageList = value; }
    }

    public Size AppTreeImageSize
    {
      get{ return treeControl.TreeImageSize; }
      set { treeControl.TreeImageSize = value; }
    }

    public Color AppTreeNodeConnectorColor
    {
      set { treeControl.NodeConnectorColor = value; }
    }

    public NodeConnectorStyle AppTreeNodeConnectorStyle
    {
      set { treeControl.NodeConnectorStyle = value; }
    }

    public bool AppTreeShowLines
    {
      set { treeControl.ShowLines = value; }
    }

    public ShowExpansionIndicator AppTreeShowExpansionIndicator
    {
      set { treeControl.ShowExpansionIndicator = value; }
    }

    public SelectType AppTreeSelectionType
    {
      set { treeControl.TreeSelectionType = value; }
    }

    public NodeStyle AppTreeNodeStyle
    {
      set { treeControl.NodeStyle = value; }
    }

    public Font AppTreeNodesFont
    {
      set { treeControl.TreeFont = value; }
    }

    /// <summary>
    /// Despite the ImageIndex names, these node members take an Image. They write into the
    /// appearance objects that InitializeComponent assigned to the tree, which must already be set.
    /// </summary>
    public System.Drawing.Image AppTreeNormalNodeImageIndex
    {
      set { treeControl.NormalNodeAppearance.Image = value; }
    }

    public Color AppTreeNormalNodeForeColor
    {
      set { treeControl.NormalNodeAppearance.ForeColor = value; }
    }

    public Color AppTreeNormalNodeBackColor
    {
      set { treeControl.NormalNodeAppearance.BackColor = value; }
    }

    public System.Drawing.Image AppTreeExpandedNodeImageIndex
    {
      set { treeControl.ExpandedNodeAppearance.Image = value; }
    }

    public Color AppTreeExpandedNodeForeColor
    {
      set { treeControl.ExpandedNodeAppearance.ForeColor = value; }
    }

    public Color AppTreeExpandedNodeBackColor
    {
      set { treeControl.ExpandedNodeAppearance.BackColor = value; }
    }

    public System.Drawing.Image AppTreeSelectedNodeImageIndex
    {
      set { treeControl.SelectedNodeAppearance.Image = value; }
    }

    public Color AppTreeSelectedNodeForeColor
    {
      set { treeControl.SelectedNodeAppearance.ForeColor = value; }
    }

    public Color AppTreeSelectedNodeBackColor
    {
      set { treeControl.SelectedNodeAppearance.BackColor = value; }
    }

    /// <summary>
    /// Uses the tree's HoverNodeApperance property, the same object that appearance2 was assigned
    /// to.
    /// </summary>
    public System.Drawing.Image AppTreeHoverNodeImageIndex
    {
      set { treeControl.HoverNodeApperance.Image = value; }
    }

    public Color AppTreeHoverNodeForeColor
    {
      set { treeControl.HoverNodeApperance.ForeColor = value; }
    }

    public Color AppTreeHoverNodeBackColor
    {
      set { treeControl.HoverNodeApperance.BackColor = value; }
    }

    /// <summary>
    /// Sets the background of the Fotos panel, not of the whole control.
    /// </summary>
    public Bitmap AppBackTemplateTexture
    {
      set { this.pnlImages.BackgroundImage = value; }
    }

    public Bitmap AppBottomPanelTexture
    {
      set { this.BottomPanel.BackgroundImage = value; }
    }

    public Bitmap AppTopPanelTexture
    {
      set { this.TopPanel.BackgroundImage = value; }
    }

    /// <summary>
    /// AppTopPanelLeftImage and AppTopPanelLeftLogo both write TopPanelLeftLogo.Image, so whichever
    /// is assigned last is shown.
    /// </summary>
    public Bitmap AppTopPanelLeftImage
    {
      set { this.TopPanelLeftLogo.Image = value; }
    }

    public Bitmap AppTopPanelRightImage
    {
      set { this.TopPanelPictureRight.Image = value; }
    }

    public Bitmap AppTopPanelLeftLogo
    {
      set { this.TopPanelLeftLogo.Image = value; }
    }

    public Bitmap AppBottomPanelLogo
    {
      // The logo box is docked left in the bottom panel, opposite the rights label docked right.
      set { this.bottomPanelLogo.Image = value; }
    }

    #endregion
	}

}
