using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using System.Drawing;
using fenvavik.utils.FileManagement;
using System.Reflection;
using DriveType = fenvavik.utils.FileManagement.DriveType;

namespace fenvavik.utils
{
	#region SelectFolderControllerDialog2
	/** This class is controller <br>
	 * This is a solved version of SelectFolder that uses the main window without any alteration. <br>
	 * @version 0.1
	 */
	public class SelectFolderControllerDialog2 : fenvavik.ViewInterfaces.IViewControlerBase
	{
		///Reference to the object with user interface
		private SelectFolderNoBanner form;
		///On start, user pictures path
		private string myPicsPath;
		///On start, user music path
		private string myMusicPath;
		///Available Units on start
		private Hashtable units;
		///Node with mouse contextMenu if any
		private UltraTreeNode mouseUpNode;
		///Localized Desktop
		private string LocaleDesktop;
		///Localized MyPC
		private string LocaleMyPC;		
		///Localization of strings
		private SelectFolderLocalization locales;
		///Desktop Icon
		private Bitmap AppTreeDesktopIcon;
		///MyPC Icon
		private Bitmap AppTreeMyPC;
		///MyDocuments Icon
		private Bitmap AppTreeMyDocuments;
		///MyPictures Icon
		private Bitmap AppTreeMyPictures;
		///MyMusic Icon
		private Bitmap AppTreeMyMusic;
		///Folder Icon
		private Bitmap AppTreeFolderIcon;
		///Expanded Folder Icon
		private Bitmap AppTreeExpandedFolderIcon;
		///Removable Unit Icon
		private Bitmap AppTreeRemovableUnit;
		///Local Unit Icon
		private Bitmap AppTreeLocalDisk;
		///CD Unit Icon
		private Bitmap AppTreeCDUnit;
		///Network Unit Icon
		private Bitmap AppTreeNetworkUnit;
		///Appearance of the dialog
		private SelectFolderAppearance appearance;
		///Selection Filters
		private string[] extensions;
		///Last Selected Path
		private string lastSelectedPath;

		/// <summary>
		/// Locale Strings
		/// </summary>
		public SelectFolderLocalization Locales
		{
			get
			{
				return locales;
			}
			set
			{
				locales = value;
				LocaleDesktop = locales.LocaleDesktop;
				LocaleMyPC = locales.LocaleMyPC;
                
                this.form.LocaleButtonLeft1 = locales.LocaleButtonLeft1;
                this.form.LocaleButtonLeft2 = locales.LocaleButtonLeft2;
                this.form.LocaleButtonLeft3 = locales.LocaleButtonLeft3;
                this.form.LocaleButtonRight1 = locales.LocaleButtonRight1;
                this.form.LocaleButtonRight2 = locales.LocaleButtonRight2;
                this.form.LocaleDirectoryTree = locales.LocaleDirectoryTree;
                this.form.LocaleFenvavikRights = locales.LocaleFenvavikRights;
                this.form.LocaleInfoPanelContent = locales.LocaleInfoPanelContent;
                this.form.LocaleInfoPanelTitle = locales.LocaleInfoPanelTitle;
                this.form.LocaleWindowTitle = locales.LocaleWindowTitle;
                form.selectPicturesImageList1.label1.Text = locales.LocaleSelectedPictures;

                form.label1.Text = locales.LocaleCargando;
			}			
		}

		/// <summary>
		/// Appearance object
		/// </summary>
		public fenvavik.ViewInterfaces.IAppearanceBase Appearance
		{
			get
			{
				return appearance;
			}
			set
			{
				appearance = (SelectFolderAppearance)value;
			}
		}

