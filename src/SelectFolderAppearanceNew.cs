using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ConstrainedExecution;
using fenvavik;


namespace fenvavik.utils
{
	/// <summary>
	/// Plain settings holder for the folder and picture selection screen. Every property is a bare
	/// get/set over one field, with no validation and no change notification, so whoever reads
	/// these values must cope with nulls and out-of-range numbers. Each property carries Bindable,
	/// Category, Description, Browsable and, for most, Editor attributes, which set how it shows in
	/// a property grid.
	/// </summary>
	public class SelectFolderAppearanceNew : fenvavik.CommonControls.iDeskCommonAppearance
	{
		#region attributes

			#region Treeview attributes
			/// <summary>
			/// Icon fields hold file names chosen through RelativeFileNameEditor. They are stored
			/// as given, so a name for a missing file, an empty string or null only shows up when
			/// the icon is loaded.
			/// </summary>
			private string appTreeDesktopIcon;
			private string appTreeMyPC;
			private string appTreeMyDocuments;
			private string appTreeMyPictures;
			private string appTreeMyMusic;
			private string appTreeFolderIcon;
			private string appTreeExpandedFolderIcon;
			private string appTreeRemovableUnit;
			private string appTreeLocalDisk;
			private string appTreeCDUnit;
			private string appTreeNetworkUnit;

			/// <summary>
			/// Picture panel colours. AppSelectPicturesBackColor and AppSelectPicturesBackColor2
			/// are exposed as background colour 1 and 2 of the same area, so both are meant to be
			/// set together.
			/// </summary>
			private SerializableColor  appSelectPicturesBackColor;
			private SerializableColor  appSelectPicturesBackColor2;
			private SerializableColor  appSelectPicturesBackSelectionColor;
			private SerializableColor  appSelectPicturesSelectedLineColor;
			private SerializableColor  appSelectPicturesInfoTextColor;
			private SerializableColor  appSelectPicturesLineSelectionColor;
			private SerializableColor  appSelectPicturesSelectedBackColor1;
			private SerializableColor  appSelectPicturesNoPictureTextColor;
			private SerializableColor  appSelectPicturesNormalPictureLineColor;
			private SerializableColor  appSelectPicturesSelectedBackTextColor;

			private SerializableColor  appPictureListNumberOfPicturesColor;
			private SerializableColor  appPictureListTitleColor;
			/// <summary>
			/// Logo and back texture are file names, like the tree icons, and are edited with
			/// RelativeFileNameEditor.
			/// </summary>
			private string  appPictureListLogo;
			private string  appPictureListBackTexture;
			private SerializableColor  appPictureListImageOutlineColor;
			/// <summary>
			/// The margin is taken as is, so zero or a negative value reaches the layout unchanged.
			/// </summary>
			private int  appPictureListMargin;
			/// <summary>
			/// Lower size limit in pixels: once pictures have shrunk to this size they are not
			/// reduced further. For example, with 64 a picture list that keeps shrinking as more
			/// photos are added stops at 64 pixels. Zero or a negative value is not rejected here.
			/// </summary>
			private int  appPictureListMinPixels;

			/// <summary>
			/// Several of these fields are exposed under longer property names (appTreeTitleColor
			/// as AppTreeTitleSerializableColor, for example). The property name is the one the
			/// property grid shows, so renaming a field does not change what users see, but
			/// renaming a property does.
			/// </summary>
			private SerializableFont	appTreeTitleSerializableFont;
			private SerializableColor	appTreeTitleColor;
			/// <summary>
			/// Horizontal alignment of the tree title, one of Near, Center or Far.
			/// </summary>
			private StringAlignment		appTreeTitleAlignment;
			private SerializableColor	appTreeTitleTabBackgroundColor;
			private SerializableColor	appTreeBackSquareBackgroundColor;
			private SerializableColor	appTreeBackSquareLineColor;
			/// <summary>
			/// Line width of the frame around the tree. Any float, including zero or a negative
			/// one, is stored.
			/// </summary>
			private float				appTreeBackSquareLineWidth;

