/*
 * Runs a folder picker for pictures on top of a SelectFolder form. The constructor wires the
 * form's buttons, tree and picture view to this controller, applies base path, locale strings and
 * appearance in that order, and then builds the tree with LoadRoot. Selecting a tree node lists
 * its subfolders and hands the node's files, filtered by Extensions, to the picture view. Progress
 * and selection events from the view drive the progress bar, the select-all button and the list of
 * chosen images. The units table keeps the drive letters last seen so that selecting My PC can add
 * new drives and remove vanished ones.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

using fenvavik.utils.FileManagement;
using DriveType = fenvavik.utils.FileManagement.DriveType;
using fenvavik.CommonControls;

using Infragistics.Win.UltraWinTree;
using fenvavik.ViewInterfaces;


namespace fenvavik.utils
{
	public class SelectFolderControllerDialog : IViewControlerBase
	{
		#region Campos
		/// <summary>
		/// The wrapped window; it is created first in each constructor because the Locales and
		/// Appearance setters write straight into its controls.
		/// </summary>
		private SelectFolder form;
		/// <summary>
		/// Known My Pictures and My Music folders, compared by exact string against the subfolders
		/// of My Documents to pick their special icons.
		/// </summary>
		private string myPicsPath;
		private string myMusicPath;
		/// <summary>
		/// Maps each drive letter to its DriveType for the drives currently shown under My PC;
		/// CheckForNewUnits replaces it on every refresh.
		/// </summary>
		private Hashtable units;
		/// <summary>
		/// Node that was right-clicked last, remembered so the context menu's reload item knows
		/// which node to refresh.
		/// </summary>
		private UltraTreeNode mouseUpNode;

		/// <summary>
		/// Cached node captions read by LoadRoot, so Locales must be set before the tree is built.
		/// </summary>
		private string LocaleDesktop;
		private string LocaleMyPC;
		private string LocaleMyDocuments;

		private SelectFolderLocalization locales;

		//rutinas y campos de Appearance
		private Bitmap AppTreeDesktopIcon;
		/// <summary>
		/// Tree icons set by the Appearance setter; each one falls back to an embedded resource, so
		/// none of them is left null.
		/// </summary>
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

		private SelectFolderAppearance appearance;

		/// <summary>
		/// Folder that relative theme image paths are resolved against; null means the paths are
		/// used as given.
		/// </summary>
		private string imagesBasePath;
		#endregion


		#region Propiedades

		public SelectFolderLocalization Locales
		{
			get
			{
				return this.locales;
			}
			set
			{
				// The form must already exist, since each locale string is pushed into its labels
				// and properties right away, and the three tree captions are kept for building
				// nodes later.
				this.locales = value;
				this.LocaleDesktop = this.locales.LocaleDesktop;
				this.LocaleMyPC = this.locales.LocaleMyPC;
				this.LocaleMyDocuments = this.locales.LocaleMyDocuments;
				this.form.LocaleButtonLeft1 = this.locales.LocaleButtonLeft1;
				this.form.LocaleButtonLeft2 = this.locales.LocaleButtonLeft2;
				this.form.LocaleButtonLeft3 = this.locales.LocaleButtonLeft3;
				this.form.LocaleButtonRight1 = this.locales.LocaleButtonRight1;
				this.form.LocaleButtonRight2 = this.locales.LocaleButtonRight2;
				this.form.LocaleDirectoryTree = this.locales.LocaleDirectoryTree;
				this.form.LocaleFenvavikRights = this.locales.LocaleFenvavikRights;
				this.form.LocaleInfoPanelContent = this.locales.LocaleInfoPanelContent;
				this.form.LocaleInfoPanelTitle = this.locales.LocaleInfoPanelTitle;
				this.form.LocaleWindowTitle = this.locales.LocaleWindowTitle;
				this.form.selectPicturesImageList1.label1.Text = this.locales.LocaleSelectedPictures;
				this.form.label1.Text = this.locales.LocaleCargando;
			}
		}

		public IAppearanceBase Appearance
		{
			get
			{
				return this.appearance;
			}
			set
			{
				// The value is cast to the concrete appearance type, so any other IAppearanceBase
				// implementation raises an InvalidCastException here.
				this.appearance = (SelectFolderAppearance)value;
				// Each tree icon first tries the theme file and, when that yields null, loads the
				// matching PNG embedded in this assembly.
				AppTreeDesktopIcon = TryLoadBitmap(appearance.AppTreeDesktopIcon);
				if (AppTreeDesktopIcon == null)
					AppTreeDesktopIcon = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.desktop.png"));

				AppTreeMyPC = TryLoadBitmap(appearance.AppTreeMyPc);
				if (AppTreeMyPC == null)
					AppTreeMyPC = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.MyPc.png"));

				AppTreeMyDocuments = TryLoadBitmap(appearance.AppTreeMyDocuments);
				if (AppTreeMyDocuments == null)
					AppTreeMyDocuments = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mydocs.png"));

				AppTreeMyPictures = TryLoadBitmap(appearance.AppTreeMyPictures);
				if (AppTreeMyPictures == null)
					AppTreeMyPictures = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mypics.png"));

				AppTreeMyMusic = TryLoadBitmap(appearance.AppTreeMyMusic);
				if (AppTreeMyMusic == null)
					AppTreeMyMusic = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mymusic.png"));

				AppTreeFolderIcon = TryLoadBitmap(appearance.AppTreeFolderIcon);
				if(AppTreeFolderIcon==null)
					AppTreeFolderIcon = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.folder.png"));

				AppTreeExpandedFolderIcon = TryLoadBitmap(appearance.AppTreeExpandedFolderIcon);
				if(AppTreeExpandedFolderIcon==null)
					AppTreeExpandedFolderIcon = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.openFolder.png"));

				AppTreeRemovableUnit = TryLoadBitmap(appearance.AppTreeRemovableUnit);
				if(AppTreeRemovableUnit==null)
					AppTreeRemovableUnit = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.removableDisk.png"));

				AppTreeLocalDisk = TryLoadBitmap(appearance.AppTreeLocalDisk);
				if(AppTreeLocalDisk==null)
					AppTreeLocalDisk = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.harddisk.png"));

				AppTreeCDUnit = TryLoadBitmap(appearance.AppTreeCDUnit);
				if(AppTreeCDUnit==null)
					AppTreeCDUnit = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.cdrom.png"));

				AppTreeNetworkUnit = TryLoadBitmap(appearance.AppTreeNetworkUnit);
				if(AppTreeNetworkUnit==null)
					AppTreeNetworkUnit = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.uncDisk.png"));

				// Folder nodes use the expanded icon when open and the plain folder icon when
				// normal, selected or hovered; special nodes override all four states in
				// AddAndPersonalizeNode.
				this.form.AppTreeExpandedNodeImageIndex = this.AppTreeExpandedFolderIcon;
				this.form.AppTreeNormalNodeImageIndex = this.AppTreeFolderIcon;
				this.form.AppTreeSelectedNodeImageIndex = this.AppTreeFolderIcon;
				this.form.AppTreeHoverNodeImageIndex = this.AppTreeFolderIcon;


				this.form.selectPicturesViewControl1.BackColor = appearance.AppSelectPicturesBackColor.getColor();
				this.form.selectPicturesViewControl1.BackColor2 = appearance.AppSelectPicturesBackColor2.getColor();
				this.form.selectPicturesViewControl1.AppBackSelectionColor = appearance.AppSelectPicturesBackSelectionColor.getColor();
				this.form.selectPicturesViewControl1.AppInfoTextColor = appearance.AppSelectPicturesInfoTextColor.getColor();
				this.form.selectPicturesViewControl1.AppLineSelectionColor = appearance.AppSelectPicturesLineSelectionColor.getColor();
				this.form.selectPicturesViewControl1.AppNoPictureTextColor = appearance.AppSelectPicturesNoPictureTextColor.getColor();
				this.form.selectPicturesViewControl1.AppNormalPictureLineColor = appearance.AppSelectPicturesNormalPictureLineColor.getColor();
				this.form.selectPicturesViewControl1.AppSelectedBackColor1 = appearance.AppSelectPicturesSelectedBackColor1.getColor();
				this.form.selectPicturesViewControl1.AppSelectedBackTextColor = appearance.AppSelectPicturesSelectedBackTextColor.getColor();
				this.form.selectPicturesViewControl1.AppSelectedLineColor = appearance.AppSelectPicturesSelectedLineColor.getColor();

				//controles de imagenes seleccionadas:
				//Imagen de fondo
				this.form.selectPicturesImageList1.BackgroundImage = TryLoadBitmap(appearance.AppPictureListBackTexture);

				//Color de trazo de imagenes
				this.form.selectPicturesImageList1.ForeColor = appearance.AppPictureListImageOutlineColor.getColor();

				//Color titulo
				this.form.selectPicturesImageList1.label1.ForeColor = appearance.AppPictureListTitleColor.getColor();

				//Color texto de número de imagenes
				this.form.selectPicturesImageList1.label2.ForeColor = appearance.AppPictureListNumberOfPicturesColor.getColor();

				//Espacio de fondo
				this.form.selectPicturesImageList1.Margin = appearance.AppPictureListMargin;

				//Pixels mínimo
				this.form.selectPicturesImageList1.LimitPixels = appearance.AppPictureListMinPixels;

				// Cargar e inicializar datos de apariencia propios de selectFolder
				form.AppBottomPanelLogo = TryLoadBitmap(appearance.AppBottomPanelLogo);
				// Unlike the tree icons, these textures, logos and panel images have no embedded
				// fallback and stay null when the file cannot be loaded.
				form.AppBottomPanelTexture = TryLoadBitmap(appearance.AppBottomPanelTexture);
				form.AppButtonPanelTexture = TryLoadBitmap(appearance.AppButtonPanelTexture);
				form.AppButtonRight1Font = appearance.AppButtonRight1SerializableFont.getFont();
				form.AppButtonRight1TextColor = appearance.AppButtonRight1TextSerializableColor.getColor();
				form.AppButtonRight2Font = appearance.AppButtonRight2SerializableFont.getFont();
				form.AppButtonRight2TextColor = appearance.AppButtonRight2TextSerializableColor.getColor();

				form.AppFenvavikRightsFont = appearance.AppFenvavikRightsSerializableFont.getFont();
				form.AppFenvavikRightsTextColor = appearance.AppFenvavikRightsTextSerializableColor.getColor();

				form.AppInfoPanelBackColor = appearance.AppInfoPanelBackSerializableColor.getColor();
				form.AppInfoPanelContentColor = appearance.AppInfoPanelContentSerializableColor.getColor();
				form.AppInfoPanelContentFont = appearance.AppInfoPanelContentSerializableFont.getFont();
				form.AppInfoPanelHorizontalTextAlign = appearance.AppInfoPanelHorizontalTextAlign;
				form.AppInfoPanelLineColor = appearance.AppInfoPanelLineSerializableColor.getColor();
				form.AppInfoPanelLineWidth = appearance.AppInfoPanelLineWidth;
				form.AppInfoPanelLogo = TryLoadBitmap(appearance.AppInfoPanelLogo);
				form.AppInfoPanelLogoOffsetX = appearance.AppInfoPanelLogoOffsetX;
				form.AppInfoPanelLogoOffsetY = appearance.AppInfoPanelLogoOffsetY;
				form.AppInfoPanelStringsRectOffsetBottom = appearance.AppInfoPanelStringsRectOffsetBottom;
				form.AppInfoPanelStringsRectOffsetLeft = appearance.AppInfoPanelStringsRectOffsetLeft;
				form.AppInfoPanelStringsRectOffsetRight = appearance.AppInfoPanelStringsRectOffsetRight;
				form.AppInfoPanelTitleColor = appearance.AppInfoPanelTitleSerializableColor.getColor();
				form.AppInfoPanelTitleFont = appearance.AppInfoPanelTitleSerializableFont.getFont();
				form.AppInfoPanelVerticalTextAlign = appearance.AppInfoPanelVerticalTextAlign;

				form.AppTopPanelLeftImage = TryLoadBitmap(appearance.AppTopPanelLeftImage);
				form.AppTopPanelRightImage = TryLoadBitmap(appearance.AppTopPanelRightImage);
				form.AppTopPanelTexture = TryLoadBitmap(appearance.AppTopPanelTexture);

				form.AppTreeBackSquareBackgroundColor = appearance.AppTreeBackSquareBackgroundSerializableColor.getColor();
				form.AppTreeBackSquareLineColor = appearance.AppTreeBackSquareLineSerializableColor.getColor();
				form.AppTreeBackSquareLineWidth = appearance.AppTreeBackSquareLineWidth;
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
				form.AppTreeTitleAlignment = appearance.AppTreeTitleAlignment;
				form.AppTreeTitleColor = appearance.AppTreeTitleSerializableColor.getColor();
				form.AppTreeTitleFont = appearance.AppTreeTitleSerializableFont.getFont();
				form.AppTreeTitleTabBackgroundColor = appearance.AppTreeTitleTabBackgroundSerializableColor.getColor();
			}
		}

		/// <summary>
		/// Tries to load a bitmap from a file path, relative to the image base path when one is set
		/// </summary>
		/// <param name="path">image path</param>
		/// <returns>bitmap in success, null otherwise</returns>
		internal Bitmap TryLoadBitmap(string path)
		{
			// With a base path set, a relative path is joined to it, for example base "C:\theme"
			// and "tree\folder.png" give "C:\theme\tree\folder.png"; Path.Combine returns a rooted
			// path unchanged.
			string targetPath = path;
			if (this.imagesBasePath != null && path != null)
			{
				targetPath = Path.Combine(this.imagesBasePath, path);
			}
			// A null path leaves targetPath null, File.Exists then returns false and the method
			// returns null.
			if (File.Exists(targetPath))
			{
				// A file that exists but cannot be decoded as an image also ends in a null result
				// instead of an exception.
				try
				{
					Bitmap bitmap = new Bitmap(targetPath);
					return bitmap;
				}
				catch{};
			}
			return null;
		}

		/// <summary>
		/// Search patterns built from the allowed extensions; null means every file in a folder is
		/// listed.
		/// </summary>
		private string[] extensions;
		public string[] Extensions
		{
			set
			{
				// Each extension becomes a wildcard pattern, so { "jpg", "png" } is stored as {
				// "*.jpg", "*.png" }; assigning null keeps whatever patterns were set before.
				if (value != null)
				{
					extensions = new string[value.Length];
					int i = 0;
					foreach (string s in value)
					{
						extensions[i] = String.Format(@"*.{0}", s);
						++i;
					}
				}
			}
			get
			{
				return extensions;
			}
		}


		private string lastSelectedPath;

		public string InitialPath
		{
			set
			{
				// The path is always kept; it is navigated at once only when the form is showing,
				// otherwise ShowDialog applies it when opened.
				this.lastSelectedPath = value;
				if (form.Visible)
				{
					this.SelectPath(value);
				}
			}
		}

		public string LastSelectedPath
		{
			get
			{
				// Folder most recently shown or reloaded by SelectNode, SelectPath or
				// ReloadDesktop, or the value given to InitialPath.
				return this.lastSelectedPath;
			}
		}
		#endregion



		/// <summary>
		/// Builds the controller with no extension filter, so every file in a selected folder is
		/// passed to the picture view.
		/// </summary>
		public SelectFolderControllerDialog(string imagesBasePath, string pathCodecs, SelectFolderLocalization sfl, SelectFolderAppearance sfapp, SelectPicturesSelectionMode mode)
		{
			form = new SelectFolder();
			this.form.PathCodecs = pathCodecs;
			form.menuItem1.Click += new EventHandler(this.menuItem1_Click);

			form.OnButtonLeft1Click = this.SelectAll;
			form.OnButtonLeft2Click = this.UnSelectAll;
			form.OnButtonLeft3Click = this.ClearAll;
			form.OnButtonRight1Click = this.Right1Click;
			form.OnButtonRight2Click = this.Right2Click;

			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(this.treeControl_TreeMouseUp);

			form.selectPicturesViewControl1.OnSelectedChanged += new SelectedChanged(this.selectPicturesViewControl1_OnSelectedChanged);
			form.selectPicturesViewControl1.OnProgress += new Progress(this.selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded +=new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);

			form.SelectionMode = mode;
			// The base path is set before Appearance because TryLoadBitmap reads it, and Locales
			// and Appearance come before LoadRoot, which needs the captions and icons.
			this.ImagesBasePath = imagesBasePath;
			this.Locales = sfl;
			this.Appearance = sfapp;
			this.myPicsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			this.myMusicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			// The units table is created just before LoadRoot, which fills it with the drives
			// found at start-up.
			units = new Hashtable();
			this.LoadRoot();
		}

		/// <summary>
		/// Same wiring and order as the other constructor, plus an extension list that limits which
		/// files the picture view receives.
		/// </summary>
		public SelectFolderControllerDialog(string imagesBasePath, string pathCodecs, SelectFolderLocalization sfl, SelectFolderAppearance sfapp, SelectPicturesSelectionMode mode, string[] allowedExtensionList)
		{
			form = new SelectFolder();
			this.form.PathCodecs = pathCodecs;
			form.menuItem1.Click += new EventHandler(this.menuItem1_Click);

			form.OnButtonLeft1Click = this.SelectAll;
			form.OnButtonLeft2Click = this.UnSelectAll;
			form.OnButtonLeft3Click = this.ClearAll;
			form.OnButtonRight1Click = this.Right1Click;
			form.OnButtonRight2Click = this.Right2Click;
			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(this.treeControl_TreeMouseUp);

			form.selectPicturesViewControl1.OnSelectedChanged += new SelectedChanged(this.selectPicturesViewControl1_OnSelectedChanged);
			form.selectPicturesViewControl1.OnProgress += new Progress(this.selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded +=new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);

			form.SelectionMode = mode;
			this.ImagesBasePath = imagesBasePath;

			this.Locales = sfl;
			this.Appearance = sfapp;
			// Extensions is assigned after Appearance but before LoadRoot; a null list leaves the
			// filter off.
			this.Extensions = allowedExtensionList;
			this.myPicsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			this.myMusicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			units = new Hashtable();
			this.LoadRoot();
		}

		/// <summary>
		/// Stops the picture-loading thread when the object is collected; the form's controls
		/// belong to the UI thread, so the selection is left to Reset.
		/// </summary>
		~SelectFolderControllerDialog()
		{
			form.StopLoadThread();
		}

		#region Funciones

		/// <summary>
		/// Button handlers relayed from the form: select every loaded picture, clear the marks, or
		/// drop the whole selection.
		/// </summary>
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
			form.ClearAllSelected();
		}

		/// <summary>
		/// Besides clearing the selection, this overload also clears the form's cache, unlike the
		/// event handler of the same name.
		/// </summary>
		public void ClearAll()
		{
			form.ClearAllSelected();
			form.ClearCache();
		}

		public void StopLoading()
		{
			// Hides the loading label and progress bar before stopping the load thread, so no
			// half-finished progress stays on screen.
			this.form.label1.Visible = false;
			this.form.ultraProgressBar1.Visible = false;
			this.form.StopLoadThread();
		}

		public void GetSelectedPaths(out string[] paths)
		{
			// The selected pictures are keyed by file path, so the order of the result follows
			// Hashtable enumeration, not the order of selection; no selection gives an empty
			// array.
			Hashtable selectedPics = form.selectPicturesViewControl1.SelectedPics;
			paths = new string[selectedPics.Keys.Count];
			int i = 0;
			foreach (string path in selectedPics.Keys)
			{
				paths[i] = path;
				i++;
			}
		}

		public void GetSelectedPathsAndBitmaps(out string[] paths, out Bitmap[] bitmaps)
		{
			Hashtable selectedPics = form.selectPicturesViewControl1.SelectedPics;
			paths = new string[selectedPics.Keys.Count];
			bitmaps = new Bitmap[selectedPics.Keys.Count];
			int i = 0;
			foreach (string path in selectedPics.Keys)
			{
				paths[i] = path;
				// Each bitmap is cloned so the caller receives new Bitmap objects separate from
				// the ones held by the view, and bitmaps[i] belongs to paths[i].
				bitmaps[i] = (Bitmap)((Bitmap)selectedPics[path]).Clone();
				i++;
			}
		}

		public void Reset()
		{
			// The load thread is stopped before the selection is cleared, so the view has no
			// pictures still arriving while it is emptied.
			form.StopLoadThread();
			form.ClearAllSelected();
		}

		public DialogResult ShowDialog()
		{
			// Modal mode is set and the last folder re-selected before the blocking ShowDialog
			// call, so the dialog reopens where it was left.
			this.form.ModalMode = true;
			if (this.lastSelectedPath != null)
			{
				this.SelectPath(this.lastSelectedPath);
			}
			return form.ShowDialog();
		}

		public void Hide()
		{
			this.form.Hide();
		}

		public void Show()
		{
			// Non-modal showing does not re-select the last folder; InitialPath handles navigation
			// while the form is visible.
			this.form.ModalMode = false;
			this.form.Show();
		}


		//**********************************************
		// Direcctory Tree functions
		//**********************************************

		public void LoadRoot()
		{
			// The keys "Desktop", "MyDocuments" and "MyPC" are the fixed keys that SelectNode,
			// ReloadDesktop and the right-click handler test for; folder nodes are keyed by full
			// path and drive nodes by drive letter.
			UltraTreeNode root = form.treeControl.tree.Nodes.Add("Desktop", LocaleDesktop);
			root.Override.NodeAppearance.Image = AppTreeDesktopIcon;
			root.Override.SelectedNodeAppearance.Image = AppTreeDesktopIcon;
			root.Override.ExpandedNodeAppearance.Image = AppTreeDesktopIcon;
			root.Override.HotTrackingNodeAppearance.Image = AppTreeDesktopIcon;
			root.Expanded = true;

			// My Documents is added collapsed with its special icon; My PC is added expanded and
			// receives one child per drive.
			AddAndPersonalizeNode(root, "MyDocuments", LocaleMyDocuments, AppTreeMyDocuments, false);
			UltraTreeNode myPC = AddAndPersonalizeNode(root, "MyPC", LocaleMyPC, AppTreeMyPC, true);
			
			Unit[] availableUnits = Unit.GetAvailableUnits();
			string key;
			string text;

			foreach(Unit unit in availableUnits)
			{
				// Hashtable.Add throws on a key already present, so two units reporting the same
				// drive letter would stop the tree from loading.
				this.units.Add(unit.DriveLetter,unit.Type);
				key = unit.DriveLetter;
				text = unit.Description;
				// A drive with a description is shown as letter and description, for example key
				// "X" and description "Data" give "X ( Data )"; without one only the letter is
				// shown.
				if(text != String.Empty)
					text = String.Format("{0} ( {1} )",key,text);
				else
					text = key;

				// Drive types outside these four cases get no node, though they are still recorded
				// in the units table.
				switch(unit.Type)
				{
					case DriveType.FixedDisk:
						AddAndPersonalizeNode(myPC ,key, text, AppTreeLocalDisk, false );
						break;
					case DriveType.CDROM:
						AddAndPersonalizeNode(myPC ,key, text, AppTreeCDUnit, false );
						break;
					case DriveType.Network:
						AddAndPersonalizeNode(myPC ,key, text, AppTreeNetworkUnit, false );
						break;
					case DriveType.Removable:
						AddAndPersonalizeNode(myPC ,key, text , AppTreeRemovableUnit, false );
						break;

				}
			}

			myPC.Expanded = true;

			// Desktop folders become direct children of the Desktop node, after My Documents and
			// My PC, keyed by their full path.
			string desktopDir = Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
			string[] paths = Directory.GetDirectories(desktopDir);
			foreach(string path in paths)
			{
					root.Nodes.Add(path, Path.GetFileName(path));
			}

		}

		private void CheckForNewUnits()
		{
			// Without a My PC node there is nowhere to attach drives, so the refresh does nothing.
			UltraTreeNode myPC = form.treeControl.tree.GetNodeByKey("MyPC");
			if(myPC == null)
				return;
 
			Unit[] availableUnits = Unit.GetAvailableUnits();
			string key, text;
			Hashtable newUnits = new Hashtable();
			// newUnits collects the units present now. Each one found is also removed from this.units,
			// so after the loop this.units holds only the units that have disappeared.
			foreach(Unit unit in availableUnits)
			{
				newUnits.Add(unit.DriveLetter, unit.Type);
				if(this.units.ContainsKey(unit.DriveLetter) )
				{
					this.units.Remove(unit.DriveLetter);
				}
				
				key = unit.DriveLetter;

				// A node is created only for a drive letter not yet present in the tree, so drives
				// already listed keep their node and children.
				if(form.treeControl.tree.GetNodeByKey(key) == null)
				{
					text = unit.Description;
					if(text != String.Empty)
						text = String.Format("{0} ( {1} )",key,text);
					else
						text = key;

					switch(unit.Type)
					{
						case DriveType.FixedDisk:
							AddAndPersonalizeNode(myPC ,key, text, AppTreeLocalDisk, false);
							break;
						case DriveType.CDROM:
							AddAndPersonalizeNode(myPC ,key, text, AppTreeCDUnit, false);
							break;
						case DriveType.Network:
							AddAndPersonalizeNode(myPC ,key, text, AppTreeNetworkUnit, false);
							break;
						case DriveType.Removable:
							AddAndPersonalizeNode(myPC ,key, text, AppTreeRemovableUnit, false);
							break;
					}

				}
			}
			//remove paths

			UltraTreeNode node;

			// Example: with {C, D} recorded and {C, E} now present, E gets a node, the table is
			// left with {D}, D's node is removed and the table becomes {C, E}.
			foreach(string driveLetter in this.units.Keys)
			{
				node = form.treeControl.tree.GetNodeByKey(driveLetter);
				if(node != null)
				{
					node.Remove();
				}
			}
			this.units = newUnits;

		}

		private UltraTreeNode AddAndPersonalizeNode(UltraTreeNode root, string Key, string Text, Bitmap NodeIcon, bool Expanded)
		{
			// The same icon is set for the normal, selected, expanded and hover states so special
			// nodes never switch to the form's folder icons.
			UltraTreeNode node = root.Nodes.Add(Key,Text);
			node.Override.NodeAppearance.Image = NodeIcon;
			node.Override.SelectedNodeAppearance.Image = NodeIcon;
			node.Override.ExpandedNodeAppearance.Image = NodeIcon;
			node.Override.HotTrackingNodeAppearance.Image = NodeIcon;
			node.Expanded = Expanded;
			return node;
		}

		private string[] GetFiles(string path)
		{
			try
			{
				// Without a filter every file is returned; with one, a search is run per pattern
				// and the results are joined in pattern order.
				if (extensions == null)
				{
					return System.IO.Directory.GetFiles(path);
				}

				else
				{
					ArrayList files = new ArrayList();

					foreach (string ext in extensions) 
					{
						string[] f = Directory.GetFiles(path, ext);
						if (f.Length > 0)
							files.AddRange(f);
					}

					// A file matched by two patterns appears once per match in the joined list.
					return (string[]) files.ToArray(typeof(string));
				}

			}
			catch{}
			// Any error while listing, such as a missing or unreadable folder, yields an empty
			// array, so callers always get a non-null list.
			return new string[0];
		}
		#endregion

		#region Delegados
		/// <summary>
		/// Raised when the form's right-hand buttons are clicked; the form's sender and arguments
		/// are passed through unchanged.
		/// </summary>
		public event System.EventHandler OnRight1Click;
		public event System.EventHandler OnRight2Click;

		private void Right1Click( object sender, EventArgs e)
		{
			if(OnRight1Click != null)
				OnRight1Click(sender, e);
		}
		private void Right2Click( object sender, EventArgs e)
		{
			if(OnRight2Click != null)
				OnRight2Click(sender, e);
		}

		private void treeControl_AfterSelectNode(object sender, SelectEventArgs e)
		{
			// Only the first newly selected node is handled; a selection change with no new nodes
			// is ignored.
			if(e.NewSelections.Count>0)
			{
				UltraTreeNode node = e.NewSelections[0];
				this.SelectNode(node);
			}
		}

		private void treeControl_TreeMouseUp(UltraTreeNode t, MouseEventArgs e)
		{
			// The menu is offered only for right clicks on an existing folder or one of the three
			// fixed nodes; its caption is the LocaleRecharge format filled with the node key.
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if(Directory.Exists(t.Key) || t.Key == "Desktop" || t.Key == "MyDocuments" || t.Key == "MyPC")
				{
					form.menuItem1.Text = String.Format(locales.LocaleRecharge,t.Key);
					mouseUpNode = t;
					// The screen cursor position is converted to form client coordinates because
					// the context menu is shown relative to the form.
					form.contextMenu.Show(form, form.PointToClient(System.Windows.Forms.Control.MousePosition));
				}
			}
		}

		private void ReloadDesktop(UltraTreeNode desktop,string dir)
		{
			string[] dirs = Directory.GetDirectories(dir);
			ArrayList pathNodesToRemove = new ArrayList();
			// Every child other than My PC and My Documents is a desktop folder; they are gathered
			// first and removed afterwards so the node collection is not changed while it is being
			// enumerated.
			foreach(UltraTreeNode c in desktop.Nodes)
			{
				if(c.Key != "MyPC" && c.Key !="MyDocuments")
				{
					pathNodesToRemove.Add(c);
				}
			}
			foreach(UltraTreeNode c in pathNodesToRemove)
			{
				desktop.Nodes.Remove(c);
			}
			// Current desktop folders are added back keyed by full path, which drops folders that
			// were deleted and picks up new ones.
			foreach(string path in dirs)
			{
				if( !desktop.Nodes.Exists(path) )
				{
					desktop.Nodes.Add(path, Path.GetFileName(path));
				}
			}
			if(dirs.Length > 0)
				desktop.Expanded = true;


			// Reloading the Desktop updates the last selected path but does not hand any files to
			// the picture view.
			this.lastSelectedPath = dir;
		}
		private void SelectNode(UltraTreeNode t)
		{
			bool isMyDocuments = false;
			// Folder nodes are keyed by full path, so Directory.Exists on the key tells whether
			// the folder is still there; the fixed keys are let through by name.
			if(Directory.Exists(t.Key) || t.Key == "Desktop" || t.Key == "MyDocuments" || t.Key == "MyPC")
			{
				string dir = t.Key;

				// Desktop and My PC only refresh their children and return early, so they change
				// neither the picture list nor the select-all button; My Documents is mapped to
				// its real folder and continues.
				if(t.Key == "Desktop")
				{
					dir = Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
					ReloadDesktop(t, dir);
					return;
				}
				else
					if(t.Key == "MyDocuments")
					{
						dir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
						isMyDocuments = true;
					}
					else
						if(t.Key == "MyPC")
						{
							CheckForNewUnits();
							return;
						}

					
				try
				{
					string[] dirs = Directory.GetDirectories(dir);
					// Children are rebuilt from disk each time, so reselecting a node also
					// refreshes its subfolders.
					t.Nodes.Clear();
					foreach(string path in dirs)
					{
                        // Under My Documents, the My Music and My Pictures folders get their own
                        // icons when their path matches the known folder exactly; others are added
                        // as plain folders.
                        if (isMyDocuments)
                        {
                            if (path == myMusicPath)
                            {
                                this.AddAndPersonalizeNode(t, path, Path.GetFileName(path), AppTreeMyMusic, false);
                            }
                            else if (path == myPicsPath)
                            {
                                this.AddAndPersonalizeNode(t, path, Path.GetFileName(path), AppTreeMyPictures, false);
                            }
                            else if (!t.Nodes.Exists(path))
                            {
                                t.Nodes.Add(path, Path.GetFileName(path));
                            }
                        }
                        else
                        {
                            if (!t.Nodes.Exists(path))
                                t.Nodes.Add(path, Path.GetFileName(path));
                        }
					}
					// The node is expanded only when it has subfolders; a failure while listing
					// them is swallowed and the files are still loaded below.
					if(dirs.Length > 0)
						t.Expanded = true;
				}
				catch(Exception){}
					
				this.form.label1.Visible = false;
				this.form.ultraProgressBar1.Visible = false;					
				// Select-all stays disabled from here until the view reports all pictures loaded.
				form.buttonLeft1.Enabled = false;
				//Nos guardamos en esta variable el path de la imagenes que estamos mostrando para que no se recargen al volver
				this.form.selectPicturesViewControl1.Paths = GetFiles(dir);
				this.lastSelectedPath = dir;
			}
			else
			{
				// The key is not an existing folder any more, so the stale children are dropped
				// and nothing else changes.
				if(t.Key != "Desktop" && t.Key !="MyDocuments" && t.Key != "MyPC")
				{
					t.Nodes.Clear();
				}
			}
		}
		private void SelectPath(string path)
		{
			try
			{
				// A path that does not exist is ignored and the tree and view stay as they were.
				if(Directory.Exists(path))
				{
					this.lastSelectedPath = path;
					// The path is split on the separator and walked from the drive node down, for
					// example "C:\Photos\Trips" gives "C:", "Photos" and "Trips" with the root
					// looked up as "C:\".
					string[] dirs = path.Split(Path.DirectorySeparatorChar);
					string dir;
					UltraTreeNode node = null, nodeTmp = null;
					//asignamos el root
					if(dirs.Length > 0)
						node = form.treeControl.tree.GetNodeByKey(dirs[0] + Path.DirectorySeparatorChar) ;
					// If no node has the first part plus a separator as its key, node stays null,
					// the loop never runs and nothing is selected, but the files are still listed.
					for(int i = 1; i < dirs.Length && node != null; ++i)
					{
						// Parts 0 to i are joined with separators and the trailing one cut off, so
						// i = 1 gives "C:\Photos" and i = 2 gives "C:\Photos\Trips", matching the
						// full-path keys of folder nodes.
						dir = "";
						for(int k = 0; k <= i; ++k)
							dir += dirs[k] + Path.DirectorySeparatorChar;
						dir = dir.Substring(0,dir.Length -1);
						node.Expanded = true;
						// A level with no node yet is created under the current node, so a deep
						// path can be reached before its parents were ever expanded.
						if((nodeTmp = form.treeControl.tree.GetNodeByKey(dir)) == null)
						{
							node = node.Nodes.Add(dir, dirs[i]);
						}
						else
						{
							node = nodeTmp;
						}
					}
					if(node != null)
					{
						node.Expanded = true;
						node.Selected = true;
					}
					this.form.label1.Visible = false;
					this.form.ultraProgressBar1.Visible = false;
					form.buttonLeft1.Enabled = false;
					// The files are handed to the view from the given path, even when no matching
					// tree node was found.
					form.selectPicturesViewControl1.Paths =  GetFiles(path);
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void menuItem1_Click(object sender, EventArgs e)
		{
			//eliminamos todos los hijos de este 
			if(this.mouseUpNode != null)
			{
				// Reloading runs the same code as a normal selection, so the node's children are
				// rebuilt and its pictures loaded again.
				this.SelectNode(this.mouseUpNode);
			}
		}

		/// <summary>
		/// Evento que se dispara cuando la selección de imagenes varía
		/// </summary>
		/// <param name="images">imagenes que quedan seleccionadas</param>
		private void selectPicturesViewControl1_OnSelectedChanged(Bitmap[] images)
		{
			// The selected bitmaps are passed straight to the image list so it shows the current
			// selection.
			this.form.selectPicturesImageList1.SelectedPics = images;
		}
		#endregion

		#region Propiedades
		/// <summary>
		/// Exposes the wrapped form so a host can place or manage it as a container control.
		/// </summary>
		public System.Windows.Forms.ContainerControl Control
		{
			get
			{
				return this.form;
			}
		}

		/// <summary>
		/// Base path that is used to find theme element images.
		/// </summary>
		public string ImagesBasePath
		{
			get
			{
				return this.imagesBasePath;
			}
			set
			{
				// A new base path affects only images loaded afterwards; icons already loaded by
				// Appearance stay until Appearance is set again.
				this.imagesBasePath = value;
			}
		}
		#endregion

		private void selectPicturesViewControl1_OnProgress(int percent)
		{
			// The value is written only when it lies within the bar's range, for example with 0 to
			// 100 a report of 120 leaves the bar unchanged.
			if (this.form.ultraProgressBar1.Minimum <= percent && this.form.ultraProgressBar1.Maximum >= percent)
			{
				this.form.ultraProgressBar1.Value = percent;
			}
			// Exactly 100 hides the loading label and bar; any other report, including an
			// out-of-range one, shows them.
			if (percent == 100)
			{
				this.form.label1.Visible = false;
				this.form.ultraProgressBar1.Visible = false;
			}
			else
			{
				this.form.label1.Visible = true;
				this.form.ultraProgressBar1.Visible = true;
			}
		}

		private void selectPicturesViewControl1_OnAllPicturesLoaded(object sender, System.EventArgs e)
		{
			// Re-enables the select-all button that SelectNode and SelectPath disable when a new
			// folder starts loading.
			this.form.buttonLeft1.Enabled = true;
		}
	}
}