		#region Internal Bitmaps loading
		/// <summary>
		/// Method to load default icons or personalized icons.
		/// </summary>
		internal void LoadInternalBitmaps()
		{
			//Loading Default Desktop Icon
			if (AppTreeDesktopIcon == null)
			{
				// Each icon is loaded from the assembly's embedded resources only if it has not
				// already been set.
				AppTreeDesktopIcon = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.desktop.png"));
			}
			//Loading Default MyPC Icon
			if (AppTreeMyPC == null)
			{
				AppTreeMyPC = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.MyPc.png"));
			}
			//Loading Default MyDocuments Icon
			if (AppTreeMyDocuments == null)
			{
				AppTreeMyDocuments = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mydocs.png"));
			}
			//Loading Default MyPictures Icon
			if (AppTreeMyPictures == null)
			{
				AppTreeMyPictures = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mypics.png"));
			}
			//Loading Default MyMusic Icon
			if (AppTreeMyMusic == null)
			{
				AppTreeMyMusic = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mymusic.png"));
			}
			//Loading Default Folder Icon
			if (AppTreeFolderIcon == null)
			{
				AppTreeFolderIcon = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.folder.png"));
			}
			//Loading Default Expanded Folder Icon
			if (AppTreeExpandedFolderIcon == null)
			{
				AppTreeExpandedFolderIcon = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.openFolder.png"));
			}
			//Loading Default Removable Unit Icon
			if (AppTreeRemovableUnit == null)
			{
				AppTreeRemovableUnit = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.removableDisk.png"));
			}
			//Loading Default Local Disk Icon
			if (AppTreeLocalDisk == null)
			{
				AppTreeLocalDisk = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.harddisk.png"));
			}
			//Loading Default CD-ROM Icon
			if (AppTreeCDUnit == null)
			{
				AppTreeCDUnit = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.cdrom.png"));
			}
			//Loading Default Network Drive Icon
			if (AppTreeNetworkUnit == null)
			{
				AppTreeNetworkUnit = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.uncDisk.png"));
			}
			//Now the view object can have this images.
			form.AppTreeExpandedNodeImageIndex = AppTreeExpandedFolderIcon;
			form.AppTreeNormalNodeImageIndex = AppTreeFolderIcon;
			form.AppTreeSelectedNodeImageIndex = AppTreeFolderIcon;
			form.AppTreeHoverNodeImageIndex = AppTreeFolderIcon;
		}
		#endregion
  
		#region TryLoadBitmap method
		/// <summary>
		/// Used to obtain an bitmap from a file. Returns null if an error ocurred.
		/// </summary>
		/// <param name="path">Path to the file</param>
		/// <returns>A bitmap or null</returns>
		internal Bitmap TryLoadBitmap(string path)
		{
			string realPath = path;
			// Relative paths are resolved against ImagesBasePath when one is set; otherwise the
			// path is used as given.
			if (imagesBasePath != null && path != null)
			{
				realPath = Path.Combine(imagesBasePath, path);
			}
			//First tests the existence of the file
			if(File.Exists(realPath))
			{
				// Any failure to decode the file returns null, just like a missing file.
				try
				{
					Bitmap bmp = new Bitmap(realPath);
					return bmp;
				}
				catch
				{
                    
				}
			}
			return null;
		}
		#endregion

		#region Extensions
		/// <summary>
		/// File selection filters. For instance: {"jpg","png","gif"}
		/// </summary>
		public string[] Extensions
		{
			get
			{
				return extensions;
			}
			set
			{
				if (value != null)
				{
					extensions = new string[value.Length];
					int i=0;
					foreach(string ext in value)
					{
						// Each plain extension becomes a search pattern: {"jpg","png"} becomes
						// {"*.jpg","*.png"}. A null value leaves the earlier filter unchanged.
						extensions[i] = string.Format("*.{0}",ext);
						i++;
					}
				}
			}
		}
		#endregion

		#region InitialPath
		/// <summary>
		/// Set the initial path once the control is created before showing the form.
		/// </summary>
		public string InitialPath
		{
			set
			{
				lastSelectedPath = value;
				// While the form is hidden the path is only stored; Show selects it once the tree
				// is visible.
				if (form.Visible)
				{
					SelectPath(value);
				}
			}
		}
		#endregion

		#region LastSelectedPath
		/// <summary>
		/// Get the last selected path after closing the dialog.
		/// </summary>
		public string LastSelectedPath
		{
			get
			{
				return lastSelectedPath;
			}
		}
		#endregion