			//Relacionadas al Nodo del Arbol
			private Size	appTreeImageSize;
			private SerializableColor	appTreeNodeConnectorColor;
			/// <summary>
			/// UltraWinTree enum values are kept as they are, so they can be handed straight to the
			/// tree control without mapping.
			/// </summary>
			private Infragistics.Win.UltraWinTree.NodeConnectorStyle appTreeNodeConnectorStyle;
			/// <summary>
			/// Switches the connector lines on or off. AppTreeNodeConnectorSerializableColor and
			/// AppTreeNodeConnectorStyle only matter when lines are shown.
			/// </summary>
			private bool	appTreeShowLines;
			private Infragistics.Win.UltraWinTree.ShowExpansionIndicator appTreeShowExpansionIndicator;
			private Infragistics.Win.UltraWinTree.NodeStyle appTreeNodeStyle;
			/// <summary>
			/// Tree colours come in fore/back pairs for four node states: normal, expanded,
			/// selected and hover. Change both members of a pair together so the text stays
			/// readable against its background.
			/// </summary>
			private SerializableFont	appTreeNodesSerializableFont;
			private SerializableColor	appTreeNormalNodeForeColor;
			private SerializableColor	appTreeNormalNodeBackColor;
			private SerializableColor	appTreeExpandedNodeForeColor;
			private SerializableColor	appTreeExpandedNodeBackColor;
			private SerializableColor	appTreeSelectedNodeForeColor;
			private SerializableColor	appTreeSelectedNodeBackColor;
			private SerializableColor	appTreeHoverNodeForeColor;
			private SerializableColor	appTreeHoverNodeBackColor;
			#endregion

		/// <summary>
		/// Icon file names for the browse, current images and selected images panels. Their
		/// properties carry an empty Category and Description, so they appear in the property grid
		/// without a group name or help text.
		/// </summary>
		private string panelBrowseFolderImages;
		private string panelCurrentImagesImages;
		private string panelSelectedImagesImages;
		/// <summary>
		/// Background colour of the button bar, shown in the grid under the "Barra Botones"
		/// category.
		/// </summary>
		private SerializableColor selectPicturesBackSerializableColor;
		#endregion

		#region Atributos relacionado with el Tree

			#region Propiedades de los iconos de las unidades
		/// <summary>
		/// Icono empleado para el escritorio...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para el escritorio."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeDesktopIcon
		{
			// Returns the stored file name as it is, without resolving it or checking that it
			// exists.
			get
			{
				return (this.appTreeDesktopIcon);
			}
			set
			{
				this.appTreeDesktopIcon = value;
			}
		}
		/// <summary>
		/// Icono empleado par el MYPC...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para Mi PC."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeMyPc
		{
			// The property is spelled AppTreeMyPc, while the field is appTreeMyPC. Code that
			// reaches this value by name has to use the property's spelling.
			get
			{
				return (this.appTreeMyPC);
			}
			set
			{
				this.appTreeMyPC = value;
			}
		}
		/// <summary>
		/// Icono empleado para MyDocuments
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para Mis Documentos."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeMyDocuments
		{
			get
			{
				return (this.appTreeMyDocuments);
			}
			set
			{
				this.appTreeMyDocuments = value;
			}
		}
		/// <summary>
		/// Icono empleado para Mis Imagenes
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para Mis Imágenes."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeMyPictures
		{
			get
			{
				return (this.appTreeMyPictures);
			}
			set
			{
				this.appTreeMyPictures = value;
			}
		}
		/// <summary>
		/// Icono empleado para mi Musica...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para Mi música."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeMyMusic
		{
			get
			{
				return (this.appTreeMyMusic);
			}
			set
			{
				this.appTreeMyMusic = value;
			}
		}

