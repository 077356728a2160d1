using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace fenvavik
{
	/// <summary>
	/// Property grid editor for a SerializableFont: a FontDialog opened on the current font.
	/// </summary>
	public class SerializeFontEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (FontDialog dialog = new FontDialog())
			{
				if (value is SerializableFont)
					dialog.Font = ((SerializableFont)value).getFont();
				return dialog.ShowDialog() == DialogResult.OK ? new SerializableFont(dialog.Font) : value;
			}
		}
	}
}
