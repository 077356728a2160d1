using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace fenvavik
{
	/// <summary>
	/// Property grid editor for a SerializableColor: a ColorDialog opened on the current colour.
	/// </summary>
	public class SerializeColorEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				if (value is SerializableColor)
					dialog.Color = ((SerializableColor)value).getColor();
				return dialog.ShowDialog() == DialogResult.OK ? new SerializableColor(dialog.Color) : value;
			}
		}
	}
}
