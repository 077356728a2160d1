// Stand-in for the Infragistics UltraTreeNode, written from what the callers in src/ use.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A node of an UltraTree. It is a System.Windows.Forms.TreeNode shown by the tree's inner
	/// TreeView; Key is kept in the TreeNode's Name.
	/// </summary>
	public class UltraTreeNode : TreeNode
	{
		private TreeNodesCollection nodes;
		private Override nodeOverride;

		internal UltraTreeNode(string key, string text) : base(text)
		{
			Name = key;
		}

		public string Key
		{
			get { return Name; }
		}

		public new TreeNodesCollection Nodes
		{
			get
			{
				if (nodes == null)
					nodes = new TreeNodesCollection(base.Nodes);
				return nodes;
			}
		}

		/// <summary>
		/// This node's own appearances; where they give nothing the tree's Override applies.
		/// </summary>
		public Override Override
		{
			get
			{
				if (nodeOverride == null)
				{
					nodeOverride = new Override();
					nodeOverride.Changed += delegate { ApplyAppearance(); };
				}
				return nodeOverride;
			}
		}

		internal Override OwnOverride
		{
			get { return nodeOverride; }
		}

		/// <summary>
		/// Setting true raises the tree's BeforeExpand (which may cancel) and AfterExpand, as a
		/// user expand does.
		/// </summary>
		public bool Expanded
		{
			get { return IsExpanded; }
			set
			{
				if (value == IsExpanded)
					return;
				if (value && Tree != null)
				{
					Tree.ExpandNode(this);
					return;
				}
				if (value)
					Expand();
				else
					Collapse();
				ApplyAppearance();
			}
		}

		/// <summary>
		/// Setting true makes this the tree's selected node and raises AfterSelect.
		/// </summary>
		public bool Selected
		{
			get { return Tree != null && Tree.SelectedNode == this; }
			set
			{
				if (Tree != null && value != Selected)
					Tree.SelectNode(value ? this : null);
			}
		}

		internal UltraTree Tree
		{
			get { return TreeView == null ? null : TreeView.Parent as UltraTree; }
		}

		internal void ApplyAppearance()
		{
			if (Tree != null)
				Tree.ApplyAppearance(this);
		}
	}
}
