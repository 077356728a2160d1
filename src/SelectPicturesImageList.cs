/*
 * A user control that shows a set of bitmaps as thumbnails in a grid of cells, with a count label
 * and a background image that can be stretched or tiled. Setting SelectedPics, Margin, LeftMargin
 * or BottomMargin calls RecalculateAll and then repaints. OnResize also calls RecalculateAll
 * whenever both dimensions are nonzero. OnPaint places picture i at row i % rows and column i /
 * rows, and DrawBitmapStreched fits each picture into its cell, keeping its proportions and
 * centring it. The control owns its pens and brush and releases them in Dispose.
 */
namespace fenvavik.utils
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;

	using fenvavik.CommonControls;
	using System.Drawing.Imaging;
	using System.Resources;
	using Infragistics.Win.Misc;

	public partial class SelectPicturesImageList : System.Windows.Forms.UserControl 
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Gap in pixels between neighbouring cells; it is added to both the cell width and the
		/// cell height when cell positions are computed.
		/// </summary>
		private int margin;
		private Bitmap[]		selectedPics;
		/// <summary>
		/// Its X and Y are the top-left corner of cell (0,0); every cell is offset from this point.
		/// </summary>
		private Rectangle		toDraw;
		/// <summary>
		/// Outline pen used by DrawBitmap; the ForeColor setter replaces it.
		/// </summary>
		System.Drawing.Pen		pen = new Pen(Color.Red);
		private System.Windows.Forms.AnchorStyles		bordersToDraw = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right; 
		private RepeatingBackground	backStyle = RepeatingBackground.None;
		private int		leftMargin = 0;
		private int		bottomMargin = 0;
		private int		limitPixels = 30;
		/// <summary>
		/// Cells per column: OnPaint fills a column top to bottom before moving right.
		/// </summary>
		private int		rows;
		private int		heightImage;
		private int		widthImage;
		/// <summary>
		/// Most pictures OnPaint will draw; any pictures beyond this count are not painted.
		/// </summary>
		private int		max;
		/// <summary>
		/// Filled into each cell before its picture is drawn, so any letterbox area takes this
		/// colour.
		/// </summary>
		private SolidBrush backImageRectBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Transparent);
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public Infragistics.Win.Misc.UltraButton button1;
		public Infragistics.Win.Misc.UltraGroupBox gbBottomGradient;
		private Pen backImageRectPen = new System.Drawing.Pen(System.Drawing.Color.Transparent);

		public SelectPicturesImageList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		[
			Browsable(true),
			BindableAttribute(true),
			Description("Margen entre imagencitas"),
			Category("Personalización")
		]
		public int Margin
		{
			set
			{
				this.margin = value;
				// The layout is recalculated before the redraw so that painting uses the new cell
				// positions.
				this.RecalculateAll();
				// redraw everything
				base.Invalidate();
				this.Refresh();
			}
			get
			{
				return this.margin;
			}
		}

		/// <summary>
		/// Write-only property; label2 shows the number of pictures, or "0" for null.
		/// </summary>
		public Bitmap[] SelectedPics
		{
			set
			{
				this.selectedPics = value;
			    if(selectedPics != null)
				    this.label2.Text = value.Length.ToString();
                else
                    this.label2.Text = "0";
				this.RecalculateAll();
				this.Refresh();
			}
		}

		[ 
		Category("Personalización"),
		BindableAttribute(true), DefaultValue(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right),
		Browsable(true),
		Description("Define que bordes dibujar")
		]
		public System.Windows.Forms.AnchorStyles BordersToDraw
		{
			get
			{
				return this.bordersToDraw;
			}
			set
			{
				this.bordersToDraw = value;
			}

		}

		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
				
				// The border pen follows the foreground colour; the pen it replaces is released.
				this.pen.Dispose();
				// The new pen is always 1 pixel wide, whatever width the old pen had.
				this.pen = new Pen(this.ForeColor, 1.0f);
				this.Refresh();
			}
		}

		[
		BindableAttribute(true), DefaultValue(fenvavik.CommonControls.RepeatingBackground.None),
		Browsable(true),
		Description("Define como dibujar la imagen de fondo"),
		Category("Personalización")
		]
		public fenvavik.CommonControls.RepeatingBackground BackgroundImageStyle
		{
			set
			{
				this.backStyle = value;
				// Only the background changes, so there is no layout recalculation here, just an
				// invalidate.
				base.Invalidate();
			}
			get
			{
				return this.backStyle;
			}		
		}

		[
		Browsable(true),
		BindableAttribute(true),
		Description("Define el margen izquierdo, a partir del cual empezar a dibujar fotos"), DefaultValue(0),
		Category("Personalización")
		]
		public int LeftMargin
		{
			set
			{
				this.leftMargin = value;
				this.RecalculateAll();
				this.Refresh();
			}
			get
			{
				return this.leftMargin;
			}
		}


		[
		BindableAttribute(true), DefaultValue(0),
		Browsable(true),
		Category("Personalización")
		]
		public int BottomMargin
		{
			set
			{
				this.bottomMargin = value;
				this.RecalculateAll();
				this.Refresh();
			}
			get
			{
				return this.bottomMargin;
			}
		}		

		[
		BindableAttribute(true), DefaultValue(fenvavik.CommonControls.RepeatingBackground.None),
		Browsable(true),
		Description("Define el límite de píxels a partir del cual ya no se baja más"), 
		Category("Personalización")
		]
		public int LimitPixels
		{
			set
			{
				// Values of 8 or less are ignored, and the previous limit is kept.
				if(value > 8)
					this.limitPixels = value;
			}
			get
			{
				return this.limitPixels;
			}
		}

		#region methods

		public void Reset()
		{
			// Goes through the setter, so label2 shows "0" and the layout is recalculated.
			this.SelectedPics = null;
		}

		#endregion

		/// <summary>
		/// We override this to avoid flickering in the control
		/// </summary>
		/// <param name="pevent"></param>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent) 
		{ 
			// With no background image, the whole control is filled with BackColor and no tiling
			// is done.
			if(this.BackgroundImage == null)
			{
				using (SolidBrush back = new SolidBrush(this.BackColor))
					pevent.Graphics.FillRectangle(back, 0, 0, this.Width, this.Height);
				return;
			}
			Graphics g = pevent.Graphics;
			System.Drawing.Image img = BackgroundImage; 
			// Clearing first leaves BackColor wherever the tiles do not reach.
			g.Clear(BackColor); 
			switch(this.backStyle)
			{
				case RepeatingBackground.None:
					// dibujar imagen como corresponda
					g.DrawImage(this.BackgroundImage, new Rectangle(0,0,this.Width,this.Height));
					break;

				case RepeatingBackground.Horizontal:
					Rectangle tile = new Rectangle(0, 0, img.Width, this.Height); 
					// Example: Width 187 and an image 50 wide give ceil(3.74) = 4 tiles; the last
					// one is clipped at the right edge. Each tile is stretched to the full control
					// height.
					int outerHorLoops = (int)Math.Ceiling((double)Width / (double)img.Width); 
					for (int horLoop = 0; horLoop < outerHorLoops; horLoop++) 
					{ 
						g.DrawImage(img, tile); 
						tile.Offset(img.Width, 0); 
					}
					break;

				case RepeatingBackground.Vertical:
					Rectangle verticalTile = new Rectangle(0, 0, this.Width, img.Height); 
					int outerverLoops = (int)Math.Ceiling((double)Height / (double)img.Height); 
					for (int verLoop = 0; verLoop < outerverLoops; verLoop++) 
					{ 
						g.DrawImage(img, verticalTile); 
						verticalTile.Offset(0, img.Height); 
					}
					break;

				case RepeatingBackground.Both:
					Rectangle gridTile = new Rectangle(0, 0, img.Width, img.Height); 
					int outerVerLoops = (int)Math.Ceiling((double)Height / (double)img.Height); 
					int gridHorLoops = (int)Math.Ceiling((double)Width / (double)img.Width); 
					for (int verLoop = 0; verLoop < outerVerLoops; verLoop++) 
					{ 
						for (int horLoop = 0; horLoop < gridHorLoops; horLoop++) 
						{ 
							g.DrawImage(img, gridTile); 
							gridTile.Offset(img.Width, 0); 
						} 
						// After each row of tiles, the tile moves down by one image height and X
						// resets to the left edge.
						gridTile.Offset(0, img.Height); 
						gridTile.X = 0; 
					}
					break;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if(selectedPics != null && selectedPics.Length > 0)
			{
				// dibujar varias
				int row = 0, col = 0, i = 0;
				foreach(Bitmap b in selectedPics)
				{
					// pintar
					if(i > (this.max - 1))
						return;

					// Example with rows = 4: i = 5 gives row 1, column 1, which is the second cell
					// of the second column.
					row = i % this.rows;
					col = i / this.rows;
					DrawBitmapStreched(g, b, row, col);
					i ++;
				}
			}
		}

		/// <summary>
		/// Draws the central widthImage by heightImage region of the bitmap at 1:1 pixel scale and
		/// then outlines the cell. It draws nothing when the bitmap is no larger than the cell in
		/// both dimensions. Example: with a bitmap 200 wide and widthImage 100, the source region
		/// starts at x = 50.
		/// </summary>
		private void DrawBitmap(Graphics g, System.Drawing.Bitmap b, int row, int col)
		{
			try
			{
				Rectangle inbox = new Rectangle(toDraw.X + col * (this.widthImage + this.margin), 
					toDraw.Y + row * (this.heightImage + this.margin), this.widthImage, this.heightImage);

				int w = b.Width;
				int h = b.Height;
				if(w > this.widthImage || h > this.heightImage)
				{
					Rectangle mask = new Rectangle((w - this.widthImage)/2, (h - this.heightImage)/2, this.widthImage, this.heightImage);
					g.DrawImage(b, inbox, mask, GraphicsUnit.Pixel);
					g.DrawRectangle(this.pen, inbox);
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Scales the bitmap into its cell, keeping the aspect ratio. Example: with an 80 by 60
		/// cell and a 400 by 200 bitmap, w &gt; h, so newheight = 80*200/400 = 40 and the image
		/// moves down by (60-40)/2 = 10. Square and portrait bitmaps instead fit the cell height
		/// and are centred horizontally.
		/// </summary>
		private void DrawBitmapStreched(Graphics g, Bitmap b, int row, int col)
		{
			try
			{
				Rectangle inbox = new Rectangle(toDraw.X + col * (this.widthImage + this.margin), 
					toDraw.Y + row * (this.heightImage + this.margin), this.widthImage, this.heightImage);

				// The whole cell is painted before the picture, which may not cover it.
				g.FillRectangle(backImageRectBrush, inbox);

				int w = b.Width;
				int h = b.Height;

				Rectangle rDrawTo = new Rectangle(inbox.Location, inbox.Size);

				if( w > h )
				{
					// hay que estrechar hacia arriba
					int newheight = (this.widthImage*h)/w;
					rDrawTo.Y = rDrawTo.Y + (rDrawTo.Height - newheight) / 2;
					rDrawTo.Height = newheight;
				}
				else
				{
					// hay que estrechar hacia los lados
					int newwidth = (this.heightImage*w)/h ;
					rDrawTo.X = rDrawTo.X + (rDrawTo.Width - newwidth) / 2;
					rDrawTo.Width = newwidth;
				}
				g.DrawImage(b, rDrawTo);	
				// The outline covers the full cell, not the scaled picture.
				g.DrawRectangle(this.backImageRectPen, inbox);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			// Layout is skipped at zero width or height, for example while the control is
			// collapsed.
			if(this.Width != 0 && this.Height != 0)
				this.RecalculateAll();
		}

		#region Component Designer generated code
		/// <summary>
		/// Besides the designer components, this releases the two pens and the brush that the
		/// control creates itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				pen.Dispose();
				backImageRectBrush.Dispose();
				backImageRectPen.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectPicturesImageList));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.button1 = new Infragistics.Win.Misc.UltraButton();
			this.gbBottomGradient = new Infragistics.Win.Misc.UltraGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.gbBottomGradient)).BeginInit();
			this.gbBottomGradient.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(80, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(98, 22);
			this.label1.TabIndex = 2;
			this.label1.Text = "Fotos seleccionadas";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.ForestGreen;
			this.label2.Location = new System.Drawing.Point(8, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 21);
			this.label2.TabIndex = 3;
			this.label2.Text = "9999";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.BorderColor = System.Drawing.Color.Transparent;
			appearance1.ForeColor = System.Drawing.Color.Black;
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.button1.Appearance = appearance1;
			this.button1.BackColor = System.Drawing.Color.Transparent;
			this.button1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.button1.FlatMode = true;
			this.button1.Location = new System.Drawing.Point(1, 407);
			this.button1.Name = "button1";
			this.button1.ShowFocusRect = false;
			this.button1.ShowOutline = false;
			this.button1.Size = new System.Drawing.Size(184, 27);
			this.button1.SupportThemes = false;
			this.button1.TabIndex = 9;
			this.button1.Text = "Quitar todas";
			this.button1.Visible = false;
			// 
			// gbBottomGradient
			// 
			this.gbBottomGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbBottomGradient.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularRounded8;
			appearance2.BackColor = System.Drawing.Color.Gray;
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.gbBottomGradient.ContentAreaAppearance = appearance2;
			this.gbBottomGradient.Controls.Add(this.label1);
			this.gbBottomGradient.Controls.Add(this.label2);
			this.gbBottomGradient.Location = new System.Drawing.Point(-4, 373);
			this.gbBottomGradient.Name = "gbBottomGradient";
			this.gbBottomGradient.Size = new System.Drawing.Size(195, 80);
			this.gbBottomGradient.SupportThemes = false;
			this.gbBottomGradient.TabIndex = 10;
			// 
			// SelectPicturesImageList
			// 
			this.Controls.Add(this.button1);
			this.Controls.Add(this.gbBottomGradient);
			this.Name = "SelectPicturesImageList";
			this.Size = new System.Drawing.Size(187, 437);
			((System.ComponentModel.ISupportInitialize)(this.gbBottomGradient)).EndInit();
			this.gbBottomGradient.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