		#region WindowIcon
		/// <summary>
		/// Set the form icon
		/// </summary>
		public System.Drawing.Icon WindowIcon
		{
			set
			{
				form.Icon = value;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor with parameters
		/// </summary>
		/// <param name="pathCodecs">Default path where the codecs are placed</param>
		/// <param name="sfl">Localization of strings</param>
		/// <param name="mode">Mode of selection: single or multiple</param>
		public SelectFolderControllerDialog2(string pathCodecs, SelectFolderLocalization sfl, SelectPicturesSelectionMode mode)
		{
			form = new SelectFolderNoBanner();
			form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			LoadInternalBitmaps();
			form.PathCodecs = pathCodecs;

			//Initial EventHandlers
			form.menuItem1.Click += new System.EventHandler(menuItem1_Click);
			form.OnButtonLeft1Click = new System.EventHandler(SelectAll);
			form.OnButtonLeft2Click = new System.EventHandler(UnSelectAll);
			form.OnButtonLeft3Click = new System.EventHandler(ClearAll);
			form.OnButtonRight1Click = new System.EventHandler(Right1Click);
			form.OnButtonRight2Click = new System.EventHandler(Right2Click);
			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(treeControl_TreeMouseUp);
			form.selectPicturesViewControl1.OnSelectedChanged += new SelectedChanged(selectPicturesViewControl1_OnSelectedChanged);
            form.selectPicturesViewControl1.OnProgress += new Progress(selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded += new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);
			
			form.SelectionMode = mode;
			// Setting Locales writes into the form's labels, so the form must exist first;
			// LoadRoot below reads LocaleDesktop and LocaleMyPC, so the locales must be set before
			// it runs.
			this.Locales = sfl;
			myPicsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyPictures);
			myMusicPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyMusic);

			units = new Hashtable();
			// The tree is filled last, after the icons and locale strings it uses have been
			// loaded.
			LoadRoot();
		}

		/// <summary>
		/// Constructor used to pass an extension filter
		/// </summary>
		/// <param name="pathCodecs">Place of codecs</param>
		/// <param name="sfl">Localization of strings</param>
		/// <param name="mode">Selection mode</param>
		/// <param name="allowedExtensionList">Extension list with extensions like in the array {"jpg","bmp","png"}</param>
		public SelectFolderControllerDialog2(string pathCodecs, SelectFolderLocalization sfl, SelectPicturesSelectionMode mode,string[] allowedExtensionList)
		{
			form = new SelectFolderNoBanner();
			LoadInternalBitmaps();
			form.PathCodecs = pathCodecs;

			//Initial EventHandlers
			form.menuItem1.Click += new System.EventHandler(menuItem1_Click);
			form.OnButtonLeft1Click = new System.EventHandler(SelectAll);
			form.OnButtonLeft2Click = new System.EventHandler(UnSelectAll);
			form.OnButtonLeft3Click = new System.EventHandler(ClearAll);
			form.OnButtonRight1Click = new System.EventHandler(Right1Click);
			form.OnButtonRight2Click = new System.EventHandler(Right2Click);
			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(treeControl_TreeMouseUp);
			form.selectPicturesViewControl1.OnSelectedChanged += new SelectedChanged(selectPicturesViewControl1_OnSelectedChanged);
            form.selectPicturesViewControl1.OnProgress += new Progress(selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded += new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);

			form.SelectionMode = mode;
			this.Locales = sfl;
			this.Extensions = allowedExtensionList;

			myPicsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyPictures);
			myMusicPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyMusic);

