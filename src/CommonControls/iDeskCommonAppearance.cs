/*
 * Holds the shared look of the screens as plain values that a designer edits in a property grid.
 * The attributes on each property choose its group (Ventana, Textos or Botones), its help text and
 * its editor: the colour editor for colours, the font editor for fonts and the relative file name
 * editor for image names. Nothing here checks or loads a value. A property stores whatever it is
 * given, including null or an empty name. Reading a picture file and handling a missing one happen
 * wherever these values are read.
 */
using System.ComponentModel;
using System.Drawing.Design;
using fenvavik.ViewInterfaces;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Appearance settings shared by the screens whose appearance derives from this class: window
	/// background, section titles, texts and button styles. Every property is a bare get/set over
	/// one field; file names are relative to the controller's ImagesBasePath, and colours and
	/// fonts stay null until assigned.
	/// </summary>
	public class iDeskCommonAppearance : IAppearanceBase
	{
		/// <summary>
		/// Each field backs only the property of the same name with a capital first letter, and no
		/// other member reads or writes it.
		/// </summary>
		private SerializableColor appBackgroundColor;
		private string appBackgroundImage;
		/// <summary>
		/// The string fields hold picture file names, not images, so nothing is opened or checked
		/// when they are set.
		/// </summary>
		private string appTopPanelTexture;
		private string appTopPanelLeftImage;
		private string appTopPanelRightImage;
		private string appBottomPanelTexture;
		private SerializableColor horizontalLineColor;
		private SerializableColor appScrollBarColor;
		/// <summary>
		/// These two colours are read as a pair, the first and second colours of the button panels'
		/// gradient.
		/// </summary>
		private SerializableColor appGradientStyle1_Colour1;
		private SerializableColor appGradientStyle1_Colour2;
		/// <summary>
		/// Section titles have two fonts: the normal one and an extra large one that, per its
		/// description, shows the number of photos.
		/// </summary>
		private SerializableFont appSectionTitleFont;
		private SerializableFont appSectionTitleXLargeFont;
		private SerializableColor appSectionTitleTextColor;
		private SerializableFont appTextStyle1Font;
		private SerializableColor appTextStyle1Color;
		/// <summary>
		/// These three fields style the text of the style 1 buttons: a font and two colours, normal
		/// and with the pointer over the button.
		/// </summary>
		private SerializableFont appBtnStyle1Font;
		private SerializableColor appBtnStyle1TextColor;
		private SerializableColor appBtnStyle1TextColorOver;
		/// <summary>
		/// Per their descriptions, each image named with a _ro suffix is the one shown while the
		/// pointer is over the same button. Next and Previous have both states.
		/// </summary>
		private string appBtnStyle1Image_NextRight;
		private string appBtnStyle1Image_NextRight_ro;
		private string appBtnStyle1Image_PreviousLeft;
		private string appBtnStyle1Image_PreviousLeft_ro;
		/// <summary>
		/// Add all and Remove all have one icon each, with no pointer-over variant.
		/// </summary>
		private string appBtnStyle1Image_AddAllToSelected;
		private string appBtnStyle1Image_RemoveAll;
		/// <summary>
		/// Style 3 buttons get a font, normal and pointer-over text colours, and normal and
		/// pointer-over background images. These match in kind the font, colour and background
		/// parameters of iDeskInfraButtonStyle3.LoadAppearance.
		/// </summary>
		private SerializableFont appBtnStyle3Font;
		private SerializableColor appBtnStyle3TextColor;
		private SerializableColor appBtnStyle3TextColorOver;
		private string appBtnStyle3BackgroundImage;
		private string appBtnStyle3BackgroundImage_ro;
		private string appButtonSeparatorImage;

		#region Ventana
		/// <summary>
		/// The attributes work the same way on every property of the class. Bindable(true) and
		/// Browsable(true) make the property bindable and visible in the grid. Category picks its
		/// group, Description is the help text shown when it is selected, and Editor names the
		/// UITypeEditor the grid opens for it.
		/// </summary>
		[Bindable(true), Category("Ventana"), Description("Color de fondo de la ventana."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppBackgroundColor
		{
			get { return this.appBackgroundColor; }
			set { this.appBackgroundColor = value; }
		}

		/// <summary>
		/// Like every string property here, this one uses RelativeFileNameEditor, so the grid edits
		/// it as a file name. The result still has to be read against the base path.
		/// </summary>
		[Bindable(true), Category("Ventana"), Description("Imagen de fondo del panel principal."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBackgroundImage
		{
			get { return this.appBackgroundImage; }
			set { this.appBackgroundImage = value; }
		}

		[Bindable(true), Category("Ventana"), Description("Textura del panel superior."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTopPanelTexture
		{
			get { return this.appTopPanelTexture; }
			set { this.appTopPanelTexture = value; }
		}

		[Bindable(true), Category("Ventana"), Description("Imagen de la izquierda del panel superior."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTopPanelLeftImage
		{
			get { return this.appTopPanelLeftImage; }
			set { this.appTopPanelLeftImage = value; }
		}

		[Bindable(true), Category("Ventana"), Description("Imagen de la derecha del panel superior."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTopPanelRightImage
		{
			get { return this.appTopPanelRightImage; }
			set { this.appTopPanelRightImage = value; }
		}

		[Bindable(true), Category("Ventana"), Description("Textura del panel inferior."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBottomPanelTexture
		{
			get { return this.appBottomPanelTexture; }
			set { this.appBottomPanelTexture = value; }
		}

		/// <summary>
		/// Despite the name, the description gives this colour to both the separator lines and the
		/// panel borders.
		/// </summary>
		[Bindable(true), Category("Ventana"), Description("Color de las líneas separadoras y de los bordes de los paneles."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor HorizontalLineColor
		{
			get { return this.horizontalLineColor; }
			set { this.horizontalLineColor = value; }
		}

		/// <summary>
		/// The scroll bar colour sits under Ventana with the other window-wide colours, not under
		/// Botones.
		/// </summary>
		[Bindable(true), Category("Ventana"), Description("Color de las barras de desplazamiento."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppScrollBarColor
		{
			get { return this.appScrollBarColor; }
			set { this.appScrollBarColor = value; }
		}

		/// <summary>
		/// Gradient start colour. Setting only one of the two gradient colours leaves the other
		/// null.
		/// </summary>
		[Bindable(true), Category("Ventana"), Description("Primer color del degradado de los paneles de botones."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppGradientStyle1_Colour1
		{
			get { return this.appGradientStyle1_Colour1; }
			set { this.appGradientStyle1_Colour1 = value; }
		}

		[Bindable(true), Category("Ventana"), Description("Segundo color del degradado de los paneles de botones."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppGradientStyle1_Colour2
		{
			get { return this.appGradientStyle1_Colour2; }
			set { this.appGradientStyle1_Colour2 = value; }
		}
		#endregion

		#region Textos
		/// <summary>
		/// Fonts use SerializeFontEditor and colours use SerializeColorEditor. Both property types
		/// stay null until set, so a reader must handle the unset case.
		/// </summary>
		[Bindable(true), Category("Textos"), Description("Fuente de los títulos de sección."), Browsable(true), Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		public SerializableFont AppSectionTitleFont
		{
			get { return this.appSectionTitleFont; }
			set { this.appSectionTitleFont = value; }
		}

		/// <summary>
		/// The extra large title font, kept apart from AppSectionTitleFont so the count can be
		/// drawn bigger than the title text.
		/// </summary>
		[Bindable(true), Category("Textos"), Description("Fuente grande de los títulos de sección (número de fotos)."), Browsable(true), Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		public SerializableFont AppSectionTitleXLargeFont
		{
			get { return this.appSectionTitleXLargeFont; }
			set { this.appSectionTitleXLargeFont = value; }
		}

		[Bindable(true), Category("Textos"), Description("Color de los títulos de sección."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSectionTitleTextColor
		{
			get { return this.appSectionTitleTextColor; }
			set { this.appSectionTitleTextColor = value; }
		}

		/// <summary>
		/// AppTextStyle1Font and AppTextStyle1Color together style the informative texts.
		/// </summary>
		[Bindable(true), Category("Textos"), Description("Fuente de los textos informativos."), Browsable(true), Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		public SerializableFont AppTextStyle1Font
		{
			get { return this.appTextStyle1Font; }
			set { this.appTextStyle1Font = value; }
		}

		[Bindable(true), Category("Textos"), Description("Color de los textos informativos."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTextStyle1Color
		{
			get { return this.appTextStyle1Color; }
			set { this.appTextStyle1Color = value; }
		}
		#endregion

		#region Botones
		/// <summary>
		/// Style 1 settings cover the font, text colours and the icons of the Next, Previous, Add
		/// all and Remove all buttons.
		/// </summary>
		[Bindable(true), Category("Botones"), Description("Fuente de los botones de estilo 1."), Browsable(true), Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		public SerializableFont AppBtnStyle1Font
		{
			get { return this.appBtnStyle1Font; }
			set { this.appBtnStyle1Font = value; }
		}

		[Bindable(true), Category("Botones"), Description("Color del texto de los botones de estilo 1."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppBtnStyle1TextColor
		{
			get { return this.appBtnStyle1TextColor; }
			set { this.appBtnStyle1TextColor = value; }
		}

		/// <summary>
		/// Text colour while the pointer is over a style 1 button; AppBtnStyle1TextColor covers the
		/// normal state.
		/// </summary>
		[Bindable(true), Category("Botones"), Description("Color del texto de los botones de estilo 1 con el ratón encima."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppBtnStyle1TextColorOver
		{
			get { return this.appBtnStyle1TextColorOver; }
			set { this.appBtnStyle1TextColorOver = value; }
		}

		[Bindable(true), Category("Botones"), Description("Icono del botón Siguiente."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBtnStyle1Image_NextRight
		{
			get { return this.appBtnStyle1Image_NextRight; }
			set { this.appBtnStyle1Image_NextRight = value; }
		}

		/// <summary>
		/// Pointer-over icon for Next. If it is left unset while AppBtnStyle1Image_NextRight is
		/// set, only the normal icon has a value.
		/// </summary>
		[Bindable(true), Category("Botones"), Description("Icono del botón Siguiente con el ratón encima."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBtnStyle1Image_NextRight_ro
		{
			get { return this.appBtnStyle1Image_NextRight_ro; }
			set { this.appBtnStyle1Image_NextRight_ro = value; }
		}

		[Bindable(true), Category("Botones"), Description("Icono del botón Anterior."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBtnStyle1Image_PreviousLeft
		{
			get { return this.appBtnStyle1Image_PreviousLeft; }
			set { this.appBtnStyle1Image_PreviousLeft = value; }
		}

		/// <summary>
		/// Pointer-over icon for Previous, the counterpart of AppBtnStyle1Image_PreviousLeft.
		/// </summary>
		[Bindable(true), Category("Botones"), Description("Icono del botón Anterior con el ratón encima."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBtnStyle1Image_PreviousLeft_ro
		{
			get { return this.appBtnStyle1Image_PreviousLeft_ro; }
			set { this.appBtnStyle1Image_PreviousLeft_ro = value; }
		}

		[Bindable(true), Category("Botones"), Description("Icono del botón Añadir todas."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBtnStyle1Image_AddAllToSelected
		{
			get { return this.appBtnStyle1Image_AddAllToSelected; }
			set { this.appBtnStyle1Image_AddAllToSelected = value; }
		}

		[Bindable(true), Category("Botones"), Description("Icono del botón Quitar todas."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBtnStyle1Image_RemoveAll
		{
			get { return this.appBtnStyle1Image_RemoveAll; }
			set { this.appBtnStyle1Image_RemoveAll = value; }
		}

		[Bindable(true), Category("Botones"), Description("Fuente de los botones de estilo 3."), Browsable(true), Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		public SerializableFont AppBtnStyle3Font
		{
			get { return this.appBtnStyle3Font; }
			set { this.appBtnStyle3Font = value; }
		}

		[Bindable(true), Category("Botones"), Description("Color del texto de los botones de estilo 3."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppBtnStyle3TextColor
		{
			get { return this.appBtnStyle3TextColor; }
			set { this.appBtnStyle3TextColor = value; }
		}

		/// <summary>
		/// Text colour while the pointer is over a style 3 button, matching the hot-track fore
		/// colour that LoadAppearance takes.
		/// </summary>
		[Bindable(true), Category("Botones"), Description("Color del texto de los botones de estilo 3 con el ratón encima."), Browsable(true), Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppBtnStyle3TextColorOver
		{
			get { return this.appBtnStyle3TextColorOver; }
			set { this.appBtnStyle3TextColorOver = value; }
		}

		[Bindable(true), Category("Botones"), Description("Fondo de los botones de estilo 3."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBtnStyle3BackgroundImage
		{
			get { return this.appBtnStyle3BackgroundImage; }
			set { this.appBtnStyle3BackgroundImage = value; }
		}

		/// <summary>
		/// Background image while the pointer is over a style 3 button, matching LoadAppearance's
		/// hot-track background image.
		/// </summary>
		[Bindable(true), Category("Botones"), Description("Fondo de los botones de estilo 3 con el ratón encima."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppBtnStyle3BackgroundImage_ro
		{
			get { return this.appBtnStyle3BackgroundImage_ro; }
			set { this.appBtnStyle3BackgroundImage_ro = value; }
		}

		/// <summary>
		/// One image name serves as the separator between buttons of every style.
		/// </summary>
		[Bindable(true), Category("Botones"), Description("Imagen separadora entre botones."), Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppButtonSeparatorImage
		{
			get { return this.appButtonSeparatorImage; }
			set { this.appButtonSeparatorImage = value; }
		}
		#endregion
	}
}
