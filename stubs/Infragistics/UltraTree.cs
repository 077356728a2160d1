// Stand-in for the Infragistics UltraTree control, written from what the callers in src/ use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A keyed tree shown by an inner System.Windows.Forms.TreeView that fills the control. Node
	/// images come from the node's own Override, then the tree's Override: an Image, or an int
	/// index into ImageList. One node at a time is selected; SelectionType is only stored.
	/// </summary>
	public class UltraTree : Control, ISupportInitialize
	{
		private const string BlankIcon = "blank";

		private TreeView view = new TreeView();
		private TreeNodesCollection nodes;
		private ImageList icons;
		private Dictionary<object, string> iconKeys = new Dictionary<object, string>();
		private ImageList imageList;
		private Size leftImagesSize = new Size(16, 16);
		private Override treeOverride;
		private AppearanceBase appearance;
		private ScrollBarLook scrollBarLook = new ScrollBarLook();
		private NodeConnectorStyle nodeConnectorStyle;
		private UIElementBorderStyle borderStyle;
		private bool supportThemes;
		// Set while this control changes the view itself, so the view's own events are not passed on twice.
		private bool quiet;

		public event AfterNodeSelectEventHandler AfterSelect;
		public event BeforeNodeChangedEventHandler BeforeExpand;
		public event AfterNodeChangedEventHandler AfterExpand;

		public UltraTree()
		{
			view.Dock = DockStyle.Fill;
			view.BeforeExpand += delegate(object sender, TreeViewCancelEventArgs e)
			{
				if (!quiet)
					e.Cancel = !RaiseBeforeExpand((UltraTreeNode)e.Node);
			};
			view.AfterExpand += delegate(object sender, TreeViewEventArgs e)
			{
				if (!quiet)
					RaiseAfterExpand((UltraTreeNode)e.Node);
			};
			view.AfterCollapse += delegate(object sender, TreeViewEventArgs e) { ApplyAppearance((UltraTreeNode)e.Node); };
			view.AfterSelect += delegate
			{
				if (!quiet)
					RaiseAfterSelect();
			};
			view.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
			view.MouseUp += delegate(object sender, MouseEventArgs e)
			{
				Point p = PointToClient(view.PointToScreen(e.Location));
				OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
			};
			Controls.Add(view);
			nodes = new TreeNodesCollection(view.Nodes);
			Override = new Override();
			Appearance = new Appearance();
			ResetIcons();
		}

		public TreeNodesCollection Nodes
		{
			get { return nodes; }
		}

		public SelectedNodesCollection SelectedNodes
		{
			get { return new SelectedNodesCollection(view.SelectedNode as UltraTreeNode); }
		}

		public Override Override
		{
			get { return treeOverride; }
			set
			{
				if (treeOverride != null)
					treeOverride.Changed -= OverrideChanged;
				treeOverride = value;
				treeOverride.Changed += OverrideChanged;
				ApplyAll(nodes);
			}
		}

		/// <summary>
		/// Its BackColor (when opaque) and ForeColor are shown as the tree's colours.
		/// </summary>
		public AppearanceBase Appearance
		{
			get { return appearance; }
			set
			{
				appearance = AppearanceBase.Watch(appearance, value, AppearanceChanged);
				AppearanceChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The images that an int Appearance.Image indexes.
		/// </summary>
		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; ResetIcons(); }
		}

		public Size LeftImagesSize
		{
			get { return leftImagesSize; }
			set { leftImagesSize = value; ResetIcons(); }
		}

		public Color NodeConnectorColor
		{
			get { return view.LineColor; }
			set { view.LineColor = value; }
		}

		public NodeConnectorStyle NodeConnectorStyle
		{
			get { return nodeConnectorStyle; }
			set { nodeConnectorStyle = value; }
		}

		public bool ShowLines
		{
			get { return view.ShowLines; }
			set { view.ShowLines = value; }
		}

		public bool HideSelection
		{
			get { return view.HideSelection; }
			set { view.HideSelection = value; }
		}

		public UIElementBorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				if (value == UIElementBorderStyle.None)
					view.BorderStyle = System.Windows.Forms.BorderStyle.None;
				else if (value == UIElementBorderStyle.Solid)
					view.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				else
					view.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			}
		}

		public ScrollBarLook ScrollBarLook
		{
			get { return scrollBarLook; }
		}

		public bool SupportThemes
		{
			get { return supportThemes; }
			set { supportThemes = value; }
		}

		/// <summary>
		/// The first node with this key anywhere in the tree, or null.
		/// </summary>
		public UltraTreeNode GetNodeByKey(string key)
		{
			return FindByKey(nodes, key);
		}

		/// <summary>
		/// The node under a point in this control's client coordinates, or null.
		/// </summary>
		public UltraTreeNode GetNodeFromPoint(Point point)
		{
			return view.GetNodeAt(view.PointToClient(PointToScreen(point))) as UltraTreeNode;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal TreeNode SelectedNode
		{
			get { return view.SelectedNode; }
		}

		internal void SelectNode(UltraTreeNode node)
		{
			quiet = true;
			view.SelectedNode = node;
			quiet = false;
			RaiseAfterSelect();
		}

		internal void ExpandNode(UltraTreeNode node)
		{
			if (!RaiseBeforeExpand(node))
				return;
			quiet = true;
			node.Expand();
			quiet = false;
			RaiseAfterExpand(node);
		}

		/// <summary>
		/// Shows the node's image, selected image and colours for its current expanded state.
		/// </summary>
		internal void ApplyAppearance(UltraTreeNode node)
		{
			object image = null, selectedImage = null;
			Color fore = Color.Empty, back = Color.Empty;
			foreach (AppearanceBase a in Chain(node, false))
			{
				if (image == null)
					image = a.Image;
				if (fore.IsEmpty)
					fore = a.ForeColor;
				if (back.IsEmpty)
					back = a.BackColor;
			}
			foreach (AppearanceBase a in Chain(node, true))
			{
				if (selectedImage == null)
					selectedImage = a.Image;
			}
			node.ImageKey = IconKey(image);
			node.SelectedImageKey = IconKey(selectedImage);
			node.ForeColor = fore;
			node.BackColor = back.A == 255 ? back : Color.Empty;
		}

		// The appearances that apply to a node, most specific first.
		private List<AppearanceBase> Chain(UltraTreeNode node, bool selected)
		{
			List<AppearanceBase> chain = new List<AppearanceBase>();
			foreach (Override o in new Override[] { node.OwnOverride, treeOverride })
			{
				if (o == null)
					continue;
				if (selected)
					chain.Add(o.SelectedNodeAppearance);
				if (node.IsExpanded)
					chain.Add(o.ExpandedNodeAppearance);
				chain.Add(o.NodeAppearance);
			}
			return chain;
		}

		// The key of an image in the view's image list, added on first use.
		private string IconKey(object image)
		{
			if (image == null)
				return BlankIcon;
			string key;
			if (!iconKeys.TryGetValue(image, out key))
			{
				Image picture = image as Image;
				if (image is int && imageList != null && (int)image >= 0 && (int)image < imageList.Images.Count)
					picture = imageList.Images[(int)image];
				if (picture == null)
					return BlankIcon;
				key = "icon" + iconKeys.Count;
				icons.Images.Add(key, picture);
				iconKeys.Add(image, key);
			}
			return key;
		}

		private void ResetIcons()
		{
			ImageList old = icons;
			icons = new ImageList();
			icons.ColorDepth = ColorDepth.Depth32Bit;
			icons.ImageSize = leftImagesSize;
			icons.Images.Add(BlankIcon, new Bitmap(1, 1));
			iconKeys.Clear();
			view.ImageList = icons;
			if (old != null)
				old.Dispose();
			ApplyAll(nodes);
		}

		private void ApplyAll(TreeNodesCollection list)
		{
			foreach (UltraTreeNode node in list)
			{
				ApplyAppearance(node);
				ApplyAll(node.Nodes);
			}
		}

		private static UltraTreeNode FindByKey(TreeNodesCollection list, string key)
		{
			foreach (UltraTreeNode node in list)
			{
				UltraTreeNode found = node.Key == key ? node : FindByKey(node.Nodes, key);
				if (found != null)
					return found;
			}
			return null;
		}

		private bool RaiseBeforeExpand(UltraTreeNode node)
		{
			CancelableNodeEventArgs e = new CancelableNodeEventArgs(node);
			if (BeforeExpand != null)
				BeforeExpand(this, e);
			return !e.Cancel;
		}

		private void RaiseAfterExpand(UltraTreeNode node)
		{
			ApplyAppearance(node);
			if (AfterExpand != null)
				AfterExpand(this, new NodeEventArgs(node));
		}

		private void RaiseAfterSelect()
		{
			if (AfterSelect != null)
				AfterSelect(this, new SelectEventArgs(SelectedNodes));
		}

		private void OverrideChanged(object sender, EventArgs e)
		{
			ApplyAll(nodes);
		}

		private void AppearanceChanged(object sender, EventArgs e)
		{
			if (appearance.BackColor.A == 255)
				view.BackColor = appearance.BackColor;
			if (!appearance.ForeColor.IsEmpty)
				view.ForeColor = appearance.ForeColor;
		}
	}
}