			units = new Hashtable();
			LoadRoot();
		}

		/// <summary>
		/// Constructor used when controlling the generation of thumbnail from the outside.
		/// </summary>
		/// <param name="improc">Thumbnail generator object</param>
		/// <param name="sfl">Localization of strings</param>
		/// <param name="mode">Selection mode</param>
		/// <param name="allowedExtensionList">Extension list with extensions like in the array {"jpg","bmp","png"}</param>
		public SelectFolderControllerDialog2(fenvavik.utils.Image.ImageProcessing improc,SelectFolderLocalization sfl, SelectPicturesSelectionMode mode,string[] allowedExtensionList)
		{
			form = new SelectFolderNoBanner();
			LoadInternalBitmaps();
			form.ImProc = improc;

			//Initial EventHandlers
			form.menuItem1.Click += new System.EventHandler(menuItem1_Click);
			form.OnButtonLeft1Click = new System.EventHandler(SelectAll);
			form.OnButtonLeft2Click = new System.EventHandler(UnSelectAll);
			form.OnButtonLeft3Click = new System.EventHandler(ClearAll);
			form.OnButtonRight1Click = new System.EventHandler(Right1Click);
			form.OnButtonRight2Click = new System.EventHandler(Right2Click);
			form.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			form.treeControl.TreeMouseUp += new SelectPicturesBrowser.OnTreeMouseUp(treeControl_TreeMouseUp);
			form.selectPicturesViewControl1.OnSelectedChanged += new SelectedChanged(selectPicturesViewControl1_OnSelectedChanged);
            form.selectPicturesViewControl1.OnProgress += new Progress(selectPicturesViewControl1_OnProgress);
			form.selectPicturesViewControl1.OnAllPicturesLoaded += new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);

			form.SelectionMode = mode;
			this.Locales = sfl;
			this.Extensions = allowedExtensionList;

			myPicsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyPictures);
			myMusicPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyMusic);
			
			units = new Hashtable();
			LoadRoot();
		}

		#endregion

		#region Destructor

		~SelectFolderControllerDialog2()
		{
			// The finalizer only stops loading; the form's controls belong to the UI thread.
			form.StopLoadThread();
		}

		#endregion

		#region Form Buttons Handlers

		/// <summary>
		/// Container EventHandler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void SelectAll(object sender, System.EventArgs e)
		{
			form.SelectAll();
		}

		/// <summary>
		/// Container EventHandler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void UnSelectAll(object sender, System.EventArgs e)
		{
			form.UnSelectAll();
		}

		/// <summary>
		/// Container EventHandler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ClearAll(object sender, System.EventArgs e)
		{
			form.ClearAllSelected();
		}

		/// <summary>
		/// Container to clear all the images selected
		/// </summary>
		public void ClearAll()
		{
			form.ClearAllSelected();
			form.ClearCache();
		}

		/// <summary>
		/// Abort the loading of images
		/// </summary>
		public void StopLoading()
		{
			form.StopLoadThread();
		}

		/// <summary>
		/// Get a string array with the selected paths in the form
		/// </summary>
		/// <param name="paths">String array wth the paths</param>
		public void GetSelectedPaths(out string[] paths)
		{
			Hashtable selectedPics = form.selectPicturesViewControl1.SelectedPics;
			// The Hashtable's key order is not defined, so paths are not returned in selection
			// order.
			paths = new string[selectedPics.Keys.Count];
			int i = 0;
			foreach (string path in selectedPics.Keys)
			{
				paths[i] = path;
				i++;
			}
		}

		/// <summary>
		/// Get the selected images at once a string array with the selected paths in the form
		/// </summary>
		/// <param name="paths">String array wth the paths</param>
		/// <param name="bitmaps">Bitmaps of the images</param>
		public void GetSelectedPathsAndBitmaps(out string[] paths, out Bitmap[] bitmaps)
		{
			Hashtable selectedPics = form.selectPicturesViewControl1.SelectedPics;
			paths = new string[selectedPics.Keys.Count];
			bitmaps = new Bitmap[selectedPics.Keys.Count];
			int i = 0;
			foreach (string path in selectedPics.Keys)
			{
				paths[i] = path;
				// Each bitmap is cloned so the caller gets its own copy, separate from the view's
				// selected pictures.
				bitmaps[i] = (Bitmap)((Bitmap)selectedPics[path]).Clone();
				i++;
			}

		}

		/// <summary>
		/// Resets the internal status of the control without disposing it. Addition to the destructor
		/// </summary>
		public void Reset()
		{
			form.StopLoadThread();
			form.ClearAllSelected();
		}
		#endregion

		#region Show/Hide
		/// <summary>
		/// Shows the dialog marked as modal
		/// </summary>
		/// <returns>DialogResult</returns>
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			form.ModalMode = true;
			return form.ShowDialog();
		}

		/// <summary>
		/// Hides the dialog
		/// </summary>
		public void Hide()
		{
			form.Hide();
		}

		/// <summary>
		/// Shows the dialog
		/// </summary>
		public void Show()
		{
			form.ModalMode = false;
			form.Show();			
			if (lastSelectedPath != null)
			{
				// The stored path is selected after the form is shown, so the tree can expand and
				// select nodes on a visible control.
				SelectPath(lastSelectedPath);
			}
		}

		#endregion

		#region File Tree Loading
		/// <summary>
		/// Loads the root nodes of the tree
		/// </summary>
		private void LoadRoot()
		{
            //Create the Desktop root node			
			UltraTreeNode rootNode = form.treeControl.tree.Nodes.Add("Desktop",LocaleDesktop);
			rootNode.Override.NodeAppearance.Image = this.AppTreeDesktopIcon;
			rootNode.Override.SelectedNodeAppearance.Image = this.AppTreeDesktopIcon;
			rootNode.Override.ExpandedNodeAppearance.Image = this.AppTreeDesktopIcon;
			rootNode.Override.HotTrackingNodeAppearance.Image = this.AppTreeDesktopIcon;			
			rootNode.Expanded = true;
			
            //Create the MyDocuments node
			AddAndPersonalizeNode(rootNode,"MyDocuments",Path.GetFileName(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)),AppTreeMyDocuments,false);

            //Create the MyPC node			
			UltraTreeNode myPCNode = AddAndPersonalizeNode(rootNode,"MyPC",LocaleMyPC,AppTreeMyPC,true);
            //Create the nodes for each unit
			Unit[] availableUnits = Unit.GetAvailableUnits();
			string nodeKey;
			string nodeText;
			foreach (Unit unit in availableUnits)
			{
				// Every drive is recorded here, RAM drives included, so that CheckForNewUnits can
				// compare against this list later.
				units.Add(unit.DriveLetter,unit.Type);

				nodeKey = unit.DriveLetter;
				nodeText = unit.Description;
				if (nodeText != string.Empty)
				{
					// A drive with a description shows as "C:\ ( System )"; one without shows only
					// its letter.
					nodeText = string.Format("{0} ( {1} )",nodeKey,nodeText);
				}
				else 
				{
					nodeText = nodeKey;
				}

				switch (unit.Type)
				{
					case DriveType.FixedDisk:
						AddAndPersonalizeNode(myPCNode,nodeKey,nodeText,AppTreeLocalDisk,false);
						break;
					// RAM drives are recorded in "units" but get no tree node.
					case DriveType.Ram:
						break;
					case DriveType.Removable:
						AddAndPersonalizeNode(myPCNode,nodeKey,nodeText,AppTreeRemovableUnit,false);
						break;
					case DriveType.CDROM:
						AddAndPersonalizeNode(myPCNode,nodeKey,nodeText,AppTreeCDUnit,false);
						break;
					case DriveType.Network:
						AddAndPersonalizeNode(myPCNode,nodeKey,nodeText,AppTreeNetworkUnit,false);
						break;
				}
			}
			myPCNode.Expanded = true;
			
            //Create the Desktop children nodes
			string sDesktopDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			string[] sDesktopDirs =	System.IO.Directory.GetDirectories(sDesktopDir);

			foreach(string sD in sDesktopDirs)
			{
				rootNode.Nodes.Add(sD,System.IO.Path.GetFileName(sD));
			}
		}
		
		private void CheckForNewUnits()
		{
			UltraTreeNode myPCNode = form.treeControl.tree.GetNodeByKey("MyPC");
			if (myPCNode == null)
			{
				return;
			}
			
			Unit[] availableUnits = Unit.GetAvailableUnits();
			string nodeKey;
			string nodeText;
			Hashtable newUnits = new Hashtable();
			foreach (Unit unit in availableUnits)
			{
				// Each unit still present is removed from the old table, so after this loop
				// "units" holds only drives that have gone away.
				newUnits.Add(unit.DriveLetter,unit.Type);
				if (units.ContainsKey(unit.DriveLetter))
				{
					units.Remove(unit.DriveLetter);
				}
				nodeKey = unit.DriveLetter;
				// Drives already in the tree keep their node; only drives with no node yet are
				// added.
				if (form.treeControl.tree.GetNodeByKey(nodeKey) == null)
				{
					nodeText = unit.Description;
					if (nodeText != string.Empty)
					{
						nodeText = string.Format("{0} ( {1} )",nodeKey,nodeText);
					}
					else 
					{
						nodeText = nodeKey;
					}

					switch (unit.Type)
					{
						case DriveType.FixedDisk:
							AddAndPersonalizeNode(myPCNode,nodeKey,nodeText,AppTreeLocalDisk,false);
							break;
						case DriveType.Ram:
							break;
						case DriveType.Removable:
							AddAndPersonalizeNode(myPCNode,nodeKey,nodeText,AppTreeRemovableUnit,false);
							break;
						case DriveType.CDROM:
							AddAndPersonalizeNode(myPCNode,nodeKey,nodeText,AppTreeCDUnit,false);
							break;
						case DriveType.Network:
							AddAndPersonalizeNode(myPCNode,nodeKey,nodeText,AppTreeNetworkUnit,false);
							break;
					}
				}
			}

			//Remove available extra units
			foreach(string unitKey in units.Keys)
			{
				UltraTreeNode unitNode = form.treeControl.tree.GetNodeByKey(unitKey);
				if (unitNode != null)
				{
					unitNode.Remove();
				}
			}

			// The current drive list becomes the baseline for the next check.
			units = newUnits;
		}

		private UltraTreeNode AddAndPersonalizeNode(UltraTreeNode root,string Key,string Text,System.Drawing.Bitmap NodeIcon,bool Expanded)
		{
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
				if (extensions == null)
				{
					string[] retValue = System.IO.Directory.GetFiles(path);
					if (retValue.Length > 0)
					{
						// Files are sorted with NaturalSorter, which compares the numbers inside
						// names by value, so lists do not come back in raw directory order.
						Array.Sort(retValue,new NaturalSorter());
					}
					return retValue;
				}
				else
				{
					// Each pattern such as "*.jpg" is searched on its own and the results joined,
					// because Directory.GetFiles takes only one pattern.
					ArrayList retValueArray = new ArrayList();
					foreach(string ext in extensions)
					{
						string[] retValueTmp = System.IO.Directory.GetFiles(path,ext);
						if (retValueTmp.Length > 0)
							retValueArray.AddRange(retValueTmp);
					}

					string[] retValue = (string[])retValueArray.ToArray(typeof(string));
					if (retValue.Length > 0)
					{
						Array.Sort(retValue,new NaturalSorter());
					}
					return retValue;
				}
			}
			catch
			{	
				// An unreadable or missing folder gives an empty list instead of an error, so the
				// view simply shows no pictures.
				return (new string[0]);
			}
		}
		#endregion

		#region Button right handlers
		/// <summary>
		/// Event to be raised when the right1 button is clicked
		/// </summary>
		public event EventHandler OnRight1Click;

		/// <summary>
		/// Event to be raised when the right2 button is clicked
		/// </summary>
		public event EventHandler OnRight2Click;

		private void Right1Click(object sender, System.EventArgs e)
		{
			//Raise the observers
			if (OnRight1Click != null)
			{
				OnRight1Click(sender,e);
			}
		}

		private void Right2Click(object sender, System.EventArgs e)
		{
			//Raise the observers
			if (OnRight2Click != null)
			{
				OnRight2Click(sender,e);
			}
		}

		#endregion

		#region TreeView and root folder trap entities

		private void treeControl_AfterSelectNode( object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			if (e.NewSelections.Count > 0)
			{
				UltraTreeNode sn = e.NewSelections[0];
				SelectNode(sn);
			}
		}

		private void treeControl_TreeMouseUp(UltraTreeNode t, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// The context menu is offered only for nodes that SelectNode can reload.
				if(Directory.Exists(t.Key) || t.Key == "Desktop" || t.Key == "MyDocuments" || t.Key == "MyPC")
				{
					
					// LocaleRecharge is a format string; its {0} is filled with the node key,
					// which is either the full path or one of the fixed special keys.
					form.menuItem1.Text = string.Format(locales.LocaleRecharge,t.Key);
					// The node is remembered so the context menu can reload it when its item is
					// clicked.
					mouseUpNode = t;
					form.contextMenu.Show(form,form.PointToClient(System.Windows.Forms.Control.MousePosition));
				}
			}
		}

		private void ReloadDesktop(UltraTreeNode desktop,string dir)
		{
			string[] dirs = System.IO.Directory.GetDirectories(dir);

			//Delete old ones if needed
			ArrayList nodesToRemove = new ArrayList();
			foreach(UltraTreeNode node in desktop.Nodes)
			{
				// MyPC and MyDocuments are fixed children of the Desktop; every other child is a
				// folder and is rebuilt from disk.
				if (node.Key != "MyPC" && node.Key != "MyDocuments")
				{
					nodesToRemove.Add(node);
				}
			}
			// Nodes are gathered first and removed afterwards, because changing the collection
			// inside the foreach over it would throw.
			foreach(UltraTreeNode node in nodesToRemove)
			{
				desktop.Nodes.Remove(node);
			}
			
			//Add new ones if needed
			foreach(string mdir in dirs)
			{
				if (!desktop.Nodes.Exists(mdir))
				{
					desktop.Nodes.Add(mdir,Path.GetFileName(mdir));
				}
			}

			if (dirs.Length > 0)
			{
				desktop.Expanded = true;
			}

			lastSelectedPath = dir;
		}

		private void SelectNode(UltraTreeNode t)
		{
			bool isMyDocuments = false;

			// Real folders use their full path as the node key; the three special nodes use fixed
			// keys, so both kinds must be accepted here.
			if(Directory.Exists(t.Key) || t.Key == "Desktop" || t.Key == "MyDocuments" || t.Key == "MyPC")
			{
				string dir = t.Key;
				if (t.Key == "Desktop")
				{
					dir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					ReloadDesktop(t,dir);
					// The Desktop node only rebuilds its children and does not change the picture
					// list.
					return;
				}

				if (t.Key == "MyDocuments")
				{
					dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
					isMyDocuments = true;
				}
				if (t.Key == "MyPC")
				{
					CheckForNewUnits();
					// Selecting MyPC only refreshes the drive list; it has no files of its own to
					// show.
					return;
				}
				try
				{
					string[] dirs = System.IO.Directory.GetDirectories(dir);
					// Children are rebuilt on every selection, so folders created or deleted since
					// the last visit show up correctly.
					t.Nodes.Clear();
					foreach(string mdir in dirs)
					{
						if (isMyDocuments)
						{
							if (mdir == myMusicPath)
							{
								AddAndPersonalizeNode(t,mdir,Path.GetFileName(mdir),AppTreeMyMusic,false);
							}
							else if (mdir == myPicsPath)
							{
								AddAndPersonalizeNode(t,mdir,Path.GetFileName(mdir),AppTreeMyPictures,false);
							}
							else if(!t.Nodes.Exists(mdir))
							{
								t.Nodes.Add(mdir,Path.GetFileName(mdir));
							}
						}
						else
						{
							if(!t.Nodes.Exists(mdir))
							{
								t.Nodes.Add(mdir,Path.GetFileName(mdir));
							}
						}
					}
					if (dirs.Length > 0)
					{
						t.Expanded = true;
					}
				}
				catch (Exception)
				{}
				// Select All stays disabled until the view reports that every picture has loaded.
				this.form.buttonLeft1.Enabled = false;
				form.selectPicturesViewControl1.Paths = GetFiles(dir);
				lastSelectedPath = dir;
			}
			else
			{
				// A key that is no longer an existing folder loses its children, so a deleted
				// folder cannot be expanded further.
				if (t.Key != "Desktop" && t.Key != "MyDocuments" && t.Key != "MyPC")
				{
					t.Nodes.Clear();
				}
			}
		}

		private void SelectPath(string path)
		{
			try
			{
				if (!Directory.Exists(path))
					return;
				
				lastSelectedPath = path;
				string[] pathParts = path.Split(System.IO.Path.DirectorySeparatorChar);
				UltraTreeNode currentNode = null;
				UltraTreeNode tmpNode = null;

				
				if (pathParts.Length > 0)
				{
					currentNode = form.treeControl.tree.GetNodeByKey(pathParts[0] + Path.DirectorySeparatorChar);
				}
				// Only the drive root is looked up by key with its trailing separator; deeper
				// nodes use keys without one. For "C:\Photos\2010" the drive key is "C:\", then
				// "C:\Photos" and "C:\Photos\2010" are found or created one level at a time.
				for (int i = 1; i < pathParts.Length && currentNode != null;i++)
				{
					string rpath = string.Empty;
					for(int j = 0; j <= i; j++)
					{
						rpath += pathParts[j] + Path.DirectorySeparatorChar;
					}
					// Drops the trailing separator added by the inner loop, so "C:\Photos\"
					// becomes "C:\Photos", matching the keys that Directory.GetDirectories gives
					// to folder nodes.
					rpath = rpath.Substring(0,rpath.Length-1);
					
					currentNode.Expanded = true;
					if ((tmpNode = form.treeControl.tree.GetNodeByKey(rpath)) == null)
					{
						// A missing level is created under the previous node, so the chain always
						// ends at the target folder even if that branch was never expanded.
						currentNode = currentNode.Nodes.Add(rpath,pathParts[i]);						
					}
					else
					{
						currentNode = tmpNode;
					}
				}
				// If the drive root was not found, nothing is selected, but the files are still
				// listed.
				if (currentNode != null)
				{
					currentNode.Expanded = true;
					currentNode.Selected = true;
				}
				this.form.buttonLeft1.Enabled = false;
				form.selectPicturesViewControl1.Paths = GetFiles(path);
				
			}
			catch(Exception exc)
			{
				throw exc;
			}
		}
		#endregion

		#region Context Menu Handlers
		private void menuItem1_Click(object sender, System.EventArgs e)
		{			
			if (mouseUpNode != null)
			{
				SelectNode(mouseUpNode);
			}
		}
		#endregion

		#region SelectPicturesViewControl handlers
		private void selectPicturesViewControl1_OnSelectedChanged(Bitmap[] images)
		{
			form.selectPicturesImageList1.SelectedPics = images;
		}
		#endregion
        
		/// <summary>
		/// Access to the dialog so it can be inserted as part of any other dialog.
		/// </summary>
		public System.Windows.Forms.ContainerControl Control
		{
			get
			{
				return form;
			}
		}

		#region Images Base Path
		/// <summary>
		/// Base path combined with relative paths when loading bitmaps.
		/// </summary>
		public string ImagesBasePath
		{
			get
			{
				return imagesBasePath;
			}
			set
			{
				imagesBasePath = value;
			}
		}
		private string imagesBasePath;

        #endregion

        private void selectPicturesViewControl1_OnProgress(int percent)
		{
			//If safe update the progress bar
			if (form.ultraProgressBar1.Minimum <= percent && form.ultraProgressBar1.Maximum >= percent)
			{
				form.ultraProgressBar1.Value = percent;
			}
			//Control the visibility of the label and the progress bar
			if (percent == 100)
			{
				form.label1.Visible = false;
				form.ultraProgressBar1.Visible = false;
			}
			else
			{
				form.label1.Visible = true;
				form.ultraProgressBar1.Visible = true;
			}
		}

		private void selectPicturesViewControl1_OnAllPicturesLoaded(object sender, EventArgs e)
		{
			form.buttonLeft1.Enabled = true;
		}
	}
	#endregion
}
