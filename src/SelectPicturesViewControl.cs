/*
 * Shows a scrollable grid of picture thumbnails, each cell thumbWidth by thumbHeight pixels and
 * drawn by a replaceable IDrawer, and keeps a selection of pictures keyed by their full original
 * path. Setting Paths builds one ImageDisplayInfo per path and restarts the background loader that
 * PathCodecs or ImProc created; the loader's events are moved to the UI thread, where they repaint
 * the control or raise OnProgress and OnAllPicturesLoaded. CalculateAll derives the columns, rows
 * and scrollbar range from the control size and the drawer's cell size. The scrollbar Value times
 * scrollDelta gives the pixel scroll used by painting and hit-testing. Clicks and drag rectangles
 * change the selection according to SelectionMode, and NotifySelected then raises
 * OnSelectedChanged with the selected bitmaps.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;
using System.Diagnostics;
using fenvavik.ProfessionalAlbumModel;
using fenvavik.utils.Image;

namespace fenvavik.utils
{
	/// <summary>
	/// User control that paints the whole grid itself. The only child control is the docked
	/// vertical scrollbar.
	/// </summary>
	public class SelectPicturesViewControl : System.Windows.Forms.UserControl
	{
		//Public Events
		public event Progress OnProgress;
		public event EventHandler OnAllPicturesLoaded;
		public event SelectedChanged OnSelectedChanged;
		/// <summary>
		/// Step of the auto-scroll timer, in scrollbar units. It is also the pixels per scrollbar
		/// unit that CalculateAll uses when the content is tall.
		/// </summary>
		const int pixelsDelta = 4;
	
		//Private Variables
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The default drawer gives the first cell size. Replacing it through SelectionDrawer
		/// re-reads the sizes and recalculates the layout.
		/// </summary>
		private IDrawer drawer = new RectangularDrawer();
		private int thumbWidth = 128;
		private int thumbHeight = 160;
		private SelectPicturesSelectionMode selectionMode = SelectPicturesSelectionMode.MultipleSelectStickyMultipleFolders;
		/// <summary>
		/// Starts false and is only changed by the SelectionMode setter, so rectangle dragging
		/// stays off until that property is assigned.
		/// </summary>
		private bool allowSelectDrag = false;
		private bool selecting = false;
		/// <summary>
		/// Set by OnResize. The next mouse-up only clears it and makes no selection.
		/// </summary>
		private bool sizing = false;
		private bool imOver = false;
		/// <summary>
		/// True when the pointer entered with the left button held. It stops hover cursor updates
		/// until the next mouse-up.
		/// </summary>
		private bool imDraging = false;
		private bool allowDragDrop = false;
		private DrawPictureOptions pictureOptions = new DrawPictureOptions();

		/// <summary>
		/// Source paths as given. files holds one entry per path in the same order, and its Id is
		/// the index.
		/// </summary>
		private string[] paths = null;
		private ImageDisplayInfo[] files;
		/// <summary>
		/// Equals files.Length after Paths is set, and drops to 0 when Paths is set to null.
		/// </summary>
		private int numPics;

		/// <summary>
		/// Thumbnail width handed to the loader; it comes from drawer.RealImageWidth, not from the
		/// cell width.
		/// </summary>
		private int realThumbWidth;
		/// <summary>
		/// Grid width without the scrollbar, which decides how many columns fit.
		/// </summary>
		private int realWidth;
		private int realHeight;
		private int picsPerRow;
		private int rows;
		/// <summary>
		/// Horizontal grid lines drawn per paint: the visible rows plus one for a row cut by
		/// scrolling.
		/// </summary>
		private int gridRows;
		/// <summary>
		/// Pixels per scrollbar unit. It is 0 when everything fits, and then all scroll offsets are
		/// 0.
		/// </summary>
		private double scrollDelta = 0;
		private System.Drawing.Point startPoint;
		private System.Windows.Forms.Cursor myHandCursor;
		/// <summary>
		/// Pixel scroll offset cached on each scrollbar change. Mouse-down, mouse-move and the
		/// selection outline use it to convert between view and content coordinates.
		/// </summary>
		private int offSet;
		/// <summary>
		/// Auto-scroll timer while a drag rectangle is outside the control vertically. It is null
		/// when idle.
		/// </summary>
		private System.Threading.Timer timer;
		
		/// <summary>
		/// Drag rectangle in content coordinates, normalised so that Width and Height are never
		/// negative.
		/// </summary>
		Rectangle selectRect = new Rectangle();
		
		private string pathCodecs;
		private ImageProcessing improc;

		/// <summary>
		/// Vertical gradient from BackColor to BackColor2 over the whole control. OnPaint needs it,
		/// and it is rebuilt on resize and on either colour change.
		/// </summary>
		private System.Drawing.Drawing2D.LinearGradientBrush backBrush;
		private System.Drawing.Color backColor2 = System.Drawing.Color.Gray;

		//Atributs de l'scrollBar
		private UltraScrollBar vScrollBar1;
		private System.Drawing.Pen normalPictureLinePen;
		private System.Drawing.Color normalPictureLine = System.Drawing.Color.Black;

	

		//Camps per escriure el detall de la imatge
		private System.Drawing.Color noPictureTextColor = System.Drawing.Color.White;
		private System.Drawing.Font noPictureTextFont = new Font("Arial",8);
		private System.Drawing.Brush noPictureTextBrush;
		private StringFormat format = StringFormat.GenericDefault;

		//Camps per escriura la informacio de la imatge
		private System.Drawing.Font infoTextFont = new Font("Tahoma",7);
		private System.Drawing.Color infoTextColor = System.Drawing.Color.Black;
		private System.Drawing.Brush infoTextBrush = new SolidBrush(Color.Black);
		private StringFormat formatInfo = StringFormat.GenericDefault;

		//seleccio
		private System.Drawing.Color backSelectionColor = Color.BlueViolet;
		private System.Drawing.Color lineSelectionColor = Color.Black;
		private System.Drawing.Pen lineSelectionPen = new Pen(Color.Black,2);
		private System.Drawing.Brush lineSelectionBrush = new SolidBrush(Color.FromArgb(50,Color.BlueViolet));

		//Missatges
		private string localeCargando = "Cargando...";

		//info loader
		SelectPicturesViewControlFileInfoLoader infoLoader;
		/// <summary>
		/// Keys are ImageDisplayInfo.OriginalName (the full path), values are bitmaps. Because keys
		/// are full paths, entries for earlier folders can stay after Paths changes.
		/// </summary>
		Hashtable selectedPics = new Hashtable();

		//lastSelectedPic
		private  int lastSelectedIndex = 0;

		///////////////////////////////////////////////
		//
		//                   Constructor
		//
		///////////////////////////////////////////////
		public SelectPicturesViewControl()
		{
			//Incialitzem els elements visuals
			InitializeComponent();

			// Double buffering and user painting let OnPaint redraw the full grid without flicker.
			// ResizeRedraw repaints on every size change.
			this.SetStyle(ControlStyles.ResizeRedraw,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			Assembly myAssembly = Assembly.GetExecutingAssembly();

			// The hand cursor shown over a picture comes from an embedded resource of this
			// assembly.
			myHandCursor = new Cursor(myAssembly.GetManifestResourceStream("fenvavik.utils.Pics.cursorHand.cur"));

			this.selectedPics = new Hashtable();

			//Definim propietats per defecte
			this.numPics = 0;

			// Going through the setters also creates the grid-line pen and the no-picture text
			// brush, which are not set in their field declarations.
			this.AppNormalPictureLineColor = Color.HotPink;
			this.AppNoPictureTextColor = Color.Black;
			// The drawers write the picture names in the options' font.
			this.pictureOptions.InfoTextFont = this.infoTextFont;

			//Inicialitzem els camps de txt y el seu format
			this.format.Alignment = StringAlignment.Center;
			this.format.LineAlignment = StringAlignment.Center;
			this.format.Trimming = StringTrimming.EllipsisCharacter;

			this.formatInfo.Alignment = StringAlignment.Center;
			this.formatInfo.LineAlignment = StringAlignment.Center;
			this.formatInfo.Trimming = StringTrimming.EllipsisCharacter;
			this.formatInfo.FormatFlags = this.formatInfo.FormatFlags | StringFormatFlags.NoWrap;
			
			// The cell size comes from the drawer, and the handler keeps these fields in step when
			// the drawer's width changes.
			this.thumbWidth  = drawer.Thumbwidth;
			this.thumbHeight = drawer.Thumbheight ;
			this.realThumbWidth = drawer.RealImageWidth;
			this.drawer.OnChangeThumbWidth +=new EventHandler(drawer_OnChangeThumbWidth);

			//Calculem atributs crucials per al control
			this.CalculateAll();
		}
		///////////////////////////////////////////////
		//
		//                   Disposse
		//
		///////////////////////////////////////////////
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Stops the background loader if one exists. Setting PathCodecs or ImProc calls it before
		/// replacing the loader.
		/// </summary>
		public void StopLoadThread()
		{
			if (infoLoader != null)
			{
				infoLoader.Stop();
			}
		}
		/// <summary>
		/// With true, adds each loaded picture (Bitmap not null) that is not already selected,
		/// storing its own Bitmap rather than a copy. With false, removes every picture in files.
		/// Returns how many entries were handled, and pictures not yet loaded are skipped.
		/// </summary>
		private int SelectAllPictures(bool selectUnSelect)
		{
			int r = 0;

			if (files!=null) 
			{
				
	
				foreach (ImageDisplayInfo info in files)
				{
					if(selectUnSelect)
					{
						if(info.Bitmap!=null && !selectedPics.ContainsKey(info.OriginalName))
						{
							try
							{
                                // A failing Add leaves the picture unselected and is swallowed, so
                                // the loop goes on.
                                selectedPics.Add(info.OriginalName, info.Bitmap );
								info.Selected = selectUnSelect;
								r++;
							}
							catch
							{
							
							}
							
						}
					}
					else
					{
						// Removes only pictures of the current files, so entries from other
						// folders in selectedPics remain.
						RemoveSelected(info);
						r++;
					}
				}
				
			} 

			return r;
		}

		/// <summary>
		/// Selects every loaded picture of the current folder. With refresh false, the caller must
		/// repaint and notify.
		/// </summary>
		public void SelectAll(bool refresh)
		{
			// SelectAllPictures returns a count, not an index, so the Shift anchor goes back to
			// the first picture as in UnSelectAll.
			SelectAllPictures(true);
			this.lastSelectedIndex = 0;
			if (refresh)
			{
				this.Refresh();
				this.NotifySelected();
			}
		}
		/// <summary>
		/// Unselects only the current folder's pictures. ClearAllSelected also drops selections
		/// kept from other folders.
		/// </summary>
		public void UnSelectAll(bool refresh)
		{
			SelectAllPictures(false);
			lastSelectedIndex = 0;
			if (refresh)
			{
				this.Refresh();
				this.NotifySelected();
			}
		}
		/// <summary>
		/// Empties the whole selection table, including entries from earlier folders, and clears
		/// every current picture's flag.
		/// </summary>
		public void ClearAllSelected(bool refresh)
		{
			if (this.selectedPics!=null)
			{
				selectedPics.Clear();
			}	
			if (files!=null) 
			{
				foreach (ImageDisplayInfo info in files)
				{
					info.Selected=false;
				}
			}	
			if (refresh)
			{
				this.Refresh();
				this.NotifySelected();
			}
		}
		//Si canvien a un altre directori, haurem de borrar el cache
		public void ClearCache()
		{
			if (infoLoader!=null)
			{
				infoLoader.ClearAll();
			}
		}


		///////////////////////////////////////////////
		//
		//                   Inicialitzador
		//
		///////////////////////////////////////////////
		private void InitializeComponent()
		{
			this.vScrollBar1 = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
			this.SuspendLayout();
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.AutoSize = true;
			this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar1.Location = new System.Drawing.Point(321, 0);
			this.vScrollBar1.NonAutoSize = new System.Drawing.Size(368, 17);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.ScrollBarInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ScrollBarTabFlatXP;
			this.vScrollBar1.ScrollBarInfo.Enabled = true;
			this.vScrollBar1.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
			Infragistics.Win.Appearance buttonRegularAppearance = new Infragistics.Win.Appearance();
			{
				buttonRegularAppearance.BackColor = Color.FromArgb(77,95,105);

			}
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook look=new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			look.Appearance=buttonRegularAppearance;
			this.vScrollBar1.ScrollBarInfo.ScrollBarLook= look;
			this.vScrollBar1.ScrollBarInfo.SetFocusOnClick = true;
			this.vScrollBar1.Size = new System.Drawing.Size(15, 368);
			this.vScrollBar1.SupportThemes = false;
			this.vScrollBar1.TabIndex = 0;
			this.vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);
			// 
			// SelectPicturesViewControl
			// 
			this.Controls.Add(this.vScrollBar1);
			this.Name = "SelectPicturesViewControl";
			this.Size = new System.Drawing.Size(336, 368);
			this.MouseEnter += new EventHandler(SelectPicturesViewControl_MouseEnter);
			this.ResumeLayout(false);
		}
		///////////////////////////////////////////////
		//
		//                   Events
		//
		///////////////////////////////////////////////
		protected override void OnResize(EventArgs e)
		{

			base.OnResize (e);
			
			
			// A zero width or height, as when minimised, skips the layout and the gradient brush,
			// which cannot be built over an empty rectangle.
			if( (base.Width != 0) && (base.Height!=0) )
			{
				// The mouse-up after a resize is then ignored for selection.
				sizing = true;
				this.CalculateAll();
				if (this.backBrush != null)
					this.backBrush.Dispose();
				this.backBrush = new LinearGradientBrush(new Rectangle(0,0,base.Width,base.Height), base.BackColor,this.backColor2, 
					LinearGradientMode.Vertical); 
			}	
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g=e.Graphics;
			
			g.CompositingQuality =CompositingQuality.HighQuality;
			g.SmoothingMode=SmoothingMode.AntiAlias;
			// Paints the background first, then the grid lines, the thumbnails and finally the
			// drag rectangle on top. backBrush must already exist from OnResize or a colour
			// setter.
			g.FillRectangle(backBrush,0,0,base.Width,base.Height);


			if( files != null )
			{
				DrawRejilla(g);
		
				DrawPics(g);
		
			}	

			

			if (this.selecting)
			{
				DrawSelectRegion(g);
			}
			
		
		}
		
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel (e);
			
			// One standard wheel notch (Delta 120) moves 12 scrollbar units. A positive Delta
			// scrolls up.
			int scroll = e.Delta / 10 ;
			if(this.vScrollBar1.Enabled)
			{
				int newLocation=vScrollBar1.Value-scroll;
				// A step that would pass Minimum or Maximum is dropped, not clamped, so the last
				// bit near an end is not reached by the wheel.
				if (newLocation>=vScrollBar1.Minimum && newLocation<=vScrollBar1.Maximum)
				{
					vScrollBar1.Value =newLocation;
					this.Refresh();
				}
			}
			
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// A left press starts a drag rectangle, anchored in content coordinates so that it
			// stays put while the grid scrolls.
			if (e.Button == MouseButtons.Left && this.allowSelectDrag && this.files != null)
			{
				this.startPoint = new Point(e.X, e.Y + this.offSet);
				this.selectRect = new Rectangle(this.startPoint, Size.Empty);
				this.selecting = true;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			if (this.selecting && e.Button == MouseButtons.Left)
			{
				Point current = new Point(e.X, e.Y + this.offSet);
				// Example: start (100,300) and pointer at (40,250) give the rectangle (40,250)
				// with size 60×50.
				this.selectRect = new Rectangle(Math.Min(startPoint.X, current.X), Math.Min(startPoint.Y, current.Y),
					Math.Abs(current.X - startPoint.X), Math.Abs(current.Y - startPoint.Y));

				// Past the top or bottom edge the grid scrolls on a timer until the pointer comes
				// back or the button is released; the timer hands each step to the UI thread.
				if ((e.Y < 0 || e.Y > base.Height) && vScrollBar1.Enabled)
				{
					if (timer == null)
					{
						// The timer runs on a thread-pool thread, so each tick is posted to the UI
						// thread. It starts at once and repeats every 100 ms, and its direction is
						// fixed when it is created.
						timer = new System.Threading.Timer(delegate(object amount)
						{
							this.BeginInvoke(new WaitCallback(this.ScrollBy), amount);
						}, (e.Y < 0) ? -pixelsDelta : pixelsDelta, 0, 100);
					}
				}
				else if (timer != null)
				{
					timer.Dispose();
					timer = null;
				}
				this.Refresh();
			}
			else if (!this.imDraging)
			{
				// Hover hit-test: the hand cursor appears only over the drawn image area, not over
				// the whole cell.
				this.imOver = this.isOverImage(e.X, e.Y);
				this.Cursor = this.imOver ? this.myHandCursor : System.Windows.Forms.Cursors.Arrow;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Any mouse-up ends the entered-while-dragging state and the auto-scroll.
			this.imDraging = false;
			this.Focus();
			
			if (timer!=null)
			{
				timer.Dispose();
				timer=null;
			}

			if (this.selectionMode == SelectPicturesSelectionMode.NoSelection)
			{
				return;
			}
			if (!this.sizing)
			{
				// Only a single left click acts. Other buttons and multi-click releases change no
				// selection.
				if (e.Button == MouseButtons.Left && e.Clicks == 1)
				{
					// A drag smaller than 50 pixels in both directions counts as a click at the
					// release point.
					if (!this.selecting || IsBelowDragThreshold(selectRect))
					{	
						if (files!=null) 
						{
							this.DoSelection(e.X,e.Y);
							this.selecting=false;
							this.Refresh();
							this.NotifySelected();
						} 
						else 
						{
							this.selecting=false;
						}
					}
					else
					{
						this.selecting=false;
						// Rectangle selection always uses multipleFolders true, so in plain mode
						// it clears only the current folder's selections before selecting.
						this.SelectRange(selectRect,true);
						this.Refresh();
						this.NotifySelected();
					}
				}
			}
			else
			{
				this.sizing = false;
			}
		}
		/// <summary>
		/// Returns the picture under a view point, or null for empty cells, the strip right of the
		/// last column and pictures without a Bitmap. A null result also ends any drag in progress.
		/// </summary>
		protected ImageDisplayInfo GetIdiImOver(int MouseX,int MouseY)
		{
			int row = 0;
			int col = 0;
			int index = this.GetPicture(MouseX,MouseY,ref row, ref col) ;
			if (col>=picsPerRow || index >= numPics)
			{
				this.selecting = false;
				return null;
			}
			ImageDisplayInfo info = files[index];
			if (info.Bitmap==null)
			{
				this.selecting=false;
				return null;
			}
			return info;
		}
		protected void DoSelection(int MouseX,int MouseY)
		{
			int row=0;
			int col=0;
			int i = this.GetPicture(MouseX, MouseY, ref row, ref col);
			// col can reach picsPerRow in the leftover strip right of the last column. That would
			// otherwise map to the first cell of the next row.
			if (col>=picsPerRow || i >= this.numPics)
			{
				this.selecting=false;
				return;
			}
	
			ImageDisplayInfo info = files[i];
			if (info.Bitmap==null)
			{
				this.selecting=false;
				return;
			}
			// Ctrl toggles one picture, Shift toggles the range from the anchor, and a plain click
			// makes the picture the only selection. In one-folder modes that clears the whole
			// table, and in multiple-folder modes only the current folder.
			switch (this.selectionMode)
			{
					case SelectPicturesSelectionMode.SingleSelectOneFolder:
					this.SelectSingle(false,true,info);
					this.lastSelectedIndex = i;
					break;
					case SelectPicturesSelectionMode.MultipleSelectOneFolder:
					if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
					{
						this.SelectSticky(info,false);
					}
					else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
					{
						// includeFirstPic false keeps the anchor itself from being toggled again.
						// The anchor then moves to each picture that SelectSticky adds.
						SelectRange(lastSelectedIndex,i,false,false,true,false);
					}
					else
					{
						this.SelectSingle(false,true,info);
						this.lastSelectedIndex = i;
					}
					break;
					case SelectPicturesSelectionMode.MultipleSelectMultipleFolders:
					if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
					{
						this.SelectSticky(info,false);
					}
					else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
					{
						SelectRange(lastSelectedIndex,i,true,false,true,false);
					}
					else
					{
						this.SelectSingle(true,true,info);
						this.lastSelectedIndex = i;
					}
					break;
					case SelectPicturesSelectionMode.MultipleSelectStickyOneFolder:
					// Sticky modes toggle the clicked picture with no modifiers.
					this.SelectSticky(info,false);
					break;
					case SelectPicturesSelectionMode.MultipleSelectStickyMultipleFolders:
					this.SelectSticky(info,false);
					break;				
			}
		}
		/// <summary>
		/// Runs on the UI thread through BeginInvoke from the timer. At either end of the range it
		/// clamps the value and stops the timer.
		/// </summary>
		private void ScrollBy(object amount)
		{
			
			int scroll=( int ) amount;
	
			int newLocation=vScrollBar1.Value + scroll;
			if ( newLocation > vScrollBar1.Maximum)
			{
				vScrollBar1.Value = vScrollBar1.Maximum;
				if (timer!=null)
				{
					timer.Dispose();
					timer=null;
				}
			}
			else if (newLocation < vScrollBar1.Minimum)
			{
				vScrollBar1.Value = vScrollBar1.Minimum ;
				if (timer!=null)
				{
					timer.Dispose();
					timer=null;
				}
			}
			else
			{
				vScrollBar1.Value =	newLocation;
			}
			this.Refresh();
			
		}
		private void NotifySelected()
		{
			if (this.OnSelectedChanged!=null)
			{
				// Copies the selected bitmaps into an array in Hashtable enumeration order, which
				// is not grid order. Nothing is built when there is no subscriber.
				Bitmap [] toSend=new Bitmap[selectedPics.Count];
				int i=0;
				foreach(Bitmap bitmap in selectedPics.Values)
				{
					toSend[i]=bitmap;
					i++;
				}

				OnSelectedChanged(toSend);
			}		
		}

		///////////////////////////////////////////////
		//
		//                   Getters i Setters
		//
		///////////////////////////////////////////////
		public IDrawer SelectionDrawer
		{
			get
			{
				return drawer;
			}

			set
			{
				// A null drawer is ignored. The old drawer is unhooked so that its later width
				// changes no longer reach this control.
				if (value != null)
				{
					if (this.drawer != null)
					{
						this.drawer.OnChangeThumbWidth -= this.drawer_OnChangeThumbWidth;
					}
					this.drawer = value;
					this.drawer.OnChangeThumbWidth +=new EventHandler(drawer_OnChangeThumbWidth);
					this.thumbWidth = drawer.Thumbwidth ;
					this.thumbHeight = drawer.Thumbheight ;
					this.realThumbWidth = drawer.RealImageWidth ;
					// No repaint happens here; the new layout shows at the next paint.
					if (infoLoader != null)
					{
						this.infoLoader.ThumbWidth = this.realThumbWidth ;
					}
					this.CalculateAll();
				}
			}
		}
		public string[] Paths
		{
			get
			{
				return paths;
			}
			set
			{
				this.lastSelectedIndex = 0;
				if (value != null) 
				{
					// One-folder modes drop the previous folder's selections before the paths are
					// replaced. Multiple-folder modes keep them because keys are full paths.
					if (this.selectionMode == SelectPicturesSelectionMode.SingleSelectOneFolder || 
						this.selectionMode == SelectPicturesSelectionMode.MultipleSelectOneFolder || 
						this.selectionMode == SelectPicturesSelectionMode.MultipleSelectStickyOneFolder)
					{
						if (this.paths!=null)
						{
							this.UnSelectAll(false);
						}
					}
					paths = value;
					
					base.SuspendLayout();
					// Each entry starts without a Bitmap. Such pictures are skipped by every
					// selection path until they have one.
					this.files = new ImageDisplayInfo[value.Length];
					this.numPics = value.Length;
					for(int i=0;i<numPics;i++)
					{
						this.files[i]=new ImageDisplayInfo();
						files[i].OriginalName=value[i];
						files[i].Name= Path.GetFileName(value[i]);
						files[i].Id=i;
						files[i].OriginalFilePath = value[i];
						
					}
					base.ResumeLayout();
					// The loader only exists after PathCodecs or ImProc is set, so one of them
					// must be set before Paths for this restart to happen.
					if (infoLoader!=null) 
					{
						infoLoader.Stop();
						infoLoader.Infos=this.files;
						infoLoader.Start();
					}
				} 
				else 
				{
					this.numPics = 0;
				}

				CalculateAll();
				this.Refresh();
				
			}
		}
		public int ThumbWidth
		{
			get
			{
				return thumbWidth;
			}
			
			set
			{
				// Only the drawer is changed here. The field follows when the drawer raises
				// OnChangeThumbWidth.
				this.drawer.Thumbwidth=value;
			}
		}

		public SelectPicturesSelectionMode SelectionMode
		{
			get
			{
				return selectionMode;
			}
			set
			{
				this.selectionMode = value;
				// Rectangle drag is allowed in every mode except SingleSelectOneFolder and
				// NoSelection.
				if (this.selectionMode != SelectPicturesSelectionMode.SingleSelectOneFolder)
				{
					this.allowSelectDrag=true;
				}
				else
				{
					this.allowSelectDrag=false;
				}
				if (this.selectionMode == SelectPicturesSelectionMode.NoSelection)
				{
					this.allowSelectDrag=false;
				}
			}
		}
		public bool AllowDragDrop
		{
			get
			{
				return allowDragDrop;
			}
			set
			{
				allowDragDrop=value;
			}
		}
		public string PathCodecs
		{
			get
			{
				return pathCodecs;
			}
			set
			{
				// A null value keeps the current loader running.
				pathCodecs=value;
				if (pathCodecs!=null)
				{
					// Each set creates a new loader; the old one is stopped first, so only one
					// loader's thread raises this control's handlers.
					StopLoadThread();
					infoLoader=new SelectPicturesViewControlFileInfoLoader(this.pathCodecs);
					infoLoader.ThumbWidth=this.realThumbWidth;
					infoLoader.SomePicturesLoaded += new EventHandler(this.infoLoader_SomePicturesLoaded);
					infoLoader.OnProgress +=new Progress(infoLoader_OnProgress);
					infoLoader.AllPicturesLoaded +=new EventHandler(infoLoader_AllPicturesLoaded);			
				}
			}
		}
		public ImageProcessing ImProc
		{
			get
			{
				return improc;
			}
			set
			{
				// Same as PathCodecs, but the new loader is built from an ImageProcessing
				// instance.
				improc=value;
				if (improc!=null)
				{
					StopLoadThread();
					infoLoader=new SelectPicturesViewControlFileInfoLoader(this.improc);
					infoLoader.ThumbWidth=this.realThumbWidth;
					infoLoader.SomePicturesLoaded += new EventHandler(this.infoLoader_SomePicturesLoaded);
					infoLoader.OnProgress +=new Progress(infoLoader_OnProgress);
					infoLoader.AllPicturesLoaded +=new EventHandler(infoLoader_AllPicturesLoaded);			
				}
			}

		}
		public bool ShowExtendedText
		{
			get
			{
				return this.pictureOptions.ShowExtendedText;
			}
			set
			{
				this.pictureOptions.ShowExtendedText = value;
			}
		}
		public override Color BackColor
		{
			get
			{
				return base.BackColor	;
			}
			set
			{
				base.BackColor =value;
				// Rebuilt with the current size so that the gradient still spans the whole
				// control.
				this.backBrush = new LinearGradientBrush(new Rectangle(0,0,base.Width,base.Height), base.BackColor,this.backColor2, 
					LinearGradientMode.Vertical); 
			}
		}
		public Color BackColor2
		{
			get
			{
				return backColor2;
			}
			set
			{
				backColor2 = value;
				this.backBrush = new LinearGradientBrush(new Rectangle(0,0,base.Width,base.Height), base.BackColor,this.backColor2, 
					LinearGradientMode.Vertical); 
			}
		}

		public Color AppNormalPictureLineColor
		{
			get
			{
				return this.pictureOptions.NormalPictureLineColor;
			}
			set
			{
				this.normalPictureLine = value;
				// The pen draws the grid lines in DrawRejilla. The same colour reaches the drawer
				// through pictureOptions.
				this.normalPictureLinePen = new Pen(this.normalPictureLine,1);
				this.pictureOptions.NormalPictureLineColor = value;
			}
		}
		public Color AppSelectedLineColor
		{
			get
			{
				return this.pictureOptions.SelectedLineColor;
			}
			set
			{
				

				this.pictureOptions.SelectedLineColor = value;
				
				
			}
		}
		public Color AppSelectedBackColor1
		{
			get
			{
				return this.pictureOptions.SelectionColor;
			}
			set
			{
				this.pictureOptions.SelectionColor = value;
			}
		}
		public Color AppSelectedBackColor2
		{
			get
			{
				return this.pictureOptions.SelectionColor2;
			}
			set
			{
				this.pictureOptions.SelectionColor2 = value;
			}
		}
		public Color AppScrollbarBackColor
		{
			get
			{
				return this.vScrollBar1.Appearance.BackColor;
			}
			set
			{
				this.vScrollBar1.Appearance.BackColor = value;
			}
		}

		public Color AppSelectedBackTextColor
		{
			get
			{
				return this.pictureOptions.SelectedBackTextColor;
			}
			set
			{
				this.pictureOptions.SelectedBackTextColor = value;
			}
		}
		public Color AppNoPictureTextColor
		{
			get
			{
				return this.noPictureTextColor;
			}
			set
			{
				this.noPictureTextColor = value;
				this.noPictureTextBrush = new SolidBrush(value);
				
			}
		}
		public Color AppInfoTextColor
		{
			get
			{
				return this.infoTextColor;
			}
			set
			{
				this.infoTextColor = value;
				this.infoTextBrush = new SolidBrush(value);
				// The drawers write the picture names with the options' colour.
				this.pictureOptions.InfoTextColor = value;
			}
		}
		public Color AppBackSelectionColor
		{
			get
			{
				return backSelectionColor;
			}
			set
			{
				backSelectionColor = value;
				// Alpha 50 of 255 makes the selection fill translucent over the thumbnails.
				lineSelectionBrush = new SolidBrush(Color.FromArgb(50, backSelectionColor));
			}


		}

		public Color AppLineSelectionColor
		{
			get
			{
				return lineSelectionColor;
			}
			set
			{


				lineSelectionColor = value;

				// Rectangle outline is two pixels wide.
				lineSelectionPen = new Pen(lineSelectionColor, 2);
			}
		}
		
		public string LocaleCargando
		{
			set
			{
				localeCargando=value;
			}
			get
			{
				return localeCargando;
			}
		}

		/// <summary>
		/// Returns the live table. Changing it does not update the ImageDisplayInfo.Selected flags.
		/// </summary>
		public Hashtable SelectedPics
		{
			get
			{
				return selectedPics;
			}
		}

		
		///////////////////////////////////////////////
		//
		//                   Metodes
		//
		///////////////////////////////////////////////
		private void AddSelected(ImageDisplayInfo info)
		{
			try
			{
                // Stores a copy of the bitmap. A duplicate key or a null Bitmap throws here, is
                // swallowed, and leaves Selected unchanged.
                selectedPics.Add( info.OriginalName, new Bitmap(info.Bitmap) );
                
				info.Selected=true;
			}
			catch (System.Exception)
			{
			}
		}
		
		private void RemoveSelected(ImageDisplayInfo info)
		{

			string name = info.OriginalName;
			// The flag is cleared even when the name was not in the table.
			info.Selected=false;
			if (selectedPics.ContainsKey(name))
			{
				selectedPics.Remove(name);
			}
				
		}
	
		/// <summary>
		/// Toggles one picture. With superSticky it only adds, so an already selected picture stays
		/// selected.
		/// </summary>
		private void SelectSticky(ImageDisplayInfo info, bool superSticky)
		{
			if (this.selectedPics.ContainsKey(info.OriginalName))
			{
				if (!superSticky) 
				{
					RemoveSelected(info);
					// The anchor returns to 0 only when the table is empty, counting selections
					// from other folders too.
					if (this.selectedPics.Count == 0)
					{
						this.lastSelectedIndex = 0;
					}
				}
			}
			else
			{
				AddSelected(info);
				this.lastSelectedIndex = info.Id;
			}
		}
		/// <summary>
		/// multipleFolders picks UnSelectAll (current folder only) or ClearAllSelected (everything)
		/// for clearing before the add.
		/// </summary>
		private void SelectSingle(bool multipleFolders,bool clearBefore,ImageDisplayInfo info)
		{
			if (clearBefore) 
			{			
				if (multipleFolders) 
				{
					this.UnSelectAll(false);
				} 
				else 
				{
					this.ClearAllSelected(false);
				}
			}
			this.AddSelected(info);
		}
		private void SelectRange(int firstPic, int lastPic, bool multipleFolders,bool includeFirstPic, bool clearBefore, bool superSticky)
		{
			int begin = 0;
			int end = 0;
			ImageDisplayInfo info = null;
			// Only this case honours clearBefore. Other ranges go through SelectSticky, so cells
			// are toggled unless superSticky is set.
			if (lastPic == firstPic)
			{
				if (lastPic < this.numPics)
				{
					info = files[lastPic];
					if (info.Bitmap!=null) 
					{	
						this.SelectSingle(multipleFolders,clearBefore,info);
					}
				}
				return;
			}
			// Example: first 3 and last 7 without includeFirstPic give 4..7. First 7 and last 3
			// give 3..6. Either way the first picture is left out.
			if (lastPic > firstPic)
			{
				begin = firstPic;
				if (!includeFirstPic) 
				{
					begin++;
				}
				end = lastPic;
			}
			else
			{
				begin = lastPic;
				end = firstPic;
				if (!includeFirstPic) 
				{
					end--;
				}
			}
			for (int i = begin; i <= end; i++)
			{
				// Indices past the last picture are skipped, which covers ranges that run into the
				// last, partly filled row.
				if (i < this.numPics)
				{
					info = files[i];
					if (info.Bitmap!=null)
					{
						// superSticky makes it add-only.
						this.SelectSticky(info,superSticky);
					}
				}
			}
		}
		private void SelectRange(Rectangle rect,bool multipleFolders)
		{
			int firstRow=0;
			int lastRow=0;
			int firstCol=0;
			int lastCol=0;
			bool superSticky=false;
			if (this.selectionMode == SelectPicturesSelectionMode.MultipleSelectMultipleFolders ||
				this.selectionMode ==  SelectPicturesSelectionMode.MultipleSelectOneFolder) 
			{
				// In the two multiple modes, Ctrl adds the rectangle without clearing, Shift
				// toggles its cells without clearing, and no modifier clears first so that the
				// toggles select. Other modes always add only.
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
				{
					superSticky = true;
				}
				else if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
				{	if (multipleFolders) 
					{
						this.UnSelectAll(false);
					} 
					else 
					{
						this.ClearAllSelected(false);
					}
				}
			}
			else
			{
				superSticky=true;
			}
			// Both corners go through GetPictureWithoutOffset, so selectRect is in content
			// coordinates.
			this.GetPictureWithoutOffset(rect.X,rect.Y,ref firstRow,ref firstCol);
			this.GetPictureWithoutOffset(rect.X+rect.Width,rect.Y+rect.Height,ref lastRow,ref lastCol);
			// A drag past the left or top edge yields negative coordinates, so the first cell is
			// clamped to 0.
			if (firstCol<0) firstCol=0;
			if (firstRow<0) firstRow=0;

			if (firstCol>=picsPerRow) return;
			// The last row is not clamped. Rows past the end only produce indices that the inner
			// SelectRange skips.
			if (lastCol>=picsPerRow) lastCol=picsPerRow-1;

			int ini=0;
			int end=0;
			int delta = lastCol - firstCol;
			for (int row=firstRow;row<=lastRow;row++)
			{
				// Example: 3 per row, corners at col 0 row 0 and col 1 row 2 give delta 1 and the
				// ranges 0..1, 3..4 and 6..7.
				ini = firstCol + (row * picsPerRow);
				end = ini + delta;
				SelectRange(ini,end,multipleFolders,true, false, superSticky);
			}
		}
			
		
		///////////////////////////////////////////////
		//
		//                   Utilitats de Pintat
		//
		///////////////////////////////////////////////
		private int GetPicture(int xMousePixels, int yMousePixels,ref int row, ref int col) 
		{
			// Splits the scroll into whole rows and a pixel remainder. Example: Value 50,
			// scrollDelta 4 and thumbHeight 160 give 200 px, so 40 px and 1 row. A pointer at y
			// 130 gives (130+40)/160+1 = row 2.
			int offSetPixels			= (int) (vScrollBar1.Value * scrollDelta) % thumbHeight;
			row			=  (yMousePixels + offSetPixels) / thumbHeight ;		// row element
			col				= xMousePixels / thumbWidth  ;						// col element
			int gridRow =	 (int)(vScrollBar1.Value * scrollDelta) / thumbHeight;

			row = row + gridRow;
			// Row-major index. Callers must reject col >= picsPerRow and indices >= numPics.
			return col + row * picsPerRow ;
		}
		private int GetPictureWithoutOffset(int xMousePixels, int yMousePixels,ref int row, ref int col) 
		{
			// For points already in content coordinates, such as selectRect, so no scroll is
			// added.
			row			= yMousePixels / thumbHeight ;		// row element
			col				= xMousePixels / thumbWidth  ;						// col element
			
			return col + row * picsPerRow ;
		}

		private bool IsBelowDragThreshold(Rectangle r)
		{
			// Both sides must be under 50 px to count as a click.
			return r.Width < 50 && r.Height < 50;
		}

		private bool isOverImage(int mouseX,int mouseY)
		{
			int row  = 0;
			int col = 0;
			

			int i = GetPicture(mouseX,mouseY, ref row, ref col);
			if (col < picsPerRow && i < numPics)
			{
				ImageDisplayInfo toTest = files[i];
				float xImAbs;
				float yImAbs;
				float width;
				float height;
				// The drawer reports the image rectangle inside a cell. It is moved to the cell's
				// content position and compared with the pointer plus the scroll offset.
				this.drawer.GetImageAbsCoords(toTest,out xImAbs, out yImAbs,out width,out height);
		
				int yTest= thumbHeight * row + (int) yImAbs ;
				int xTest= thumbWidth  * col + (int) xImAbs  ;
				// Writes a trace line on every hover test.
				Trace.WriteLine(String.Format("xImAbs: {0}, yImAbs: {1}",xTest,yTest));
				int mouseYTest = mouseY + (int) (vScrollBar1.Value * scrollDelta);
			
				return mouseX>=xTest && mouseX<xTest+width && mouseYTest>=yTest && mouseYTest<yTest+height;
			}
			
			return false;
		}
		///////////////////////////////////////////////
		//
		//                   Utilitats de Calcul
		//
		///////////////////////////////////////////////
		private void CalculateAll()
		{
			try
			{
				//Calculem quant d'espai se li vol donar a la rejilla
				realWidth = base.Width - vScrollBar1.Width;

				//Calculem quantes imatges irien per fila
				picsPerRow =		realWidth /thumbWidth;
				// A control narrower than one cell keeps the earlier layout values and also avoids
				// dividing by zero below.
				if (picsPerRow==0) return;

				//Calculem quantes files consumiria el llistat d'imatges...
				rows		=		(numPics/picsPerRow)+1;

				//Calculem el numero de files que hi caben a la reixa
				// One more line for a row cut by the scroll, as DrawPics draws one more row.
				gridRows	=		base.Height/thumbHeight + 1;

				//Intentem preveure quin haur de ser l'alcada "teorica" del conrol
				realHeight	=		thumbHeight*rows;

				//Si caldria mes alcada que l'alcada que ens han passat
				if (realHeight > base.Height)
				{
					//activem l'scrollbar
					vScrollBar1.Enabled = true;
					// Example: 7 rows of 160 px give 1120. In a 368 px control that leaves 752 px
					// to scroll.
					int hasToScroll=realHeight - base.Height;
		
					scrollDelta=pixelsDelta;
		
					//Si amb petits increments (pixelsDelta) hi ha moltes linies per recorrer, fem que l'scrollbar tingui
					//els valor suficients per recorre tota l'imatge
					if (hasToScroll/scrollDelta > 100)
					{
						// 752/4 = 188 > 100, so Maximum becomes 188 + LargeChange - 1. The last
						// value the formula allows, Maximum - LargeChange + 1, is 188, and 188 × 4
						// = 752 px.
						vScrollBar1.Maximum=(int) (hasToScroll/scrollDelta)+ vScrollBar1.LargeChange - 1;
					}
					else
					{
						//Si no, definim un "moviment gran" sencer a l'scrollbar
						//I fem 100/2 per deixar lloc per el "moviment gran" i el "moviment petit" (botons de l'scroll)
						int numberOfLines = hasToScroll / thumbHeight;
						// Example: 300 px to scroll gives 1 hidden row and LargeChange 100/3 = 33.
						// scrollDelta then stretches 300 px over the current Maximum - 33 + 1
						// values.
						vScrollBar1.LargeChange = 100 / (numberOfLines + 2); 
		
						//Definim l'increment, no l'aproximem pels increments grans de l'scrollbar
						scrollDelta = ( (double) (hasToScroll) /
							(double)(vScrollBar1.Maximum - vScrollBar1.LargeChange + 1)) ;
					}
		
				}
				else
				{
					vScrollBar1.Enabled = false;
					// With no scroll range, scrollDelta 0 makes every offset 0 whatever Value
					// holds.
					scrollDelta=0;
				}
			}
			catch(System.Exception e)
			{
				throw e;
			}

		}
		

		private void DrawRejilla(Graphics g)
		{
			int ySalt = 0;
			int xSalt = 0;

			int yPixelsReal = (int) (vScrollBar1.Value  * scrollDelta) % thumbHeight;

			//Pintem les linies horitzontals
			for(int i=0;i<gridRows;i++)
			{
				// Lines sit at each cell's bottom edge, shifted up by the scroll remainder.
				// Example: a 40 px remainder puts them at 120, 280 and so on.
				ySalt = thumbHeight * (i+1) - yPixelsReal;
				if (ySalt >= base.Height)
				{
					break;
				}
				g.DrawLine(normalPictureLinePen,0,ySalt,realWidth,ySalt);
			}

			for(int i=0;i<picsPerRow;i++)
			{
				xSalt = thumbWidth* (i+1);
				// Vertical lines mark each column's right edge over the full height.
				g.DrawLine(normalPictureLinePen,xSalt,0,xSalt,base.Height);
			}
		}

		private void DrawPics(Graphics g)
		{
			int xPixel = 0;
			int yPixel = 0;
			int yPixelsReal = (int) (vScrollBar1.Value  * scrollDelta) % thumbHeight;
			// First visible grid row. Drawing starts at that row's first picture.
			int iniGridRows=(int) (vScrollBar1.Value  * scrollDelta) / thumbHeight;
			
			int deltaIniRow=(yPixelsReal==0)?0:1;
			// One more row is drawn when the top row is partly scrolled off, so the bottom edge
			// stays covered.
			int numRows = base.Height/thumbHeight + 1 + deltaIniRow;
		
			int ini = iniGridRows * picsPerRow;
			int end = ini + numRows *picsPerRow;
			if (end > numPics) 
			{
				end = numPics;
			}

			int currentGrid =0;



			format.Alignment = StringAlignment.Center;
			this.formatInfo.Alignment = StringAlignment.Center;
			for (int i = ini; i < end; i++)
			{

				xPixel = ( thumbWidth ) * (currentGrid % picsPerRow);
				// A partly hidden top row starts above 0. Example: 200 px of scroll gives row 1
				// drawn at y -40.
				yPixel = ( thumbHeight ) * (currentGrid / picsPerRow) - yPixelsReal;

				ImageDisplayInfo info			= files[i];
				this.drawer.DrawPicture(g, xPixel, yPixel, pictureOptions,info);
				currentGrid++;

			}
		}
		private void DrawSelectRegion(Graphics g)
		{
		
			// Works on a copy so that selectRect stays in content coordinates. Only the drawn
			// outline is moved back into view coordinates.
			Rectangle rect = new Rectangle(selectRect.Location,selectRect.Size);
			rect.Offset(0,-offSet);
			drawer.DrawSelection(g,rect);
		}

		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{		
			this.Focus();
			// Truncated the same way as in GetPicture and the painting code, so cached and
			// recomputed offsets agree.
			offSet=(int) (vScrollBar1.Value * scrollDelta) ;
			this.Refresh();
		}

		private void infoLoader_SomePicturesLoaded(object sender, EventArgs e)
		{
			// The loader raises its events on its own thread; each is handed to the UI thread.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(this.infoLoader_SomePicturesLoaded), new object[] { sender, e });
				return;
			}
			// The control repaints each time the loader reports a batch of pictures, so thumbnails
			// appear while loading runs.
			Application.DoEvents();
			this.Refresh();
			Application.DoEvents();
		}
		private void infoLoader_OnProgress(int percent)
		{
			if (this.InvokeRequired)
			{
				// Re-raised to this control's subscribers on the UI thread with the same
				// percentage.
				this.BeginInvoke(new Progress(this.infoLoader_OnProgress), new object[] { percent });
				return;
			}
			if (this.OnProgress!=null)
			{
				this.OnProgress(percent);
			}
		}
		private void infoLoader_AllPicturesLoaded(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(this.infoLoader_AllPicturesLoaded), new object[] { sender, e });
				return;
			}
			if (this.OnAllPicturesLoaded!=null)
			{
				// Raised with this control as sender rather than the loader.
				this.OnAllPicturesLoaded(this,new EventArgs());
			}
		}
		private void drawer_OnChangeThumbWidth(object sender, EventArgs e)
		{
			this.thumbWidth = this.drawer.Thumbwidth ;
			this.thumbHeight = this.drawer.Thumbheight ;
			this.realThumbWidth= this.drawer.RealImageWidth ;
			// The loader gets the new image width for thumbnails it makes later.
			if (infoLoader!=null) 
			{
				this.infoLoader.ThumbWidth=this.realThumbWidth ;
			}
			// Only the layout is recalculated here; no repaint is started.
			this.CalculateAll();
			
		}

		private void SelectPicturesViewControl_MouseEnter(object sender, EventArgs e)
		{
			// Entering with the left button held marks a drag from elsewhere. Any other button
			// leaves the flag unchanged.
			if (Control.MouseButtons == MouseButtons.Left)
			{
				this.imDraging = true;
			}
			else if (Control.MouseButtons == MouseButtons.None)
			{
				this.imDraging = false;
			}
			if (!this.imDraging)
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
			}
		}
	}
}
