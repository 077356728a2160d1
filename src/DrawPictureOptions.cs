/*
 * Holds the font, colours, pens and brushes a thumbnail drawer reads while painting. Each colour
 * setter rebuilds its matching pen or brush, so drawers take ready-made tools instead of building
 * them on every call. Until a colour is set, its pen or brush is null. The selection brush is a
 * linear gradient built from two colours, an angle and a rectangle, and it is rebuilt whenever any
 * of those four changes. A drawer assigns the rectangle before filling each selected thumbnail.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;

namespace fenvavik.utils
{
	public class DrawPictureOptions
	{
		private System.Drawing.Font infoTextFont;
		private System.Drawing.Color infoTextColor;
		/// <summary>
		/// Built by the InfoTextColor setter and null until that setter runs.
		/// </summary>
		private System.Drawing.Brush infoTextBrush;
		private System.Drawing.StringFormat formatInfo;
		private bool bShowExtendedText;
		private System.Drawing.Color normalPictureLineColor;
		/// <summary>
		/// One-pixel pen rebuilt by the NormalPictureLineColor setter.
		/// </summary>
		private System.Drawing.Pen normalPictureLinePen;
		/// <summary>
		/// Gradient brush rebuilt by SelectionColor, SelectionColor2, SelectionGradientAngle and
		/// SelectionGradientRectangle.
		/// </summary>
		private System.Drawing.Brush selectionBrush;
		private System.Drawing.Color selectionColor;
		private System.Drawing.Color selectionColor2;
		/// <summary>
		/// Angle in degrees that is passed to LinearGradientBrush.
		/// </summary>
		private float selectionGradientAngle;
		/// <summary>
		/// Area the selection gradient spans; it starts as a unit square, since a gradient brush
		/// cannot span an empty area, until a drawer sets it before filling a selection.
		/// </summary>
		private RectangleF selectionGradientRectangle = new RectangleF(0, 0, 1, 1);
		private System.Drawing.Color selectedBackTextColor;
		private System.Drawing.SolidBrush selectionTextBrush;
		private System.Drawing.Color selectedLineColor;
		private System.Drawing.Pen selectionPen;

		public Font InfoTextFont
		{
			get { return infoTextFont; }
			set { infoTextFont = value; }
		}
		public Color InfoTextColor
		{
			get { return infoTextColor; }
			set
			{
				infoTextColor = value;
				infoTextBrush = new SolidBrush(infoTextColor);
			}
		}
		public Brush InfoTextBrush
		{
			get { return infoTextBrush; }
		}
		public StringFormat FormatInfo
		{
			get { return formatInfo; }
		}
		public bool ShowExtendedText
		{
			get { return bShowExtendedText; }
			set { bShowExtendedText = value; }
		}
		public Color NormalPictureLineColor
		{
			get { return normalPictureLineColor; }
			set
			{
				normalPictureLineColor = value;
				normalPictureLinePen = new Pen(normalPictureLineColor, 1);
			}
		}
		public Pen NormalPictureLinePen
		{
			get { return normalPictureLinePen; }
		}

		public Color SelectionColor
		{
			get { return selectionColor; }
			set
			{
				selectionColor = value;
				// Uses both colours, so setting SelectionColor alone leaves the second stop at the
				// default Color value until SelectionColor2 is assigned.
				selectionBrush = new LinearGradientBrush(selectionGradientRectangle, selectionColor, selectionColor2, selectionGradientAngle);
			}
		}
		public Color SelectionColor2
		{
			get { return selectionColor2; }
			set
			{
				selectionColor2 = value;
				selectionBrush = new LinearGradientBrush(selectionGradientRectangle, selectionColor, selectionColor2, selectionGradientAngle);
			}
		}
		public float SelectionGradientAngle
		{
			get { return selectionGradientAngle; }
			set
			{
				selectionGradientAngle = value;
				selectionBrush = new LinearGradientBrush(selectionGradientRectangle, selectionColor, selectionColor2, selectionGradientAngle);
			}
		}
		/// <summary>
		/// Write-only, because only the drawers set it, to make the gradient span the cell being
		/// painted.
		/// </summary>
		public RectangleF SelectionGradientRectangle
		{
			set
			{
				selectionGradientRectangle = value;
				// Set for every selected thumbnail drawn, so the brush it replaces is released.
				if (selectionBrush != null)
					selectionBrush.Dispose();
				selectionBrush = new LinearGradientBrush(selectionGradientRectangle, selectionColor, selectionColor2, selectionGradientAngle);
			}
		}
		public Brush SelectionBrush
		{
			get { return selectionBrush; }
		}

		public Color SelectedBackTextColor
		{
			get { return selectedBackTextColor; }
			set
			{
				selectedBackTextColor = value;
				selectionTextBrush = new SolidBrush(selectedBackTextColor);
			}
		}

		public Brush SelectionTextBrush
		{
			get { return selectionTextBrush; }
		}

		public Color SelectedLineColor
		{
			get { return selectedLineColor; }
			set
			{
				selectedLineColor = value;
				// The selection outline pen is always one pixel wide, whatever colour is given.
				selectionPen = new Pen(selectedLineColor, 1);
			}
		}
		public Pen SelectionPen
		{
			get { return selectionPen; }
		}
	}
}