		/// <summary>
		/// Icono empleado para las carpetas cerradas
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para la carpeta en modo normal."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeFolderIcon
		{
			// Icon for a closed folder. AppTreeExpandedFolderIcon supplies the icon for an open
			// one, so the two are set as a pair.
			get
			{
				return (this.appTreeFolderIcon);
			}
			set
			{
				this.appTreeFolderIcon = value;
			}
		}
		/// <summary>
		/// Icono para las carpetas abiertas
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para la carpeta abierta."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeExpandedFolderIcon
		{
			get
			{
				return (this.appTreeExpandedFolderIcon);
			}
			set
			{
				this.appTreeExpandedFolderIcon = value;
			}
		}
		/// <summary>
		/// Icono para las unidades removibles
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para unidad removible."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeRemovableUnit
		{
			get
			{
				return (this.appTreeRemovableUnit);
			}
			set
			{
				this.appTreeRemovableUnit = value;
			}
		}
		/// <summary>
		/// Icono para las unidades locales
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para unidad local."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeLocalDisk
		{
			get
			{
				return (this.appTreeLocalDisk);
			}
			set
			{
				this.appTreeLocalDisk = value;
			}
		}
		/// <summary>
		/// Icono para las unidades de CD
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para unidad CDROM."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeCDUnit
		{
			get
			{
				return (this.appTreeCDUnit);
			}
			set
			{
				this.appTreeCDUnit = value;
			}
		}
		/// <summary>
		/// Icono para las unidades de red
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Icono para unidad de red."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppTreeNetworkUnit
		{
			get
			{
				return (this.appTreeNetworkUnit);
			}
			set
			{
				this.appTreeNetworkUnit = value;
			}
		}
		#endregion

