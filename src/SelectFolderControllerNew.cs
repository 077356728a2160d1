/*
 * Drives a folder-browsing picture selector. It builds a tree rooted at Desktop, My Documents and
 * My PC with one node per drive, and when a node is selected it lists the node's subfolders and
 * hands the folder's files, filtered by extension, to the thumbnail view control on the form. The
 * Locales and Appearance setters push texts, fonts, colors and icons onto the form, and each
 * constructor runs them before LoadRoot, which needs those strings and bitmaps. Node tags hold
 * either a full directory path, a drive letter or one of the markers "Desktop", "MyDocuments" and
 * "MyPC", and lookups go through GetNodeByTag. The chosen pictures are read back from the view
 * control's SelectedPics table, keeping only paths whose files still exist.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System.Drawing.Drawing2D;
using fenvavik.ViewInterfaces;
using fenvavik.CommonControls;
using fenvavik.utils.FileManagement;
using Leadtools;

namespace fenvavik.utils
{
	/// <summary>
	/// Summary description for SelectFolderController.
	/// </summary>
	public class SelectFolderControllerNew : fenvavik.ViewInterfaces.IViewControlerBase
	{
		/// <summary>
		/// The view control created by every constructor; all UI work goes through it, and Dispose
		/// and the finalizer act on it.
		/// </summary>
		private SelectFolderControlNew form;
		/// <summary>
		/// Captured once in the constructor; SelectNode compares My Documents subfolders to these
		/// with exact string equality to choose the music and pictures icons.
		/// </summary>
		private string myPicsPath, myMusicPath;
		/// <summary>
		/// Drive letter to drive type, as seen by the last LoadRoot or CheckForNewUnits scan;
		/// CheckForNewUnits removes each letter still present, so whatever remains names drives
		/// that have gone, and then replaces the table.
		/// </summary>
		private Hashtable units;
		/// <summary>
		/// Node last right-clicked on a folder or marker node; menuItem1_Click reloads it through
		/// SelectNode, and it stays set after the menu closes.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTreeNode mouseUpNode;
		#region Locales
		/// <summary>
		/// Copies of the locale strings used as root node texts by LoadRoot, so Locales has to be
		/// assigned before LoadRoot runs.
		/// </summary>
		private string LocaleDesktop;
		private string LocaleMyPC;
		private string LocaleMyDocuments;
		private SelectFolderLocalizationNew locales;
		#endregion
		#region Appearance
		/// <summary>
		/// Tree icons resolved by the Appearance setter, each from the configured file or, when
		/// that can't be loaded, from an embedded PNG resource.
		/// </summary>
		private Bitmap AppTreeDesktopIcon;
		private Bitmap AppTreeMyPC; 
		private Bitmap AppTreeMyDocuments;
		private Bitmap AppTreeMyPictures;
		private Bitmap AppTreeMyMusic;
		private Bitmap AppTreeFolderIcon;
		private Bitmap AppTreeExpandedFolderIcon;
		private Bitmap AppTreeRemovableUnit;
		private Bitmap AppTreeLocalDisk;
		private Bitmap AppTreeCDUnit;
		private Bitmap AppTreeNetworkUnit;
		private SelectFolderAppearanceNew appearance;
		#endregion
		#region Members
		/// <summary>
		/// Search patterns of the form "*.ext" built by the Extensions setter; while null, GetFiles
		/// returns every file in a folder.
		/// </summary>
		private string[] extensions;
		#endregion
		#region Cursors management
		/// <summary>
		/// Changes only the form's cursor; callers pair it with SetNormalCursor once their work is
		/// done.
		/// </summary>
		public void SetWaitCursor()
		{
			form.Cursor = Cursors.WaitCursor;
		}

		public void SetNormalCursor()
		{
			form.Cursor = Cursors.Default;
		}
		#endregion
		#region Locales
		/// <summary>
		/// The setter copies strings into the cached fields and onto the form's labels and buttons,
		/// but already built tree nodes keep their text until RefressTree runs; a null value throws
		/// on its first dereference.
		/// </summary>
		public SelectFolderLocalizationNew Locales
		{
			get { return locales; }
			set
			{
				locales = value;
				LocaleDesktop = locales.LocaleDesktop;
				LocaleMyPC = locales.LocaleMyPC;
				LocaleMyDocuments = locales.LocaleMyDocuments;
				form.LocaleButtonLeft1 = locales.LocaleButtonLeft1;
				form.LocaleButtonLeft2 = locales.LocaleButtonLeft2;
				form.LocaleButtonLeft3 = locales.LocaleButtonLeft3;
				form.LocaleButtonRight1 = locales.LocaleButtonRight1;
				form.LocaleButtonRight2 = locales.LocaleButtonRight2;
				form.LocaleFenvavikRights = locales.LocaleFenvavikRights;
				form.LocaleWindowTitle = locales.LocaleWindowTitle;
				form.selectPicturesImageList1.label1.Text = locales.LocaleSelectedPictures;
				form.lbLoadImagesProgress.Text = locales.LocaleCargando;
				form.lbInfo.Text = locales.LocaleInfoPanelContent;
				form.pnlImages.Title = locales.LocalePanelCurrentImagesTitle;
				form.treeControl.Title = locales.LocalePanelBorwseImagesTitle;
				form.lblViewerTitle.Text = locales.LocaleViewerTitle;
				form.lblTreeTitle.Text = locales.LocaleTreeTitle;
				form.lblSelectedTitle.Text = locales.LocaleSelectedTitle;
			}
		}
		#endregion
		#region Appearance
		/// <summary>
		/// The setter casts to SelectFolderAppearanceNew, so any other IAppearanceBase
		/// implementation throws InvalidCastException; every image path goes through TryLoadBitmap,
		/// so ImagesBasePath must be set first, as the constructors do.
		/// </summary>
		public IAppearanceBase Appearance 
		{
			get { return appearance; }
			set 
			{ 
				appearance = (SelectFolderAppearanceNew)value;
				// Layout is suspended for the many property changes below and resumed at the end
				// of the setter.
				form.SuspendLayout();
				// Background color of main window
				form.BackColor = appearance.AppBackgroundColor.getColor();
				// Background image of main window
				form.pnlMain.BackgroundImage = TryLoadBitmap(appearance.AppBackgroundImage);
				// Top panel background image
				form.TopPanel.BackgroundImage = TryLoadBitmap(appearance.AppTopPanelTexture);
				// Top panel left logo
				form.TopPanelLeftLogo.Image = TryLoadBitmap(appearance.AppTopPanelLeftImage);
				form.AppBottomPanelTexture = TryLoadBitmap(appearance.AppBottomPanelTexture);
				form.AppTopPanelRightImage = TryLoadBitmap(appearance.AppTopPanelRightImage);

				// Section title labels
				// Tree title
				form.lblTreeTitle.Font = appearance.AppSectionTitleFont.getFont();
				form.lblTreeTitle.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();
				// Selected Title
				form.lblSelectedTitle.Font = appearance.AppSectionTitleFont.getFont();
				form.lblSelectedTitle.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();
				// Viewer Title
				form.lblViewerTitle.Font = appearance.AppSectionTitleFont.getFont();
				form.lblViewerTitle.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();
				// Info label
				form.lbInfo.Font = appearance.AppTextStyle1Font.getFont();
				form.lbInfo.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
				// Load pictures progress label
				form.lbLoadImagesProgress.Font = appearance.AppTextStyle1Font.getFont();
				form.lbLoadImagesProgress.ForeColor = appearance.AppTextStyle1Color.getColor();

				// Application Scroll Bar Color
				form.selectPicturesViewControl1.AppScrollbarBackColor = appearance.AppScrollBarColor.getColor();
				form.treeControl.tree.ScrollBarLook.Appearance.BackColor = appearance.AppScrollBarColor.getColor();

				// Bottom buttons style
				// Right1
				form.ButtonRight1.LoadStyle(imagesBasePath, IDeskButtonStyleNew.iDeskColor1, TryLoadBitmap(appearance.AppBtnStyle1Image_NextRight));
				form.ButtonRight1.Appearance.FontData.Reset();
				form.ButtonRight1.FontText = appearance.AppBtnStyle1Font.getFont();
				form.ButtonRight1.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
				form.ButtonRight1.AppearanceImagePath = appearance.AppBtnStyle1Image_NextRight;
				form.ButtonRight1.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
				form.ButtonRight1.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_NextRight_ro;
				// Both right-hand buttons use a fixed 40x24 image size whatever size the loaded
				// bitmap has.
				form.ButtonRight1.ImageSize = new Size(40,24);
				form.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
				// Right2
				form.ButtonRight2.LoadStyle(imagesBasePath, IDeskButtonStyleNew.iDeskColor2, TryLoadBitmap(appearance.AppBtnStyle1Image_PreviousLeft));
				form.ButtonRight2.Appearance.FontData.Reset();
				form.ButtonRight2.FontText = appearance.AppBtnStyle1Font.getFont();
				form.ButtonRight2.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
				form.ButtonRight2.AppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft;
				form.ButtonRight2.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
				form.ButtonRight2.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft_ro;
				form.ButtonRight2.ImageSize = new Size(40,24);
				form.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
				// Left1
				form.buttonLeft1.LoadAppearance
					(
						appearance.AppBtnStyle3Font.getFont(), 
						appearance.AppBtnStyle3TextColor.getColor(),  
						appearance.AppBtnStyle3TextColorOver.getColor(),
						TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), 
						TryLoadBitmap(appearance.AppBtnStyle1Image_AddAllToSelected), 
						TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), 
						TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro)
					);
				// Left2
				form.buttonLeft2.LoadAppearance
					(
					appearance.AppBtnStyle3Font.getFont(), 
					appearance.AppBtnStyle3TextColor.getColor(),  
					appearance.AppBtnStyle3TextColorOver.getColor(),
					TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), 
					TryLoadBitmap(appearance.AppBtnStyle1Image_RemoveAll), 
					TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), 
					TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro)
					);

				// Horizontal lines
				form.pnlHorizontalLineTop.BackColor = appearance.HorizontalLineColor.getColor();
				form.pnlHorizontalLineBottom.BackColor = appearance.HorizontalLineColor.getColor();

				// Panel separators
				form.splitLeftPanel.BackColor = appearance.HorizontalLineColor.getColor();
				form.splitBottomPanel.BackColor = appearance.HorizontalLineColor.getColor();
				form.pnlVerticalRight.BackColor = appearance.HorizontalLineColor.getColor();

				// Viewer panel top line
				form.pnlHorizontalViewer.BackColor = appearance.HorizontalLineColor.getColor();

				// Titled panels
				form.gbSelectedTitle.ContentAreaAppearance.BorderColor = appearance.HorizontalLineColor.getColor();
				form.gbViewerTitle.ContentAreaAppearance.BorderColor = appearance.HorizontalLineColor.getColor();
				form.bgTreeTitle.ContentAreaAppearance.BorderColor = appearance.HorizontalLineColor.getColor();
				// The bottom buttons group gets no visible border and a two-color gradient from
				// the AppGradientStyle1 colors.
				form.gbBottomButtons.ContentAreaAppearance.BorderColor = System.Drawing.Color.Transparent;
				form.gbBottomButtons.ContentAreaAppearance.BackColor = appearance.AppGradientStyle1_Colour1.getColor();
				form.gbBottomButtons.ContentAreaAppearance.BackColor2 = appearance.AppGradientStyle1_Colour2.getColor();

				// Button separators
				form.pnlButtonSeparator1.BackgroundImage = TryLoadBitmap(appearance.AppButtonSeparatorImage);
				form.pnlButtonSeparator2.BackgroundImage = TryLoadBitmap(appearance.AppButtonSeparatorImage);

				// Folders tree icons
				// Desktop icon
				AppTreeDesktopIcon = TryLoadBitmap(appearance.AppTreeDesktopIcon);
				// TryLoadBitmap returns null for a missing or unreadable file, so each icon falls
				// back to an embedded resource; if that resource name isn't in the assembly, the
				// stream is null and the Bitmap constructor throws.
				if(AppTreeDesktopIcon == null)
				{
					AppTreeDesktopIcon = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.desktop.png"));
				}
				// Computer icon
				AppTreeMyPC = TryLoadBitmap(appearance.AppTreeMyPc);
				if(AppTreeMyPC == null)
				{
					AppTreeMyPC = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.MyPc.png"));
				}
				// Folders icon
				AppTreeFolderIcon = TryLoadBitmap(appearance.AppTreeFolderIcon);
				if(AppTreeFolderIcon == null)
				{
					AppTreeFolderIcon = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.folder.png"));
				}
				// Folders icon when they have been expanded
				AppTreeExpandedFolderIcon = TryLoadBitmap(appearance.AppTreeExpandedFolderIcon);
				if(AppTreeExpandedFolderIcon == null)
				{
					AppTreeExpandedFolderIcon = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.openFolder.png"));
				}
				// Removable unit icon
				AppTreeRemovableUnit = TryLoadBitmap(appearance.AppTreeRemovableUnit);
				if(AppTreeRemovableUnit == null)
				{
					AppTreeRemovableUnit = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.removableDisk.png"));
				}
				// Local disk icon
				AppTreeLocalDisk = TryLoadBitmap(appearance.AppTreeLocalDisk);
				if(AppTreeLocalDisk == null)
				{
					AppTreeLocalDisk = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.harddisk.png"));
				}
				// CD Drive icon
				AppTreeCDUnit = TryLoadBitmap(appearance.AppTreeCDUnit);
				if(AppTreeCDUnit == null)
				{
					AppTreeCDUnit = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.cdrom.png"));
				}
				// Network unit icon
				AppTreeNetworkUnit = TryLoadBitmap(appearance.AppTreeNetworkUnit);
				if(AppTreeNetworkUnit == null)
				{
					AppTreeNetworkUnit = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.uncDisk.png"));
				}
				// MyDocuments icon
				AppTreeMyDocuments = TryLoadBitmap(appearance.AppTreeMyDocuments);
				if(AppTreeMyDocuments == null)
				{
					AppTreeMyDocuments = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mydocs.png"));
				}
				// MyPictures icon			
				AppTreeMyPictures = TryLoadBitmap(appearance.AppTreeMyPictures);
				if(AppTreeMyPictures == null)
				{
					AppTreeMyPictures = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mypics.png"));
				}
				// MyMusic icon
				AppTreeMyMusic = TryLoadBitmap(appearance.AppTreeMyMusic);
				if(AppTreeMyMusic == null)
				{
					AppTreeMyMusic = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mymusic.png"));
				}

				// Set the icons on the form
				form.AppTreeExpandedNodeImageIndex = AppTreeExpandedFolderIcon;
				form.AppTreeNormalNodeImageIndex = AppTreeFolderIcon;
				form.AppTreeSelectedNodeImageIndex = AppTreeFolderIcon;
				form.AppTreeHoverNodeImageIndex = AppTreeFolderIcon;

				// Select Pictures
				// Back color
				form.selectPicturesViewControl1.BackColor = appearance.AppSelectPicturesBackColor.getColor();
				form.selectPicturesViewControl1.BackColor2 = appearance.AppSelectPicturesBackColor2.getColor();
				form.selectPicturesViewControl1.AppBackSelectionColor = appearance.AppSelectPicturesBackSelectionColor.getColor();
				form.selectPicturesViewControl1.AppInfoTextColor = appearance.AppSelectPicturesInfoTextColor.getColor();
				form.selectPicturesViewControl1.AppLineSelectionColor = appearance.AppSelectPicturesLineSelectionColor.getColor();
				form.selectPicturesViewControl1.AppNoPictureTextColor = appearance.AppSelectPicturesNoPictureTextColor.getColor();
				form.selectPicturesViewControl1.AppNormalPictureLineColor = appearance.AppSelectPicturesNormalPictureLineColor.getColor();
				form.selectPicturesViewControl1.AppSelectedBackColor1 = appearance.AppSelectPicturesSelectedBackColor1.getColor();
				form.selectPicturesViewControl1.AppSelectedBackColor2 = appearance.AppSelectPicturesSelectedBackColor1.getColor();
				form.selectPicturesViewControl1.AppSelectedBackTextColor = appearance.AppSelectPicturesSelectedBackTextColor.getColor();
				form.selectPicturesViewControl1.AppSelectedLineColor = appearance.AppSelectPicturesSelectedLineColor.getColor();

				form.selectPicturesImageList1.label1.Font = appearance.AppBtnStyle1Font.getFont();
				form.selectPicturesImageList1.label1.ForeColor = appearance.AppSectionTitleTextColor.getColor();
				form.selectPicturesImageList1.label2.Font = appearance.AppSectionTitleXLargeFont.getFont();
				form.selectPicturesImageList1.label2.ForeColor = appearance.AppPictureListNumberOfPicturesColor.getColor();
				form.selectPicturesImageList1.Margin = appearance.AppPictureListMargin;
				form.selectPicturesImageList1.LimitPixels = appearance.AppPictureListMinPixels;

				// Titled panels
				form.selectPicturesImageList1.gbBottomGradient.ContentAreaAppearance.BorderColor = appearance.HorizontalLineColor.getColor();
				form.selectPicturesImageList1.gbBottomGradient.ContentAreaAppearance.BackColor = appearance.AppGradientStyle1_Colour1.getColor();
				form.selectPicturesImageList1.gbBottomGradient.ContentAreaAppearance.BackColor2 = appearance.AppGradientStyle1_Colour2.getColor();


				// Folders Tree
				form.AppTreeImageSize = appearance.AppTreeImageSize;
				form.AppTreeNormalNodeBackColor = appearance.AppTreeNormalNodeBackSerializableColor.getColor();
				form.AppTreeNormalNodeForeColor = appearance.AppTreeNormalNodeForeSerializableColor.getColor();
				form.AppTreeExpandedNodeBackColor = appearance.AppTreeExpandedNodeBackSerializableColor.getColor();
				form.AppTreeExpandedNodeForeColor = appearance.AppTreeExpandedNodeForeSerializableColor.getColor();
				form.AppTreeHoverNodeBackColor = appearance.AppTreeHoverNodeBackSerializableColor.getColor();
				form.AppTreeHoverNodeForeColor = appearance.AppTreeHoverNodeForeSerializableColor.getColor();
				form.AppTreeSelectedNodeBackColor = appearance.AppTreeSelectedNodeBackSerializableColor.getColor();
				form.AppTreeSelectedNodeForeColor = appearance.AppTreeSelectedNodeForeSerializableColor.getColor();
				form.AppTreeNodeConnectorColor = appearance.AppTreeNodeConnectorSerializableColor.getColor();
				form.AppTreeNodeConnectorStyle = appearance.AppTreeNodeConnectorStyle;
				form.AppTreeNodesFont = appearance.AppTreeNodesSerializableFont.getFont();
				form.AppTreeNodeStyle = appearance.AppTreeNodeStyle;
				form.AppTreeShowExpansionIndicator = appearance.AppTreeShowExpansionIndicator;
				form.AppTreeShowLines = appearance.AppTreeShowLines;
				// Selected pictures
				form.SelectPicturesBackColor = appearance.SelectPicturesBackSerializableColor.getColor();
				form.ResumeLayout();
			}
		}

		/// <summary>
		/// Combines the path with imagesBasePath when both are non-null, e.g. base "C:\skin" and
		/// "btn.png" give "C:\skin\btn.png"; an absolute path comes back unchanged from
		/// Path.Combine. A null path fails File.Exists and yields null, and any exception while
		/// decoding the file is swallowed, also yielding null.
		/// </summary>
		internal Bitmap TryLoadBitmap(string path)
		{
			string completePath = path;
			if(imagesBasePath != null && path != null)
			{
				completePath = System.IO.Path.Combine(imagesBasePath, path);
			}
			if (File.Exists(completePath))
			{
				try 
				{ 
					return new Bitmap(completePath);
				}
				catch {} 
			}
			return null;
		}

		#region Properties & Methods
		public string[] Extensions
		{
			get { return extensions; }
			set 
			{ 
				// A null value leaves the previous patterns in place rather than clearing them; an
				// empty array gives no patterns, so GetFiles then finds no files.
				if(value!=null)
				{
					extensions = new string[value.Length];
					int ind = 0;
					foreach(string s in value)
					{
						// Each bare extension becomes a wildcard pattern, e.g. {"jpg","png"}
						// becomes {"*.jpg","*.png"}.
						extensions[ind] = String.Format("*.{0}", s);
						ind++;
					}
				}
			}
		}

		public string InitialPath
		{
			set
			{
				// The path is always stored so Show can select it later; it is selected at once
				// only while the form can take focus.
				lastSelectedPath = value;
				if(form.CanFocus)
				{
					SelectPath(value);
				}
			}
		}

		public string LastSelectedPath
		{
			get
			{
				// Updated by SelectNode, SelectPath and ReloadDesktop (which stores the desktop
				// directory).
				return lastSelectedPath;				
			}
		}
		#endregion

		#region Constructors
		private string lastSelectedPath;

		/// <summary>
		/// Order matters: ImagesBasePath before Appearance (TryLoadBitmap uses it), and Locales and
		/// Appearance before LoadRoot (node texts and icons). This overload wires the second left
		/// button to UnSelectAll, sets no extension filter, and gives the form a codecs path.
		/// </summary>
		public SelectFolderControllerNew(string imagesBasePath, string pathCodecs, SelectFolderLocalizationNew sfl, SelectFolderAppearanceNew sfapp, SelectPicturesSelectionMode mode)
		{
			form = new SelectFolderControlNew();
			form.PathCodecs = pathCodecs;
			this.form.menuItem1.Click += new EventHandler(menuItem1_Click);

			form.OnButtonLeft1Click = new EventHandler(SelectAll);
			form.OnButtonLeft2Click = new EventHandler(UnSelectAll);
			form.OnButtonLeft3Click = new EventHandler(ClearAll);
			form.OnButtonRight1Click = new EventHandler(Right1Click);
			form.OnButtonRight2Click = new EventHandler(Right2Click);
			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(treeControl_TreeMouseUp);
			form.selectPicturesViewControl1.OnSelectedChanged+=new SelectedChanged(selectPicturesViewControl1_OnSelectedChanged);
			form.selectPicturesViewControl1.OnProgress+=new Progress(selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded+=new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);
			form.SelectionMode = mode;

			this.ImagesBasePath = imagesBasePath;
			Locales = sfl;
			Appearance = sfapp;
			myPicsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			myMusicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			units = new Hashtable();
			LoadRoot();
		}

		/// <summary>
		/// Same as the codecs-path overload but wires the second left button to ClearAll and
		/// restricts listed files to allowedExtensionList.
		/// </summary>
		public SelectFolderControllerNew(string imagesBasePath, string pathCodecs, SelectFolderLocalizationNew sfl, SelectFolderAppearanceNew sfapp, SelectPicturesSelectionMode mode, string[] allowedExtensionList)
		{
			form = new SelectFolderControlNew();
			form.PathCodecs = pathCodecs;
			this.form.menuItem1.Click += new EventHandler(menuItem1_Click);

			form.OnButtonLeft1Click = new EventHandler(SelectAll);
			form.OnButtonLeft2Click = new EventHandler(ClearAll);
			form.OnButtonLeft3Click = new EventHandler(ClearAll);
			form.OnButtonRight1Click = new EventHandler(Right1Click);
			form.OnButtonRight2Click = new EventHandler(Right2Click);
			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(treeControl_TreeMouseUp);
			form.selectPicturesViewControl1.OnSelectedChanged+=new SelectedChanged(selectPicturesViewControl1_OnSelectedChanged);
			form.selectPicturesViewControl1.OnProgress+=new Progress(selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded+=new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);
			form.SelectionMode = mode;

			this.ImagesBasePath = imagesBasePath;
			Locales = sfl;
			Appearance = sfapp;
			Extensions = allowedExtensionList;
			myPicsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			myMusicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			units = new Hashtable();
			LoadRoot();
		}

		/// <summary>
		/// Gives the form an ImageProcessing instance instead of a codecs path; no extension
		/// filter, so every file in a folder is listed.
		/// </summary>
		public SelectFolderControllerNew(string imagesBasePath, fenvavik.utils.Image.ImageProcessing improc, SelectFolderLocalizationNew sfl, SelectFolderAppearanceNew sfapp, SelectPicturesSelectionMode mode)
		{
			form = new SelectFolderControlNew();
			form.ImProc = improc;
			form.menuItem1.Click += new EventHandler(menuItem1_Click);

			form.OnButtonLeft1Click = new EventHandler(SelectAll);
			form.OnButtonLeft2Click = new EventHandler(ClearAll);
			form.OnButtonLeft3Click = new EventHandler(ClearAll);
			form.OnButtonRight1Click = new EventHandler(Right1Click);
			form.OnButtonRight2Click = new EventHandler(Right2Click);
			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(treeControl_TreeMouseUp);
			form.selectPicturesViewControl1.OnSelectedChanged+=new SelectedChanged(selectPicturesViewControl1_OnSelectedChanged);
			form.selectPicturesViewControl1.OnProgress+=new Progress(selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded+=new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);
			form.SelectionMode = mode;

			this.ImagesBasePath = imagesBasePath;
			Locales = sfl;
			Appearance = sfapp;
			myPicsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			myMusicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			units = new Hashtable();
			LoadRoot();
		}

		/// <summary>
		/// ImageProcessing variant that also restricts listed files to allowedExtensionList.
		/// </summary>
		public SelectFolderControllerNew(string imagesBasePath, fenvavik.utils.Image.ImageProcessing improc, SelectFolderLocalizationNew sfl, SelectFolderAppearanceNew sfapp, SelectPicturesSelectionMode mode, string[] allowedExtensionList)
		{
			form = new SelectFolderControlNew();
			form.ImProc = improc;
			form.menuItem1.Click += new EventHandler(menuItem1_Click);

			form.OnButtonLeft1Click = new EventHandler(SelectAll);
			form.OnButtonLeft2Click = new EventHandler(ClearAll);
			form.OnButtonLeft3Click = new EventHandler(ClearAll);
			form.OnButtonRight1Click = new EventHandler(Right1Click);
			form.OnButtonRight2Click = new EventHandler(Right2Click);
			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(treeControl_TreeMouseUp);
			form.selectPicturesViewControl1.OnSelectedChanged+=new SelectedChanged(selectPicturesViewControl1_OnSelectedChanged);
			form.selectPicturesViewControl1.OnProgress+=new Progress(selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded+=new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);
			form.SelectionMode = mode;

			this.ImagesBasePath = imagesBasePath;
			Locales = sfl;
			Appearance = sfapp;
			Extensions = allowedExtensionList;
			myPicsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			myMusicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			units = new Hashtable();
			LoadRoot();
		}

		#endregion

		#region Destructors
		/// <summary>
		/// The finalizer stops the loading thread; the control belongs to the UI thread, so the
		/// selection is left to Reset.
		/// </summary>
		~SelectFolderControllerNew()
		{
			form.StopLoadThread();
		}
		#endregion

		#region Buttons Actions
		public void SelectAll(object sender, EventArgs e)
		{
			form.SelectAll();
		}

		public void UnSelectAll(object sender, EventArgs e)
		{
			form.UnSelectAll();
		}

		public void ClearAll(object sender, EventArgs e)
		{
			// The button handler clears only the selection; the parameterless overload below also
			// clears the form's cache.
			form.ClearAllSelected();
		}

		public void ClearAll()
		{
			form.ClearAllSelected();
			form.ClearCache();
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Stops loading all pictures
		/// </summary>
		public void StopLoading()
		{
			// The progress label and bar are hidden here directly, because otherwise they are
			// hidden only when progress reaches 100 or a new folder is listed.
			form.StopLoadThread();
			form.lbLoadImagesProgress.Visible = false;
			form.pbLoadImagesProgress.Visible = false;
		}

		public void GetSelectedPaths(out string[] paths)
		{
			// Two passes over SelectedPics: the first counts keys whose file still exists to size
			// the array, the second, after Reset, fills it. With 3 selected pictures of which one
			// was deleted, paths has length 2. Order follows the hashtable's enumeration, not the
			// order of selection.
			IDictionaryEnumerator dicEnum = form.selectPicturesViewControl1.SelectedPics.GetEnumerator();
			Int32 existingCount = 0;

			while (dicEnum.MoveNext())
			{
				if (File.Exists(dicEnum.Key as string))
				{
					existingCount++;
				}
			}

			paths = new string[existingCount];

			dicEnum.Reset();
			Int32 i = 0;
			while (dicEnum.MoveNext())
			{
				if (File.Exists(dicEnum.Key as string))
				{
					paths[i] = dicEnum.Key as string;
					i++;
				}
			}
		}

		public void GetSelectedPathsAndBitmaps(out string[] paths, out Bitmap[] bitmaps)
		{
			// Same two-pass scheme as GetSelectedPaths, pairing each existing path with its
			// bitmap.
			IDictionaryEnumerator dicEnum = form.selectPicturesViewControl1.SelectedPics.GetEnumerator();
			Int32 existingCount = 0;

			while (dicEnum.MoveNext())
			{
				if (File.Exists(dicEnum.Key as string))
				{
					existingCount++;
				}
			}

			paths = new string[existingCount];
			bitmaps = new Bitmap[existingCount];

			dicEnum.Reset();
			Int32 i = 0;
			while (dicEnum.MoveNext())
			{
				if (File.Exists(dicEnum.Key as string))
				{
					paths[i] = dicEnum.Key as string;
					// Each bitmap is cloned, so the caller gets its own copies, separate from
					// those held by the view control, and is responsible for disposing them.
					bitmaps[i] = (Bitmap)((Bitmap)dicEnum.Value).Clone();
					i++;
				}
			}
		}

		public void Reset()
		{
			// The loading thread is stopped before the selection is cleared.
			form.StopLoadThread();
			form.ClearAllSelected();
		}

		public void Hide()
		{
			form.Hide();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		public void Show()
		{
			// Show re-enables continue and back every time and then reselects the remembered path,
			// which lists its files again through GetFiles.
			form.ModalMode = false;
			EnableContinue = true;
			EnableGoBack = true;
			form.Visible = true;
			form.BringToFront();
			form.Show();

			// Select the last path
			if(lastSelectedPath != null)
			{
				SelectPath(lastSelectedPath);
			}
		}

		public bool EnableAction
		{
			set
			{
				// Toggles the navigation buttons, both picture views and the tree together; this
				// also overrides the enabling of buttonLeft1 that thumbnail loading normally
				// controls.
				form.ButtonRight1.Enabled = value;
				form.ButtonRight2.Enabled = value;
				form.buttonLeft1.Enabled = value;
				form.buttonLeft2.Enabled = value;
				form.selectPicturesViewControl1.Enabled = value;
				form.selectPicturesImageList1.Enabled = value;
				form.treeControl.Enabled = value;
			}
		}

		public bool EnableContinue
		{
			get
			{
				// Reads back the continue button's own Enabled state, so it reflects changes made
				// by EnableAction as well.
				return form.ButtonRight1.Enabled;
			}
			set
			{
				form.ButtonRight1.Enabled = value;
			}
		}

		public bool EnableGoBack
		{
			get
			{
				return form.ButtonRight2.Enabled;
			}
			set
			{
				form.ButtonRight2.Enabled = value;
			}
		}
		#endregion
	
		#region Tree management & auxiliar
		// Loads the root nodes in the tree ( Desktop, Mypc and MyDocuments )
		private void LoadRoot()
		{
			// Builds the fixed part of the tree once. Each child node's key is its parent key plus
			// its own key (e.g. "Desktop" plus "MyPC" gives "DesktopMyPC"), while the tag keeps
			// just the short key, and that tag is what GetNodeByTag, SelectNode and the context
			// menu use.
			UltraTreeNode desktop = form.treeControl.tree.Nodes.Add("Desktop", LocaleDesktop);
			desktop.Override.NodeAppearance.Image = AppTreeDesktopIcon;
			desktop.Override.SelectedNodeAppearance.Image = AppTreeDesktopIcon;
			desktop.Override.ExpandedNodeAppearance.Image = AppTreeDesktopIcon;
			desktop.Override.HotTrackingNodeAppearance.Image = AppTreeDesktopIcon;
			desktop.Expanded = true;
			desktop.Tag = "Desktop";
			// My Documents starts collapsed and empty; its subfolders are read only when it is
			// selected.
			AddAndPersonalizeNode(desktop, "MyDocuments", LocaleMyDocuments, AppTreeMyDocuments, false);
			UltraTreeNode mypc = AddAndPersonalizeNode(desktop, "MyPC", LocaleMyPC, AppTreeMyPC, true);

			Unit[] availableUnits = Unit.GetAvailableUnits();

			units.Clear();
			string driveLetter, description;
			foreach(Unit u in availableUnits)
			{
				// Hashtable.Add throws ArgumentException if two units report the same drive
				// letter. Types other than the four handled below are still recorded here but get
				// no tree node.
				units.Add(u.DriveLetter, u.Type);
				driveLetter = u.DriveLetter;
				description = u.Description;
				// Node text example: letter "C:\" with description "System" becomes "C:\ ( System
				// )"; an empty description leaves just the letter. SelectPath looks drives up by a
				// tag such as "C:\", so drive letters need that form to be found there.
				if(description != string.Empty)
				{
					description = string.Format("{0} ( {1} )",driveLetter, description);
				}
				else
				{
					description = driveLetter;
				}

				switch(u.Type)
				{
					case FileManagement.DriveType.FixedDisk:
						AddAndPersonalizeNode(mypc, driveLetter, description, AppTreeLocalDisk, false);
						break;
					case FileManagement.DriveType.CDROM:
						AddAndPersonalizeNode(mypc, driveLetter, description, AppTreeCDUnit, false);
						break;
					case FileManagement.DriveType.Network:
						AddAndPersonalizeNode(mypc, driveLetter, description, AppTreeNetworkUnit, false);
						break;
					case FileManagement.DriveType.Removable:
						AddAndPersonalizeNode(mypc, driveLetter, description, AppTreeRemovableUnit, false);
						break;
					default: break;
				}
			}
			mypc.Expanded = true;
			// Add the system folders
			string desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			// Desktop subfolders become direct children tagged with their full path; they get no
			// per-node image override, so the form's folder icons apply.
			string[] desktopPaths = Directory.GetDirectories(desktopFolder);
			UltraTreeNode tn;
			foreach(string s in desktopPaths)
			{
				tn = desktop.Nodes.Add(desktop.Key + s, Path.GetFileName(s));
				tn.Tag = s;
			}
		}

		/// <summary>
		/// Refresh the texts on the tree
		/// </summary>
		public void RefressTree()
		{
			// The marker nodes are found by tag and their texts are refreshed from Locales; if a
			// marker node is missing, GetNodeByTag returns null and the assignment throws.
			UltraTreeNode utn = GetNodeByTag(null,"Desktop");
			utn.Text = Locales.LocaleDesktop; 
			utn = GetNodeByTag(null,"MyPC");
			utn.Text = Locales.LocaleMyPC; 
			utn = GetNodeByTag(null,"MyDocuments");
			utn.Text = Locales.LocaleMyDocuments;
		}

		// Gets the tree node with the tag 'tag'. 
		private UltraTreeNode GetNodeByTag(UltraTreeNode parentnode, string tag)
		{
			// Depth-first search from parentnode's children, or from the roots when parentnode is
			// null, returning the first node whose string tag matches. Both sides are lower-cased,
			// so "c:\" finds a node tagged "C:\". Every loaded node may be visited, so the cost
			// grows with the size of the tree.
			TreeNodesCollection tns = form.treeControl.tree.Nodes;
			if(parentnode!=null)
				tns = parentnode.Nodes;

			foreach(UltraTreeNode tn in tns)
			{
				if(tn.Tag is string)
				{
					string key = tn.Tag as string;
					if(key.ToLower() == tag.ToLower())
						return tn;
				}
				UltraTreeNode utn = GetNodeByTag(tn, tag);
				if(utn!=null)
					return utn;
			}
			return null;
		}

		public void CheckForNewUnits()
		{
			// Get a reference to the MyPC node
			UltraTreeNode mypc = GetNodeByTag(null,"MyPC");

			// Get the list of units available on the machine
			if(mypc == null) return;
			// Example: units holds C and D and the machine now reports C and E. C is removed from
			// units and its node text refreshed, E gets a new node, D is left in units and its
			// node is removed below, and units becomes {C, E}.
			Unit[] availableUnits = Unit.GetAvailableUnits();

			string driveLetter, description;
			Hashtable currentUnits = new Hashtable();
			// Check if there is new units
			foreach(Unit u in availableUnits)
			{
				// Hashtable.Add throws ArgumentException on a duplicate drive letter from the
				// scan.
				currentUnits.Add(u.DriveLetter, u.Type);
				if(units.ContainsKey(u.DriveLetter))
				{
					units.Remove(u.DriveLetter);
				}
				driveLetter = u.DriveLetter;
				UltraTreeNode unitNode = GetNodeByTag(null, driveLetter);
				if(unitNode == null)
				{
					description = u.Description;
					if(description != string.Empty)
					{
						description = string.Format("{0} ( {1} )",driveLetter, description);
					}
					else
					{
						description = driveLetter;
					}

					switch(u.Type)
					{
						case FileManagement.DriveType.FixedDisk:
							AddAndPersonalizeNode(mypc, driveLetter, description, AppTreeLocalDisk, false);
							break;
						case FileManagement.DriveType.CDROM:
							AddAndPersonalizeNode(mypc, driveLetter, description, AppTreeCDUnit, false);
							break;
						case FileManagement.DriveType.Network:
							AddAndPersonalizeNode(mypc, driveLetter, description, AppTreeNetworkUnit, false);
							break;
						case FileManagement.DriveType.Removable:
							AddAndPersonalizeNode(mypc, driveLetter, description, AppTreeRemovableUnit, false);
							break;
						default: break;
					}
				}
				else
				{
					description = u.Description;
					if(description != string.Empty)
					{
						description = string.Format("{0} ( {1} )",driveLetter, description);
					}
					else
					{
						description = driveLetter;
					}
					unitNode.Text = description;
				}
			}
			// Check if there were any removed units
			foreach(string key in units.Keys)
			{
				UltraTreeNode unitNode = GetNodeByTag(null, key);
				if(unitNode!=null)
				{
					unitNode.Remove();
				}
			}

			units = currentUnits;
		}

		// Adds and personalizes a tree node
		private UltraTreeNode AddAndPersonalizeNode(UltraTreeNode root, string Key, string Text, Bitmap NodeIcon, bool Expanded)
		{	
			// Returns null without changes when the collection already reports Key; otherwise it
			// reuses a node found for Key or adds one keyed root.Key + Key and tagged Key, then
			// applies the icon to all four node states. An exception while adding is swallowed and
			// leaves node null, so the caller gets null too; LoadRoot uses the returned My PC node
			// directly.
			if(!root.Nodes.Exists(Key))
			{
				UltraTreeNode node = null;
				try
				{
					int index = root.Nodes.IndexOf(Key);
					if(index != -1)
					{
						node = root.Nodes[index];
					}
					if(node==null)
					{
						node = root.Nodes.Add(root.Key + Key, Text);
						node.Tag = Key;
					}
				}
				catch(Exception exc) { exc.ToString(); }
				if(node!=null)
				{
					node.Override.NodeAppearance.Image = NodeIcon;
					node.Override.SelectedNodeAppearance.Image = NodeIcon;
					node.Override.ExpandedNodeAppearance.Image = NodeIcon;
					node.Override.HotTrackingNodeAppearance.Image = NodeIcon;
					node.Expanded = Expanded;
				}
				return node;
			}
			return null;
		}
		/// <summary>
		/// Gets the files on a given path according to the extensions( if there is any defined )
		/// </summary>
		/// <param name="path">Path where the files will be get from</param>
		/// <returns> The array of paths of all files of the extensions</returns>
		
		private string[] GetFiles(string path)
		{
			// Without extensions, every file in the folder is returned; otherwise one
			// Directory.GetFiles call per pattern, concatenated in pattern order, e.g. a.jpg and
			// b.png with patterns "*.jpg","*.png" give [a.jpg, b.png]. Any failure (missing
			// folder, denied access, unreachable network drive) yields an empty array instead of
			// an exception.
			try
			{
                string[] files;
                // This needed for remotes drives
                try
                {
                    if (this.extensions == null)
                        files = Directory.GetFiles(path);
                    else
                    {
                        ArrayList arfiles = new ArrayList();
                        foreach (String extension in this.extensions)
                        {
                            String[] new_files = Directory.GetFiles(path, extension);
                            if (new_files.Length > 0)
                                arfiles.AddRange(new_files);
                        }
                        files = (String[])arfiles.ToArray(typeof(String));
                    }
                }
                catch (Exception exc)
                {
                    exc.ToString();
                    files = new String[0];
                }

                return files;
			}
			catch{return new string[0];}
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised by Right1Click once the selected files pass the existence check, and by
		/// Right2Click unconditionally.
		/// </summary>
		public event System.EventHandler OnRight1Click;

		public event System.EventHandler OnRight2Click;

		private void Right1Click(object sender, EventArgs e)
		{
			// Example: 4 selected pictures with one file deleted ask a Yes/No question and No
			// cancels; all missing shows an error and cancels; an empty or null selection raises
			// the event straight away.
			Hashtable bmps = form.selectPicturesViewControl1.SelectedPics;
			if(bmps!=null && bmps.Count > 0)
			{
				ArrayList existingPaths = new ArrayList();
				IDictionaryEnumerator dicEnum = bmps.GetEnumerator();
				while(dicEnum.MoveNext())
				{
					if(File.Exists(dicEnum.Key as string))
					{
						existingPaths.Add(dicEnum.Key as string);
					}
				}
				if(existingPaths == null || existingPaths.Count == 0)
				{
					MessageBox.Show(null, locales.LocaleAllImagesInvalid, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				else if(existingPaths.Count != bmps.Count)
				{
					if(MessageBox.Show(null, locales.LocaleAnyImagesInvalid, "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
						return;
				}
			}
			if(OnRight1Click != null) OnRight1Click(sender, e);
		}

		private void Right2Click(object sender, EventArgs e)
		{
			if(OnRight2Click != null) OnRight2Click(sender, e);
		}

		private void treeControl_AfterSelectNode(object sender, SelectEventArgs e)
		{
			// Only the first newly selected node is handled; a selection change that only
			// deselects does nothing.
			if(e.NewSelections.Count > 0)
			{
				UltraTreeNode tn = e.NewSelections[0];
				SelectNode(tn);
			} 
		}

		private string GetNodeTag(UltraTreeNode node)
		{
			// A non-string tag gives "", so the tag comparisons never see null and
			// Directory.Exists("") is simply false.
			if(node.Tag is string)
				return node.Tag as string;
			return "";
		}

		private void treeControl_TreeMouseUp(UltraTreeNode t, System.Windows.Forms.MouseEventArgs e)
		{
			// Only right-clicks on an existing directory or a marker node open the menu; the item
			// text is LocaleRecharge formatted with the node's tag as {0}.
			if(e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				if(t!=null)
				{
					if(Directory.Exists(GetNodeTag(t)) || GetNodeTag(t) == "Desktop" || GetNodeTag(t) == "MyDocuments" || GetNodeTag(t) == "MyPC")
					{
						form.menuItem1.Text = string.Format(this.locales.LocaleRecharge, GetNodeTag(t));
						mouseUpNode = t;
						// Control here is this class's property, i.e. the form, so the cursor
						// position is converted to form coordinates for the menu.
						form.contextMenu.Show( form, Control.PointToClient(System.Windows.Forms.Control.MousePosition));
					}
				}
			}
		}


		/// <summary>
		/// Reload the desktop forcing to examine all directories in desktop path
		/// </summary>
		/// <param name="desktop">Node to reload</param>
		/// <param name="dir">Desktop path</param>
		private void ReloadDesktop(UltraTreeNode desktop, string dir)
		{	
			// Removes every Desktop child except My PC and My Documents, then re-adds one node per
			// folder currently on disk. It records the desktop directory as the last path but
			// doesn't list its files, so the thumbnail view keeps the previous folder.
			string[] desktopDirs = Directory.GetDirectories(dir);

			ArrayList nodesToDelete = new ArrayList();
			// delete old subtree keepint MyPC and MyDocuments
			foreach(UltraTreeNode tn in desktop.Nodes)
			{
				if(GetNodeTag(tn) != "MyPC" && GetNodeTag(tn) != "MyDocuments")
					nodesToDelete.Add(tn);
			}
			foreach(UltraTreeNode tn in nodesToDelete)
			{
				desktop.Nodes.Remove(tn);
			}
			// reload desktop new subtree
			foreach(string desktopDir in desktopDirs)
			{
				if(!desktop.Nodes.Exists(desktopDir))
				{
					UltraTreeNode tn = desktop.Nodes.Add(desktop.Key + desktopDir, Path.GetFileName(desktopDir));
					tn.Tag = desktopDir;
				}
			}
			if(desktopDirs.Length > 0)
				desktop.Expanded = true;
	
			lastSelectedPath = dir;
		}

		// This gets invoked first when loading the tree as at the beggining there are no child
		private void SelectNode(UltraTreeNode t)
		{
			// Dispatches on the tag: "Desktop" reloads the desktop, "MyPC" rescans drives,
			// "MyDocuments" resolves to the real folder with special icons, and any existing
			// directory, drives included, rebuilds its children and lists its files. A node whose
			// tag is neither, such as a folder deleted meanwhile, just loses its children.
			bool isMyDocuments = false;
			if(Directory.Exists(GetNodeTag(t)) || GetNodeTag(t) == "Desktop" || GetNodeTag(t) == "MyDocuments" || GetNodeTag(t) == "MyPC")
			{
				string path = GetNodeTag(t);
				if(GetNodeTag(t) == "Desktop" )
				{
					path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
					ReloadDesktop(t, path);
					return;
				}
				else if(GetNodeTag(t) == "MyDocuments" )
				{
					path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
					isMyDocuments = true;
				}
				// A separate if after the My Documents branch; the tags are distinct, so at most
				// one of the branches applies.
				if(GetNodeTag(t) == "MyPC" )
				{
					CheckForNewUnits();
					return;
				}

				try
				{
					string[] subdirs = Directory.GetDirectories(path);
					// Children are rebuilt one level deep on each selection, so deeper levels
					// disappear until selected again. If GetDirectories throws, Clear isn't
					// reached and the old children stay, while the files below are still listed,
					// as an empty array if that fails too.
					t.Nodes.Clear();
					UltraTreeNode tn;

					// Add all subdirectories under the current path
					foreach (string sd in subdirs)
					{						
						if(isMyDocuments)
						{
							// Exact string comparison, so a difference in case or a trailing
							// separator makes these folders plain folder nodes.
							if(sd == myMusicPath)
							{
								AddAndPersonalizeNode(t, sd, Path.GetFileName(sd), AppTreeMyMusic, false);
							}
							else if(sd == myPicsPath)
							{
								AddAndPersonalizeNode(t, sd, Path.GetFileName(sd), AppTreeMyPictures, false);
							}
							else
							{
								if(!t.Nodes.Exists(sd))
								{
									try
									{
										tn = t.Nodes.Add(t.Key + sd, Path.GetFileName(sd));
										tn.Tag = sd;
									}
									catch(Exception exc) { exc.ToString(); }
								}
							}
						}
						else
						{
							if(!t.Nodes.Exists(sd))
							{
								try
								{
									tn = t.Nodes.Add(t.Key + sd, Path.GetFileName(sd));
									tn.Tag = sd;
								}
								catch(Exception exc) { exc.ToString(); }
							}
						}
					}
					if(subdirs.Length > 0)
					{
						t.Expanded = true;
					}
				}
				catch(Exception exc)  { System.Diagnostics.Debug.WriteLine("\n"+exc.ToString()); } //no directories allowed

				// Set the control properties and run the thumbnail loading thread
				form.lbLoadImagesProgress.Visible = false;
				form.pbLoadImagesProgress.Visible = false;
				// The select-all button stays disabled until OnAllPicturesLoaded fires for the new
				// folder.
				form.buttonLeft1.Enabled = false; 
				form.selectPicturesViewControl1.Paths = GetFiles(path);
				lastSelectedPath = path;
			}
			else if(GetNodeTag(t) != "Desktop" && GetNodeTag(t) != "MyDocuments" && GetNodeTag(t) != "MyPC")// if not a directory, delete thumbs from memory
			{
				t.Nodes.Clear();

			}
		}

		/// <summary>
		/// Selects a path automatically on the tree
		/// </summary>
		/// <param name="path">Path to be selected</param>
		private void SelectPath(string path)
		{
			// Example: "C:\Photos\Trips" splits into "C:", "Photos", "Trips"; the root is looked
			// up by tag "C:\", then "C:\Photos" and "C:\Photos\Trips" are looked up in turn, and a
			// node tagged with the full path is created wherever none exists. A path whose drive
			// node isn't found, such as a UNC share, leaves the tree unchanged but still lists its
			// files.
			try
			{
				if(Directory.Exists(path))
				{
					lastSelectedPath = path;
					string[] dirs = path.Split(Path.DirectorySeparatorChar);
					UltraTreeNode currentnode = null;
					UltraTreeNode lastnode = null;
					// First update root node
					if (dirs.Length > 0)
					{
						string dirRoot = dirs[0] + Path.DirectorySeparatorChar;
						currentnode = GetNodeByTag(null,dirRoot);
					}
					// explore the tree and expand dirs 
					if(currentnode!=null)
					{
						for (int index = 1; index < dirs.Length; index++)
						{
							string current = string.Empty;
							for( int i = 0 ; i <= index; i++)
							{
								current+=dirs[i]+Path.DirectorySeparatorChar;
							}
							// Drops the trailing separator added by the loop, so the built path
							// matches tags that store full folder paths.
							current = current.Substring(0,current.Length - 1);
							currentnode.Expanded = true;
							lastnode=GetNodeByTag(null,current);

							if (lastnode==null)
							{
								currentnode=currentnode.Nodes.Add(currentnode.Key+current,dirs[index]);
								currentnode.Tag=current;
							}
							else
								currentnode=lastnode;
						}
						currentnode.Expanded = true;
						currentnode.Selected = true;
					}
					// Set the control properties and run the thumbnail loading thread
					form.lbLoadImagesProgress.Visible = false;
					form.pbLoadImagesProgress.Visible = false;
					form.buttonLeft1.Enabled = false; 
					form.selectPicturesViewControl1.Paths = GetFiles(path);
				}
			}
			catch(Exception exc) 
			{ 
				throw exc;
			}
		}
		#endregion

		#region Contextmenu events
		private void menuItem1_Click(object sender, EventArgs e)
		{
			// Reloads the right-clicked node exactly as if it had been selected, e.g. to pick up
			// new folders or drives.
			if(mouseUpNode!=null)
				SelectNode(mouseUpNode);
		}
		
		#endregion

		#region Thumb loading events
		// Shows the currently selected pictures in the selected pictures list
		private void selectPicturesViewControl1_OnSelectedChanged(System.Drawing.Bitmap[] images)
		{
			form.selectPicturesImageList1.SelectedPics = images;
		}

		// handles the selectPicturesViewControl progress loading event
		private void selectPicturesViewControl1_OnProgress(int percent)
		{
			// Values outside the bar's range aren't assigned to the bar, but they still decide
			// visibility below; only exactly 100 hides the label and bar.
			if( (form.pbLoadImagesProgress.Minimum <= percent ) &&(form.pbLoadImagesProgress.Maximum >= percent) )
			{
				form.pbLoadImagesProgress.Value = percent;
			}

			if(percent == 100)
			{
				form.lbLoadImagesProgress.Visible = false;
				form.pbLoadImagesProgress.Visible = false;
			} 
			else
			{
				form.lbLoadImagesProgress.Visible = true;					
				form.pbLoadImagesProgress.Visible = true;					
			}
		}

		// Handles the selectPicturesViewControl all thumbs loaded event
		private void selectPicturesViewControl1_OnAllPicturesLoaded(object sender, EventArgs e)
		{
			// Re-enables the select-all button that SelectNode and SelectPath disable when they
			// start a new listing.
			form.buttonLeft1.Enabled = true;
		}
		#endregion

		#region Form management
		public ContainerControl Control
		{
			get
			{
				// Exposes the form so a host can place it in its own layout.
				return form;
			}
		}
		#endregion
		#region BackGroundImagesPath
		/// <summary>
		/// Null means TryLoadBitmap uses image paths as given, without combining them with a base
		/// folder.
		/// </summary>
		private string imagesBasePath;
		public string ImagesBasePath
		{
			get { return imagesBasePath; }
			set { imagesBasePath = value; }
		}
		#endregion
	}
	#endregion
}
