using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace fenvavik.utils
{
	/// <summary>
	/// A node comparer to order the tree view
	/// </summary>
	public class NodeComparer : IComparer 
	{
		public int Compare( Object x, Object y )
		{
			// Both arguments must be UltraTreeNode; any other type throws InvalidCastException
			// rather than returning an order.
			UltraTreeNode a = (UltraTreeNode) x;
			UltraTreeNode b = (UltraTreeNode) y;
			// Ordering is by display text only, delegated to NaturalSorter.
			return ns.Compare( a.Text, b.Text );
		}
        private NaturalSorter ns = new NaturalSorter();
	}
}
