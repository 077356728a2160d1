/*
 * Hosts a SelectPicturesBrowser in a plain form, adds a root with one child, and clicks node
 * centres. It checks that a left click selects the node and reports it through AfterSelectNode,
 * and that a right click reports the released node through TreeMouseUp without moving the
 * selection. It also checks that Selected can be set to an array of nested nodes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace fenvavik.utils.Tests
{
	public class BrowserTests
	{
		/// <summary>
		/// Integer halves of the node's Bounds: a node at Y 40 and 21 pixels high gives Y 40 + 10 =
		/// 50.
		/// </summary>
		static Point Centre(UltraTreeNode node)
		{
			Rectangle r = node.Bounds;
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		[Fact]
		public void BrowserTreeReportsTheSelectedNodeAndTheNodeUnderARightClick()
		{
			Form host = new Form();
			SelectPicturesBrowser browser = new SelectPicturesBrowser();
			browser.Dock = DockStyle.Fill;
			host.Controls.Add(browser);
			UltraTreeNode root = browser.tree.Nodes.Add("root", "Root");
			UltraTreeNode child = root.Nodes.Add("child", "Child");
			// The child is clicked at its own bounds below, so its parent is expanded first.
			root.Expanded = true;
			UltraTreeNode selected = null, released = null;
			MouseButtons button = MouseButtons.None;
			browser.AfterSelectNode += delegate(object sender, SelectEventArgs e) { selected = e.NewSelections[0]; };
			browser.TreeMouseUp += delegate(UltraTreeNode node, MouseEventArgs e) { released = node; button = e.Button; };
			host.Show();
			Support.Pump(300);

			Support.XDo(Support.At(child.TreeView, Centre(child)) + " click 1");
			Assert.Same(child, selected);
			Assert.Same(child, browser.Selected[0]);
			// The right click on root must report root and the Right button while selected still
			// holds child, so a right click does not change the selection.
			Support.XDo(Support.At(root.TreeView, Centre(root)) + " click 3");
			Assert.Same(root, released);
			Assert.Equal(MouseButtons.Right, button);
			Assert.Same(child, selected);
			// Selected takes nested nodes too, such as the getter's own result.
			root.Selected = true;
			browser.Selected = new[] { child };
			Assert.Same(child, browser.Selected[0]);
			host.Close();
		}
	}
}
