namespace fenvavik.utils
{
	using System;
	using System.Drawing;

	public partial class SelectPicturesImageList
	{
		/// <summary>
		/// Lays out the chosen pictures as square cells inside the area right of LeftMargin and
		/// above BottomMargin: the cells are as large as that area allows and shrink until every
		/// picture fits, but never below LimitPixels; max is how many cells are drawn then.
		/// </summary>
		private void RecalculateAll()
		{
			this.toDraw = new Rectangle(this.leftMargin + this.margin, this.margin,
				this.Width - this.leftMargin - 2 * this.margin, this.Height - this.bottomMargin - 2 * this.margin);
			int count = (this.selectedPics == null) ? 0 : this.selectedPics.Length;
			int size = Math.Max(Math.Min(this.toDraw.Width, this.toDraw.Height), this.limitPixels);
			int cols;
			while (true)
			{
				this.rows = Math.Max(1, (this.toDraw.Height + this.margin) / (size + this.margin));
				cols = Math.Max(1, (this.toDraw.Width + this.margin) / (size + this.margin));
				if (this.rows * cols >= count || size <= this.limitPixels)
					break;
				size--;
			}
			this.widthImage = size;
			this.heightImage = size;
			this.max = this.rows * cols;
		}
	}
}
