// Stand-in for the Infragistics UltraWinTree support types (Override, node collections, event
// arguments, delegates and enums), written from what the callers in src/ use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public enum NodeStyle { Default, PlusMinusText }

	public enum SelectType { Default, None, Extended }

	public enum ShowExpansionIndicator { Default }

	public enum NodeConnectorStyle { Default, Dotted }

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

	public class SelectEventArgs : EventArgs
	{
		private SelectedNodesCollection newSelections;

		public SelectEventArgs(SelectedNodesCollection newSelections)
		{
			this.newSelections = newSelections;
		}

		public SelectedNodesCollection NewSelections
		{
			get { return newSelections; }
		}
	}

	public class NodeEventArgs : EventArgs
	{
		private UltraTreeNode node;

		public NodeEventArgs(UltraTreeNode node)
		{
			this.node = node;
		}

		public UltraTreeNode TreeNode
		{
			get { return node; }
		}
	}

	public class CancelableNodeEventArgs : CancelEventArgs
	{
		private UltraTreeNode node;

		public CancelableNodeEventArgs(UltraTreeNode node)
		{
			this.node = node;
		}

		public UltraTreeNode TreeNode
		{
			get { return node; }
		}
	}

	/// <summary>
	/// Node appearances for the normal, expanded, selected and hot-tracked states, plus stored
	/// behaviour settings. Changed is raised when any of its appearances changes or is replaced.
	/// </summary>
	public class Override
	{
		private AppearanceBase nodeAppearance, expandedNodeAppearance, selectedNodeAppearance, hotTrackingNodeAppearance;
		private ShowExpansionIndicator showExpansionIndicator;
		private SelectType selectionType;
		private NodeStyle nodeStyle;
		private DefaultableBoolean hotTracking, labelEdit;

		internal event EventHandler Changed;

		public Override()
		{
			nodeAppearance = AppearanceBase.Watch(null, new Appearance(), Relay);
			expandedNodeAppearance = AppearanceBase.Watch(null, new Appearance(), Relay);
			selectedNodeAppearance = AppearanceBase.Watch(null, new Appearance(), Relay);
			hotTrackingNodeAppearance = AppearanceBase.Watch(null, new Appearance(), Relay);
		}

		public AppearanceBase NodeAppearance
		{
			get { return nodeAppearance; }
			set { nodeAppearance = AppearanceBase.Watch(nodeAppearance, value, Relay); Relay(this, EventArgs.Empty); }
		}

		public AppearanceBase ExpandedNodeAppearance
		{
			get { return expandedNodeAppearance; }
			set { expandedNodeAppearance = AppearanceBase.Watch(expandedNodeAppearance, value, Relay); Relay(this, EventArgs.Empty); }
		}

		public AppearanceBase SelectedNodeAppearance
		{
			get { return selectedNodeAppearance; }
			set { selectedNodeAppearance = AppearanceBase.Watch(selectedNodeAppearance, value, Relay); Relay(this, EventArgs.Empty); }
		}

		public AppearanceBase HotTrackingNodeAppearance
		{
			get { return hotTrackingNodeAppearance; }
			set { hotTrackingNodeAppearance = AppearanceBase.Watch(hotTrackingNodeAppearance, value, Relay); Relay(this, EventArgs.Empty); }
		}

		public ShowExpansionIndicator ShowExpansionIndicator
		{
			get { return showExpansionIndicator; }
			set { showExpansionIndicator = value; }
		}

		public SelectType SelectionType
		{
			get { return selectionType; }
			set { selectionType = value; }
		}

		public NodeStyle NodeStyle
		{
			get { return nodeStyle; }
			set { nodeStyle = value; }
		}

		public DefaultableBoolean HotTracking
		{
			get { return hotTracking; }
			set { hotTracking = value; }
		}

		public DefaultableBoolean LabelEdit
		{
			get { return labelEdit; }
			set { labelEdit = value; }
		}

		private void Relay(object sender, EventArgs e)
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// The child nodes of a tree or of a node, each with a key unique within the collection.
	/// </summary>
	public class TreeNodesCollection : IEnumerable
	{
		private TreeNodeCollection items;

		internal TreeNodesCollection(TreeNodeCollection items)
		{
			this.items = items;
		}

		public int Count
		{
			get { return items.Count; }
		}

		public UltraTreeNode this[int index]
		{
			get { return (UltraTreeNode)items[index]; }
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when no node has this key.
		/// </summary>
		public UltraTreeNode this[string key]
		{
			get { return this[IndexOf(key)]; }
		}

		/// <summary>
		/// Adds a node at the end. Throws ArgumentException when the key is already in this
		/// collection.
		/// </summary>
		public UltraTreeNode Add(string key, string text)
		{
			if (Exists(key))
				throw new ArgumentException("A node with the key '" + key + "' already exists.", "key");
			UltraTreeNode node = new UltraTreeNode(key, text);
			items.Add(node);
			node.ApplyAppearance();
			return node;
		}

		public void Remove(UltraTreeNode node)
		{
			items.Remove(node);
		}

		public void Clear()
		{
			items.Clear();
		}

		public bool Exists(string key)
		{
			return IndexOf(key) >= 0;
		}

		/// <summary>
		/// The position of the node with this key (compared exactly), or -1.
		/// </summary>
		public int IndexOf(string key)
		{
			for (int i = 0; i < items.Count; i++)
			{
				if (((UltraTreeNode)items[i]).Key == key)
					return i;
			}
			return -1;
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}

	/// <summary>
	/// A snapshot of the selected nodes.
	/// </summary>
	public class SelectedNodesCollection : IEnumerable
	{
		private List<UltraTreeNode> nodes = new List<UltraTreeNode>();

		internal SelectedNodesCollection(UltraTreeNode selected)
		{
			if (selected != null)
				nodes.Add(selected);
		}

		public int Count
		{
			get { return nodes.Count; }
		}

		public UltraTreeNode this[int index]
		{
			get { return nodes[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return nodes.GetEnumerator();
		}
	}
}