		#region Propiedades de los colores de fondo del panel (Color de fondo, outline, etc)
		/// <summary>
		/// Color de fondo de las imagenes...
		/// </summary>
		[
		Bindable(true),
		Category("Pictures"),
		Description("Color de fondo 1 del fondo."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesBackColor
		{
			// Colour objects are returned by reference as they are stored. Nothing is copied here.
			get
			{
				return (this.appSelectPicturesBackColor);
			}
			set
			{
				this.appSelectPicturesBackColor = value;
			}
		}
		/// <summary>
		/// Color de fondo de las imagenes...
		/// </summary>
		[
		Bindable(true),
		Category("Pictures"),
		Description("Color de fondo 2 del fondo."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesBackColor2
		{
			get
			{
				return (this.appSelectPicturesBackColor2);
			}
			set
			{
				this.appSelectPicturesBackColor2 = value;
			}
		}
		/// <summary>
		/// Color de fondo de la Seleccion...
		/// </summary>
		[
		Bindable(true),
		Category("Pictures"),
		Description("Color de fondo de la selección (recuadro mouseDrag)."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesBackSelectionColor
		{
			// Fill colour of the drag selection rectangle. AppSelectPicturesSelectedLineColor is
			// its outline.
			get
			{
				return (this.appSelectPicturesBackSelectionColor);
			}
			set
			{
				this.appSelectPicturesBackSelectionColor = value;
			}
		}
		/// <summary>
		/// Color del mouseDrag...
		/// </summary>
		[
		Bindable(true),
		Category("Pictures"),
		Description("Color de línea de la selección (recuadro mouseDrag)."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesSelectedLineColor
		{
			get
			{
				return (this.appSelectPicturesSelectedLineColor);
			}
			set
			{
				this.appSelectPicturesSelectedLineColor = value;
			}
		}
		/// <summary>
		/// Color del texto de la informacion de la imagen...
		/// </summary>
		[
		Bindable(true),
		Category("Pictures"),
		Description("Color del texto de información (filename & pixels)"),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesInfoTextColor
		{
			get
			{
				return (this.appSelectPicturesInfoTextColor);
			}
			set
			{
				this.appSelectPicturesInfoTextColor = value;
			}
		}
		/// <summary>
		/// Color de la linea de la imagen seleccionada...
		/// </summary>
		[
		Bindable(true),
		Category("Pictures"),
		Description("Color de linea de imagen seleccionada"),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesLineSelectionColor
		{
			get
			{
				return (this.appSelectPicturesLineSelectionColor);
			}
			set
			{
				this.appSelectPicturesLineSelectionColor = value;
			}
		}
		/// <summary>
		/// Color de fondo de la imagen seleccionada...
		/// </summary>
		[
		Bindable(true),
		Category("Pictures"),
		Description("Color de fondo de la imagen seleccionada..."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesSelectedBackColor1
		{
			get
			{
				return (this.appSelectPicturesSelectedBackColor1);
			}
			set
			{
				this.appSelectPicturesSelectedBackColor1 = value;
			}
		}
		/// <summary>
		/// Color del texto de cargando imagen...
		/// </summary>
		[
		DescriptionAttribute("Color de texto del texto cargando..."),
		Bindable(true),
		Category("Pictures"),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesNoPictureTextColor
		{
			// Colour of the text shown while a picture is still loading.
			get
			{
				return (this.appSelectPicturesNoPictureTextColor);
			}
			set
			{
				this.appSelectPicturesNoPictureTextColor = value;
			}
		}
		/// <summary>
		/// Color de la linea del borde de la foto...
		/// </summary>
		[
		DescriptionAttribute("Color de línea del borde de la imagen..."),
		Bindable(true),
		Category("Pictures"),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesNormalPictureLineColor
		{
			get
			{
				return (this.appSelectPicturesNormalPictureLineColor);
			}
			set
			{
				this.appSelectPicturesNormalPictureLineColor = value;
			}
		}
		/// <summary>
		/// Color de fondo del texto que hay bajo de la foto seleccionada...
		/// </summary>
		[
		DescriptionAttribute("Color de fondo del nombre de archivo cuando esta la imagen seleccionada."),
		Bindable(true),
		Category("Pictures"),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppSelectPicturesSelectedBackTextColor
		{
			get
			{
				return (this.appSelectPicturesSelectedBackTextColor);
			}
			set
			{
				this.appSelectPicturesSelectedBackTextColor = value;
			}
		}
		#endregion
		#region Propiedades de La Lista de fotos
		/// <summary>
		/// Color del texto del numero de fotos...
		/// </summary>
		[
		Bindable(true),
		Category("PictureList"),
		Description("Color del texto que indica el numero de fotos seleccionado"),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppPictureListNumberOfPicturesColor
		{
			get
			{
				return (this.appPictureListNumberOfPicturesColor);
			}
			set
			{
				this.appPictureListNumberOfPicturesColor = value;
			}
		}
		/// <summary>
		/// Color del título...
		/// </summary>
		[
		Bindable(true),
		Category("PictureList"),
		Description("Color del título"),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppPictureListTitleColor
		{
			get
			{
				return (this.appPictureListTitleColor);
			}
			set
			{
				this.appPictureListTitleColor = value;
			}
		}
		/// <summary>
		/// Icono de arriba a la izquierda de la lista de fotos...
		/// </summary>
		[
		Bindable(true),
		Category("PictureList"),
		Description("Icono de arriba a la izquierda."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppPictureListLogo
		{
			get
			{
				return (this.appPictureListLogo);
			}
			set
			{
				this.appPictureListLogo = value;
			}
		}
		/// <summary>
		/// Textura de fondo de la lista de fotos...
		/// </summary>
		[
		Bindable(true),
		Category("PictureList"),
		Description("Icono de arriba a la izquierda."),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string AppPictureListBackTexture
		{
			get
			{
				return (this.appPictureListBackTexture);
			}
			set
			{
				this.appPictureListBackTexture = value;
			}
		}
		/// <summary>
		/// Color de Outline de fotos...
		/// </summary>
		[
		Bindable(true),
		Category("PictureList"),
		Description("Color del borde Outline que se pinta alrededor de las fotos"),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppPictureListImageOutlineColor
		{
			get
			{
				return (this.appPictureListImageOutlineColor);
			}
			set
			{
				this.appPictureListImageOutlineColor = value;
			}
		}
		/// <summary>
		/// Atributo que indica la separacion entre las imagenes...
		/// </summary>
		[
		Bindable(true),
		Category("PictureList"),
		Description("Margen entre fotos"),
		Browsable(true)]
		public int AppPictureListMargin
		{
			// Spacing between pictures in the list.
			get
			{
				return (this.appPictureListMargin);
			}
			set
			{
				this.appPictureListMargin = value;
			}
		}
		/// <summary>
		/// Atributo que indica los pixels minimos por debajo de los cuales no se reducen mas las fotos
		/// </summary>
		[
		Bindable(true),
		Category("PictureList"),
		Description("Pixels limite por denajo de los cuales no se reducen mas las fotos"),
		Browsable(true)]
		public int AppPictureListMinPixels
		{
			// Returns the minimum picture size in pixels described at the field.
			get
			{
				return (this.appPictureListMinPixels);
			}
			set
			{
				this.appPictureListMinPixels = value;
			}
		}
		#endregion


		#region Propiedades que definen el modo publico del panel del Arbol
		/// <summary>
		/// Font del titulo del panel del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Fuente del titulo del panel del Arbol."),
		Browsable(true),
		Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		public SerializableFont AppTreeTitleSerializableFont
		{
			get
			{
				return (this.appTreeTitleSerializableFont);
			}
			set
			{
				this.appTreeTitleSerializableFont = value;
			}
		}
		/// <summary>
		/// Color del titulo del panel del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color del título del panel del Arbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeTitleSerializableColor
		{
			// Getter and setter use appTreeTitleColor. The property name itself carries the extra
			// "Serializable".
			get
			{
				return (this.appTreeTitleColor);
			}
			set
			{
				this.appTreeTitleColor = value;
			}
		}
		/// <summary>
		/// Alineacion del titulo del panel del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Alineación horizontal del título del panel del Arbol."),
		Browsable(true)]
		public StringAlignment AppTreeTitleAlignment
		{
			get
			{
				return (this.appTreeTitleAlignment);
			}
			set
			{
				this.appTreeTitleAlignment = value;
			}
		}
		/// <summary>
		/// Color del tab del titulo del panel del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color del tab del título del panel del Arbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeTitleTabBackgroundSerializableColor
		{
			// Backs the tab behind the tree title, separate from the background of the square that
			// holds the tree.
			get
			{
				return (this.appTreeTitleTabBackgroundColor);
			}
			set
			{
				this.appTreeTitleTabBackgroundColor = value;
			}
		}
		/// <summary>
		/// Color de fondo del cuadro del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color del fondo del cuadro que contiene el Arbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeBackSquareBackgroundSerializableColor
		{
			get
			{
				return (this.appTreeBackSquareBackgroundColor);
			}
			set
			{
				this.appTreeBackSquareBackgroundColor = value;
			}
		}
		/// <summary>
		/// Color del marco del panel del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color de línea del cuadro que contiene el Arbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeBackSquareLineSerializableColor
		{
			get
			{
				return (this.appTreeBackSquareLineColor);
			}
			set
			{
				this.appTreeBackSquareLineColor = value;
			}
		}
		/// <summary>
		/// Ancho de linea del marco del panel del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Grosor de línea del cuadro que contiene el Arbol."),
		Browsable(true)]
		public float AppTreeBackSquareLineWidth
		{
			// Frame width as a float, so fractional widths such as 1.5 are kept.
			get
			{
				return (this.appTreeBackSquareLineWidth);
			}
			set
			{
				this.appTreeBackSquareLineWidth = value;
			}
		}
		/// <summary>
		/// Tamaño de los iconos del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Tamaño de las imágenes(iconos) del arbol."),
		Browsable(true)]
		public Size AppTreeImageSize
		{
			// Size is a value type, so callers get a copy. Changing Width or Height on the
			// returned value does not update this setting; assign a whole Size instead.
			get
			{
				return (this.appTreeImageSize);
			}
			set
			{
				this.appTreeImageSize = value;
			}
		}
		#endregion
		#region Propiedades de un nodo del arbol...

		/// <summary>
		/// Propiedad que determina El color del connector de los elementos del árbol.
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color del connector de los elementos del árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeNodeConnectorSerializableColor
		{
			get
			{
				return (this.appTreeNodeConnectorColor);
			}
			set
			{
				this.appTreeNodeConnectorColor = value;
			}
		}
		/// <summary>
		/// Propiedad que determina El estilo del connector de los elementos del árbol.
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Estilo del connector de los elementos del árbol."),
		Browsable(true)]
		public Infragistics.Win.UltraWinTree.NodeConnectorStyle AppTreeNodeConnectorStyle
		{
			get
			{
				return (this.appTreeNodeConnectorStyle);
			}
			set
			{
				this.appTreeNodeConnectorStyle = value;
			}
		}
		/// <summary>
		/// Propiedad que determina si se muestran las lineas connectoras de los elementos del árbol.
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Mostrar las lineas connectoras de los elementos del árbol?."),
		Browsable(true)]
		public bool AppTreeShowLines
		{
			// Plain flag with no coupling: turning it off leaves the connector colour and style
			// stored.
			get
			{
				return (this.appTreeShowLines);
			}
			set
			{
				this.appTreeShowLines = value;
			}
		}
		/// <summary>
		/// Propiedad que determina si se muestran los indicadores de Expansión de los elementos del árbol.
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Mostrar los indicadores de Expansión de los elementos del árbol?."),
		Browsable(true)]
		public Infragistics.Win.UltraWinTree.ShowExpansionIndicator AppTreeShowExpansionIndicator
		{
			get
			{
				return (this.appTreeShowExpansionIndicator);
			}
			set
			{
				this.appTreeShowExpansionIndicator = value;
			}
		}
		/// <summary>
		/// Propiedad que determina El Tipo de Nodos de los elementos del árbol, normales, con checkBox, etc...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Tipo de Nodos de los elementos del árbol, normales, con checkBox, etc..."),
		Browsable(true)]
		public Infragistics.Win.UltraWinTree.NodeStyle AppTreeNodeStyle
		{
			// Node style of the tree items, such as standard nodes or nodes with check boxes, as
			// the description lists.
			get
			{
				return (this.appTreeNodeStyle);
			}
			set
			{
				this.appTreeNodeStyle = value;
			}
		}
		/// <summary>
		/// Font de los elementos del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Fuente de los elementos del Árbol"),
		Browsable(true),
		Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		public SerializableFont AppTreeNodesSerializableFont
		{
			// Font for all tree nodes, kept apart from AppTreeTitleSerializableFont.
			get
			{
				return (this.appTreeNodesSerializableFont);
			}
			set
			{
				this.appTreeNodesSerializableFont = value;
			}
		}
		/// <summary>
		/// Color del texto de un elemento del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color del texto de un elemento de un Árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeNormalNodeForeSerializableColor
		{
			get
			{
				return (this.appTreeNormalNodeForeColor);
			}
			set
			{
				this.appTreeNormalNodeForeColor = value;
			}
		}
		/// <summary>
		/// Color de fondo del texto de un elemento del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color de fondo de la letra del texto de un elemento de un Árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeNormalNodeBackSerializableColor
		{
			get
			{
				return (this.appTreeNormalNodeBackColor);
			}
			set
			{
				this.appTreeNormalNodeBackColor = value;
			}
		}
		/// <summary>
		/// Color del texto de un elemento expandido del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color de texto de un elemento expandido de un Árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeExpandedNodeForeSerializableColor
		{
			get
			{
				return (this.appTreeExpandedNodeForeColor);
			}
			set
			{
				this.appTreeExpandedNodeForeColor = value;
			}
		}
		/// <summary>
		/// Color de fondo del texto de un elemento expandido del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color de fondo del texto de un elemento expandido de un Árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeExpandedNodeBackSerializableColor
		{
			get
			{
				return (this.appTreeExpandedNodeBackColor);
			}
			set
			{
				this.appTreeExpandedNodeBackColor = value;
			}
		}
		/// <summary>
		/// Color del texto de un elemento seleccionado del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color del texto de un elemento seleccionado de un Árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeSelectedNodeForeSerializableColor
		{
			get
			{
				return (this.appTreeSelectedNodeForeColor);
			}
			set
			{
				this.appTreeSelectedNodeForeColor = value;
			}
		}
		/// <summary>
		/// Color de fondo del texto de un elemento seleccionado del Arbol...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color de fondo del texto de un elemento seleccionado de un Árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeSelectedNodeBackSerializableColor
		{
			get
			{
				return (this.appTreeSelectedNodeBackColor);
			}
			set
			{
				this.appTreeSelectedNodeBackColor = value;
			}
		}
		/// <summary>
		/// Color del texto de un elemento del Arbol en MouseOver...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color del texto de un elemento en MouseOver de un Árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeHoverNodeForeSerializableColor
		{
			get
			{
				return (this.appTreeHoverNodeForeColor);
			}
			set
			{
				this.appTreeHoverNodeForeColor = value;
			}
		}
		/// <summary>
		/// Color de fondo del texto de un elemento del Arbol en MouseOver...
		/// </summary>
		[
		Bindable(true),
		Category("Panel Arbol"),
		Description("Color de fondo del texto de un elemento en MouseOver de un Árbol."),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor AppTreeHoverNodeBackSerializableColor
		{
			get
			{
				return (this.appTreeHoverNodeBackColor);
			}
			set
			{
				this.appTreeHoverNodeBackColor = value;
			}
		}
		#endregion
		#region Propiedades de los iconos de los diferentes paneles
		/// <summary>
		/// Icono empleado para la imagen "Browse"
		/// </summary>
		[
		Bindable(true),
		Category(""),
		Description(""),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string PanelBrowseFolderImages
		{
			// Icon file name for the "Browse" panel image.
			get
			{
				return (this.panelBrowseFolderImages);
			}
			set
			{
				this.panelBrowseFolderImages = value;
			}
		}
		/// <summary>
		/// Icono empleado para la imagen "CurrentImages"
		/// </summary>
		[
		Bindable(true),
		Category(""),
		Description(""),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string PanelCurrentImagesImages
		{
			get
			{
				return (this.panelCurrentImagesImages);
			}
			set
			{
				this.panelCurrentImagesImages = value;
			}
		}
		/// <summary>
		/// Icono empleado para la imagen "SelectedImages"
		/// </summary>
		[
		Bindable(true),
		Category(""),
		Description(""),
		Browsable(true),
		Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		public string PanelSelectedImagesImages
		{
			get
			{
				return (this.panelSelectedImagesImages);
			}
			set
			{
				this.panelSelectedImagesImages = value;
			}
		}
		#endregion
		#region Propiedades de los diferentes paneles
		/// <summary>
		/// Color de fondo del Panel de botones...
		/// </summary>
		[
		Bindable(true),
		Category("Barra Botones"),
		Description(""),
		Browsable(true),
		Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor SelectPicturesBackSerializableColor
		{
			// Button bar background colour, stored as given.
			get
			{
				return (this.selectPicturesBackSerializableColor);
			}
			set
			{
				this.selectPicturesBackSerializableColor = value;
			}
		}
		#endregion

		#endregion
	}
}
