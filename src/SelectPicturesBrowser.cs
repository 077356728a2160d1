/*
 * A reusable control that places an Infragistics UltraTree inside a titled panel, lets the
 * designer style the tree through its own properties, and re-raises the tree's events as events of
 * this control. Most property setters write straight through to the tree or its Override and then
 * call Refresh, so the change paints at once. The Title and PanelFolderImages setters go to the
 * inner panel instead and are write-only. Each tree event goes to a private handler that checks
 * the public event for subscribers before raising it. The tree field is public, so callers can
 * fill and read nodes directly.
 */
namespace fenvavik.utils
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinTree;


	public class SelectPicturesBrowser : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Docked to fill the control and parent of the tree; the Title and PanelFolderImages
		/// setters write to it.
		/// </summary>
		private fenvavik.CommonControls.PanelIDesk pnlMain;
		/// <summary>
		/// Created in InitializeComponent, so it exists as soon as the constructor has run; every
		/// tree property and event of this control goes through it.
		/// </summary>
		public Infragistics.Win.UltraWinTree.UltraTree tree;

		#region Constructor & Destroyers
		/// <summary>
		/// InitializeComponent must run first so the panel and tree exist before the styles and
		/// colour are applied.
		/// </summary>
		public SelectPicturesBrowser()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// DoubleBuffer together with AllPaintingInWmPaint and UserPaint makes the control
			// paint once to an off-screen buffer, which reduces flicker on resize.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			// WinForms rejects a transparent BackColor unless this style is on, so it must be set
			// before the assignment below.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Replaces the SystemColors.Control back colour set in InitializeComponent, so the
            // control shows what lies behind it.
            this.BackColor = Color.Transparent; 
		}

        #region Visual Settings
        /// <summary>
        /// Both paint overrides only call the base implementation and add no drawing of their own.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Calling the base OnPaint
            base.OnPaint(e);
        }
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }
        #endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call; the components container is
			// released then, and only when it has been assigned.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Visual Settings
		/// <summary>
		/// Write-only; the value cannot be read back through this control.
		/// </summary>
		public string PanelFolderImages
		{
			set
			{
				this.pnlMain.PathToImagesFolder = value;
			}
		}

		public string Title
		{
			set
			{
				this.pnlMain.Title = value;
			}
		}
		/// <summary>
		/// Imagenes para la carpeta
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("ImageList para las carpetas, escritorio, etc..")]
		public ImageList TreeImageList
		{
			get
			{
				return this.tree.ImageList;
			}
			set
			{
				// Like most setters here, it assigns the value and then repaints the tree with
				// Refresh.
				tree.ImageList = value;
				tree.Refresh();
			}
		}

        /// <summary>
        /// Tamaño de la imagenes
        /// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Tamaño del imageList para las carpetas, escritorio, etc..")]
        public Size TreeImageSize
        {
            get
            {
                return this.tree.LeftImagesSize;
            }
            set
            {
                tree.LeftImagesSize = value;
                tree.Refresh();
            }
        }

		/// <summary>
		/// Fuente del arbol
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Fuente de los nodos del arbol.")]
		public Font TreeFont
		{
			get
			{
				return this.tree.Font;
			}
			set
			{
				// Unlike most of the tree setters, this one does not call Refresh.
				this.tree.Font = value;
			}
		}
        
		/// <summary>
		/// Apariencia normal del Nodo
		/// </summary>
		[Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Apariencia del nodo cuando está en modo Normal. Como propiedad Image podemos usar el indice del ImageList.")]
		public Infragistics.Win.AppearanceBase NormalNodeAppearance
		{
			get
			{
				return this.tree.Override.NodeAppearance;
			}
			set
			{
				this.tree.Override.NodeAppearance = value;
				tree.Refresh();
			}
		}
		/// <summary>
		/// Apariencia de expandido del Nodo
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Apariencia del nodo cuando está en modo Expandido, cuando hemos abierto un padre para ver sus hijos. Como propiedad Image podemos usar el indice del ImageList.")]
        public Infragistics.Win.AppearanceBase ExpandedNodeAppearance
		{
			get
			{
				return this.tree.Override.ExpandedNodeAppearance;
			}
			set
			{
				this.tree.Override.ExpandedNodeAppearance = value;
				tree.Refresh();
			}
		}
		/// <summary>
		/// Apariencia de encima del Nodo
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Apariencia del nodo cuando el mouse está Encima (MouseOver). Como propiedad Image podemos usar el indice del ImageList.")]
        public Infragistics.Win.AppearanceBase HoverNodeApperance
		{
			get
			{
				// Maps to the hot-tracking appearance; InitializeComponent turns HotTracking on in
				// the Override, so this is the look of the node under the mouse.
				return this.tree.Override.HotTrackingNodeAppearance;
			}
			set
			{
				this.tree.Override.HotTrackingNodeAppearance = value;
				tree.Refresh();
			}
		}
		/// <summary>
		/// Apariencia seleccionado del Nodo
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Apariencia del nodo cuando está Seleccionado (MouseClick). Como propiedad Image podemos usar el indice del ImageList.")]
        public Infragistics.Win.AppearanceBase SelectedNodeAppearance
		{
			get
			{
				return this.tree.Override.SelectedNodeAppearance;
			}
			set
			{
				this.tree.Override.SelectedNodeAppearance = value;
				tree.Refresh();
			}
		}

		/// <summary>
		/// Color de el lazo del nodo del arbol
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Color de la linea de union de los nodos del arbol.")]
        public Color NodeConnectorColor
		{
			get
			{
				return this.tree.NodeConnectorColor;
			}
			set
			{
				this.tree.NodeConnectorColor = value;
				tree.Refresh();
			}
		}

		/// <summary>
		/// Estilo de la linea de union
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Estilo de la linea de union de los nodos del arbol.")]
        public Infragistics.Win.UltraWinTree.NodeConnectorStyle NodeConnectorStyle
		{
			get
			{
				return this.tree.NodeConnectorStyle;
			}
			set
			{
				this.tree.NodeConnectorStyle = value;
				tree.Refresh();
			}
		}

		/// <summary>
		/// Mostrar las lineas de union
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Mostrar de la linea de union de los nodos del arbol?")]
        public bool ShowLines
		{
			get
			{
				return this.tree.ShowLines;
			}
			set
			{
				this.tree.ShowLines = value;
				tree.Refresh();
			}
		}

        // Quitar expansion
        public Infragistics.Win.UltraWinTree.ShowExpansionIndicator ShowExpansionIndicator
        {
            get
            {
                return this.tree.Override.ShowExpansionIndicator;
            }
            set
            {
                this.tree.Override.ShowExpansionIndicator = value;
                tree.Refresh();
            }
        }
        
		/// <summary>
		/// Tipo de seleccion del arbol
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), Description("Tipo de selección del Árbol.")]
        public Infragistics.Win.UltraWinTree.SelectType TreeSelectionType
		{
			get
			{
				return this.tree.Override.SelectionType;
			}
			set
			{
				// InitializeComponent sets Extended, which lets more than one node be selected, so
				// Selected can return several nodes.
				this.tree.Override.SelectionType = value;
				tree.Refresh();
			}
		}

		/// <summary>
		/// Estilo de los nodos
		/// </summary>
        [Browsable(true), Bindable(true), Category("Personalización del Arbol"), DefaultValue(Infragistics.Win.UltraWinTree.NodeStyle.PlusMinusText), Description("Tipo de selección del Árbol.")]
        public Infragistics.Win.UltraWinTree.NodeStyle NodeStyle
		{
			// The DefaultValue attribute matches the PlusMinusText style that InitializeComponent
			// sets.
			get
			{
				return this.tree.Override.NodeStyle;
			}
			set
			{
				this.tree.Override.NodeStyle = value;
				tree.Refresh();
			}
		}

		/// <summary>
		/// Poner los nodos selecciondos en el arbol
		/// </summary>
        [Browsable(false), Bindable(true), Category("Personalización del Arbol"), Description("Nodos seleccionados del arbol.")]
        public Infragistics.Win.UltraWinTree.UltraTreeNode[] Selected
		{
			get
			{
				// Copies the live SelectedNodes collection into a new array in collection order;
				// with nothing selected the result is a zero-length array, not null. With three
				// nodes selected, i runs 0, 1, 2 and the array has length 3.
				UltraTreeNode[] nodes = new UltraTreeNode[this.tree.SelectedNodes.Count];
				
				int i=0;
				foreach (UltraTreeNode node in this.tree.SelectedNodes)
				{
					nodes[i] = node;
					i++;
				}
				return nodes;
			}
			set
			{
				// Each node is looked up again by its Key anywhere in the tree, so nested nodes
				// such as the getter's own result are found. A null array throws in foreach, and
				// a key missing from the tree throws too. Nodes that are already selected stay
				// selected, because this only adds to the selection.
				foreach (UltraTreeNode node in value)
					this.tree.GetNodeByKey(node.Key).Selected = true;
				// Repaints once, after all the nodes have been marked.
				tree.Refresh();
			}
		}
		#endregion


		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
			this.pnlMain = new fenvavik.CommonControls.PanelIDesk();
			this.tree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.Transparent;
			this.pnlMain.Controls.Add(this.tree);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Small";
			this.pnlMain.Size = new System.Drawing.Size(473, 732);
			this.pnlMain.TabIndex = 2;
			this.pnlMain.Title = "Carpetas";
			this.pnlMain.TitleFont = new System.Drawing.Font("Arial", 12F);
			this.pnlMain.TitleTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tree
			// 
			this.tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.BackColor2 = System.Drawing.Color.Transparent;
			appearance1.BorderColor = System.Drawing.Color.Transparent;
			this.tree.Appearance = appearance1;
			this.tree.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.tree.HideSelection = false;
			this.tree.Location = new System.Drawing.Point(3, 10);
			this.tree.Name = "tree";
			override1.HotTracking = Infragistics.Win.DefaultableBoolean.True;
			override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
			override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.PlusMinusText;
			override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.tree.Override = override1;
			this.tree.Size = new System.Drawing.Size(468, 718);
			this.tree.SupportThemes = false;
			this.tree.TabIndex = 1;
			this.tree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tree_AfterSelect);
			this.tree.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.tree_BeforeExpand);
			this.tree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.tree_AfterExpand);
			this.tree.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
			this.tree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tree_MouseUp);
			// 
			// SelectPicturesBrowser
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.pnlMain);
			this.Name = "SelectPicturesBrowser";
			this.Size = new System.Drawing.Size(473, 732);
			this.pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
      
        /// <summary>
        /// Passes on the tree's own sender and args, so subscribers get the UltraTree as sender,
        /// not this control.
        /// </summary>
        private void tree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			if (this.AfterSelectNode != null)
				this.AfterSelectNode(sender, e);
		}

		/// <summary>
		/// Signature for TreeMouseUp; node is the node under the pointer and is null when the
		/// pointer was not over a node.
		/// </summary>
		public delegate void OnTreeMouseUp(UltraTreeNode node, MouseEventArgs e);
		

		// Nodo antes de expandir NodeBeforeExpand 
		private void tree_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			// The same args object is handed on, so a subscriber that sets Cancel stops the tree
			// from expanding the node.
			if (this.BeforeNodeExpand != null)
				this.BeforeNodeExpand(sender, e);
		}

		// Nodo despues de expandirlo
		private void tree_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			// Runs after the node has expanded; the tree's sender and args are passed on
			// unchanged.
			if (this.AfterNodeExpand != null)
				this.AfterNodeExpand(sender, e);
		}

		// Doble click
		private void tree_DoubleClick(object sender, System.EventArgs e)
		{
			// Raised only when at least one node is selected, with new args built from the current
			// selection. A double click on empty space therefore still fires if an earlier
			// selection remains, and nothing fires when the selection is empty.
			if (this.AfterDoubleClick != null && this.tree.SelectedNodes.Count > 0)
                this.AfterDoubleClick(sender, new SelectEventArgs(this.tree.SelectedNodes));
		}

		#region Eventos del Arbol
		// AfterSelect
		public event Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler AfterSelectNode;

		// Nodo antes de expandirlo
		public event Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler BeforeNodeExpand;

		// Nodo despues de expandirlo
		public event Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler AfterNodeExpand;

		// Después del doble click
		public event Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler AfterDoubleClick;

		// Click
		public event OnTreeMouseUp TreeMouseUp;
		#endregion
		
        /// <summary>
        /// Raised for every mouse button, so subscribers must check e.Button themselves, for
        /// example to show a context menu on a right click.
        /// </summary>
        private void tree_MouseUp(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the tree because the handler is attached to the tree, so
            // they can be used directly for the hit test.
            UltraTreeNode node = this.tree.GetNodeFromPoint(new Point(e.X, e.Y));

            // The event is raised even when node is null, so subscribers must handle a release
            // over empty space.
            if (TreeMouseUp != null)
                this.TreeMouseUp(node, e);


        }
	}
}
