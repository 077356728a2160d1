/*
 * Holds a flat set of appearance settings (fonts, colors, alignments, sizes, integer and float
 * measures, and strings edited as file names) and exposes each one through a public property that
 * reads and writes exactly one private field. The type is consumed as an IAppearanceBase, so other
 * code reads these values rather than this class doing any drawing itself. The attributes on each
 * property (description, category, editor, browsable, bindable) are metadata for designer-style
 * tools such as a PropertyGrid, which uses them to group, caption and edit the values. No method
 * here validates, converts or derives a value, and no call order is required: whatever was last
 * assigned is returned unchanged. There is no constructor, so every field starts at its type's
 * default until something assigns it.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System.Drawing;
using fenvavik.ViewInterfaces;

namespace fenvavik.utils
{
/// <summary>
/// Implements IAppearanceBase purely through auto-style properties over explicit backing fields.
/// Because no constructor or field initializer exists, a freshly created instance has every
/// value-type setting at its default (0, 0.0f, false, the zero enum member, an empty Size) and
/// every string empty-handed until assigned; whatever loads or builds an instance must set each
/// value it needs.
/// </summary>
public class SelectFolderAppearance : IAppearanceBase
{

    /// <summary>
    /// String settings for the folder tree, each edited in the property grid through
    /// RelativeFileNameEditor. Nothing in this class checks that a string names an existing file,
    /// so an empty, null or missing path is stored and returned as given, and any consumer must
    /// cope with it.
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
    /// Colors used when drawing the picture-selection area. Each is an independent
    /// SerializableColor; the class never relates one to another, so for example BackColor and
    /// BackColor2 can hold identical or contrasting values without any effect here.
    /// </summary>
    private SerializableColor appSelectPicturesBackColor;
    private SerializableColor appSelectPicturesBackColor2;
    private SerializableColor appSelectPicturesBackSelectionColor;
    private SerializableColor appSelectPicturesSelectedLineColor;
    private SerializableColor appSelectPicturesInfoTextColor;
    private SerializableColor appSelectPicturesLineSelectionColor;
    private SerializableColor appSelectPicturesSelectedBackColor1;
    private SerializableColor appSelectPicturesNoPictureTextColor;
    private SerializableColor appSelectPicturesNormalPictureLineColor;
    private SerializableColor appSelectPicturesSelectedBackTextColor;

    /// <summary>
    /// Settings for the picture list: two colors, two file-name strings and two integers. The
    /// integers default to 0 and accept any int, including negatives, because the setters store the
    /// value without range checks.
    /// </summary>
    private SerializableColor appPictureListNumberOfPicturesColor;
    private SerializableColor appPictureListTitleColor;
    private string appPictureListLogo;
    private string appPictureListBackTexture;
    private SerializableColor appPictureListImageOutlineColor;
    private int appPictureListMargin;
    private int appPictureListMinPixels;

    /// <summary>
    /// Font and color pairs for the rights text and the two right-hand buttons. Each font is paired
    /// with a separate color field; changing one member of a pair never touches the other.
    /// </summary>
    private SerializableFont appFenvavikRightsSerializableFont;
    private SerializableColor appFenvavikRightsTextColor;
    private SerializableFont appButtonRight1SerializableFont;
    private SerializableColor appButtonRight1TextColor;
    private SerializableFont appButtonRight2SerializableFont;
    private SerializableColor appButtonRight2TextColor;

    /// <summary>
    /// Settings for the tree panel. Several use Infragistics.Win.UltraWinTree enum types
    /// (NodeConnectorStyle, ShowExpansionIndicator, NodeStyle), so their allowed values are
    /// whatever those enums define, and an unassigned field holds the enum's zero value.
    /// </summary>
    private SerializableFont appTreeTitleSerializableFont;
    private SerializableColor appTreeTitleColor;
    private StringAlignment appTreeTitleAlignment;
    private SerializableColor appTreeTitleTabBackgroundColor;
    private SerializableColor appTreeBackSquareBackgroundColor;
    private SerializableColor appTreeBackSquareLineColor;
    /// <summary>
    /// A float width with no bounds; zero or negative values are stored unchanged, so any drawing
    /// code reading it decides what such values mean.
    /// </summary>
    private float appTreeBackSquareLineWidth;
    /// <summary>
    /// System.Drawing.Size is a struct, so this field holds its own copy; until assigned it equals
    /// Size.Empty, that is Width 0 and Height 0.
    /// </summary>
    private Size appTreeImageSize;
    private SerializableColor appTreeNodeConnectorColor;
    private NodeConnectorStyle appTreeNodeConnectorStyle;
    /// <summary>
    /// Defaults to false until assigned, so an instance that is never configured reports that lines
    /// are not shown.
    /// </summary>
    private bool appTreeShowLines;
    private ShowExpansionIndicator appTreeShowExpansionIndicator;
    private NodeStyle appTreeNodeStyle;
    private SerializableFont appTreeNodesSerializableFont;
    private SerializableColor appTreeNormalNodeForeColor;
    private SerializableColor appTreeNormalNodeBackColor;
    private SerializableColor appTreeExpandedNodeForeColor;
    private SerializableColor appTreeExpandedNodeBackColor;
    private SerializableColor appTreeSelectedNodeForeColor;
    private SerializableColor appTreeSelectedNodeBackColor;
    private SerializableColor appTreeHoverNodeForeColor;
    private SerializableColor appTreeHoverNodeBackColor;

    /// <summary>
    /// Settings for the information panel: title and content font/color pairs, four text-rectangle
    /// offsets, two StringAlignment values, a logo string with X/Y offsets, and background and line
    /// styling.
    /// </summary>
    private SerializableColor appInfoPanelTitleColor;
    private SerializableFont appInfoPanelTitleSerializableFont;
    private SerializableColor appInfoPanelContentColor;
    private SerializableFont appInfoPanelContentSerializableFont;
    private int appInfoPanelStringsRectOffsetLeft;
    private int appInfoPanelStringsRectOffsetRight;
    private int appInfoPanelStringsRectOffsetTop;
    private int appInfoPanelStringsRectOffsetBottom;
    /// <summary>
    /// StringAlignment defaults to its zero member, Near, so until set both alignments read as Near
    /// rather than Center or Far.
    /// </summary>
    private StringAlignment appInfoPanelHorizontalTextAlign;
    private StringAlignment appInfoPanelVerticalTextAlign;
    private string appInfoPanelLogo;
    private int appInfoPanelLogoOffsetX;
    private int appInfoPanelLogoOffsetY;
    private SerializableColor appInfoPanelBackColor;
    private SerializableColor appInfoPanelLineColor;
    private float appInfoPanelLineWidth;
    /// <summary>
    /// File-name strings for the textures and images of the button, bottom and top bars; like the
    /// other string fields they are stored without any check on content.
    /// </summary>
    private string appButtonPanelTexture;
    private string appBottomPanelTexture;
    private string appTopPanelTexture;
    private string appTopPanelLeftImage;
    private string appTopPanelRightImage;
    private string appBottomPanelLogo;

    /// <summary>
    /// Form-level background color and image, plus four strings for panel images, followed by
    /// per-button font, color and image settings for three left buttons.
    /// </summary>
    private SerializableColor formBackSerializableColor;
    private string formBackgroundImage;
    private string panelInfoImages;
    private string panelBrowseFolderImages;
    private string panelCurrentImagesImages;
    private string panelSelectedImagesImages;
    /// <summary>
    /// Each left button has three parallel fields (font, text color, image). They are independent:
    /// setting the image of button 1 changes nothing about its font or color.
    /// </summary>
    private SerializableFont appButtonLeft1SerializableFont;
    private SerializableColor appButtonLeft1TextColor;
    private string appButtonLeft1Image;
    private SerializableFont appButtonLeft2SerializableFont;
    private SerializableColor appButtonLeft2TextColor;
    private string appButtonLeft2Image;
    private SerializableFont appButtonLeft3SerializableFont;
    private SerializableColor appButtonLeft3TextColor;
    private string appButtonLeft3Image;

    /// <summary>
    /// Last backing field; it is exposed only through SelectPicturesBackSerializableColor near the
    /// end of the class.
    /// </summary>
    private SerializableColor selectPicturesBackSerializableColor;

    #region Árbol de Directorios y Ficheros

    /// <summary>
    /// The attribute set used on every property: DescriptionAttribute supplies the help text a
    /// PropertyGrid shows, CategoryAttribute picks the group it is listed under, Browsable(true)
    /// keeps it visible there, Bindable(true) marks it as a binding target, and EditorAttribute
    /// names the UITypeEditor subclass the grid opens to edit the value.
    /// </summary>
    [DescriptionAttribute("Icono para el escritorio.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeDesktopIcon
    {
      // The getter returns the backing field directly with no lazy loading or fallback, so an
      // unassigned setting comes back as its default.
      get
      {
          return appTreeDesktopIcon;
      }
      // The setter only stores the value: no validation, no trimming, and no change event is
      // raised, so code that already read this value will not learn that it changed.
      set
      {
        appTreeDesktopIcon = value;
      }
    }


    /// <summary>
    /// The public name is AppTreeMyPc while the field is appTreeMyPC. Reflection-based consumers
    /// such as the property grid and data binding see only the property name, so renaming the
    /// property changes what they look up, whereas renaming the field does not.
    /// </summary>
    [DescriptionAttribute("Icono para Mi PC.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeMyPc
    {
        get
        {
            return appTreeMyPC;
        }
        set
        {
            // Plain assignment, as in every setter here; assigning the same string twice has no
            // additional effect.
            appTreeMyPC = value;
        }
    }


    [DescriptionAttribute("Icono para Mis Documentos.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeMyDocuments
    {
        get
        {
            return appTreeMyDocuments;
        }
        set
        {
            appTreeMyDocuments = value;
        }
    }


    [DescriptionAttribute("Icono para Mis Imágenes.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeMyPictures
    {
        get
        {
            return appTreeMyPictures;
        }
        set
        {
            appTreeMyPictures = value;
        }
    }


    [DescriptionAttribute("Icono para Mi música.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeMyMusic
    {
        get
        {
            return appTreeMyMusic;
        }
        set
        {
            appTreeMyMusic = value;
        }
    }


    /// <summary>
    /// This and AppTreeExpandedFolderIcon are separate settings with no link between them; setting
    /// one never fills in the other, so a consumer that expects both must have both assigned.
    /// </summary>
    [DescriptionAttribute("Icono para la carpeta en modo normal.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeFolderIcon
    {
        get
        {
            return appTreeFolderIcon;
        }
        set
        {
            appTreeFolderIcon = value;
        }
    }


    [DescriptionAttribute("Icono para la carpeta abierta.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeExpandedFolderIcon
    {
        get
        {
            return appTreeExpandedFolderIcon;
        }
        set
        {
            appTreeExpandedFolderIcon = value;
        }
    }


    [DescriptionAttribute("Icono para unidad removible.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeRemovableUnit
    {
        get
        {
            return appTreeRemovableUnit;
        }
        set
        {
            appTreeRemovableUnit = value;
        }
    }


    [DescriptionAttribute("Icono para unidad local.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeLocalDisk
    {
        get
        {
            return appTreeLocalDisk;
        }
        set
        {
            appTreeLocalDisk = value;
        }
    }


    [DescriptionAttribute("Icono para unidad CDROM.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeCDUnit
    {
        get
        {
            return appTreeCDUnit;
        }
        set
        {
            appTreeCDUnit = value;
        }
    }


    [DescriptionAttribute("Icono para unidad de red.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public string AppTreeNetworkUnit
    {
        get
        {
            return appTreeNetworkUnit;
        }
        set
        {
            appTreeNetworkUnit = value;
        }
    }


    /// <summary>
    /// Font settings use SerializeFontEditor as their grid editor, while color settings use
    /// SerializeColorEditor; the editor chosen comes only from the EditorAttribute type, not from
    /// the property name or its category.
    /// </summary>
    [DescriptionAttribute("Fuente del titulo del panel del Arbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableFont AppTreeTitleSerializableFont
    {
        get
        {
            return appTreeTitleSerializableFont;
        }
        set
        {
            appTreeTitleSerializableFont = value;
        }
    }


    /// <summary>
    /// Exposed as AppTreeTitleSerializableColor but backed by appTreeTitleColor. Tree-panel color
    /// properties carry a SerializableColor suffix in their public names, while their fields and
    /// the picture-panel properties do not, so search by both forms when tracing a setting.
    /// </summary>
    [DescriptionAttribute("Color del título del panel del Arbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeTitleSerializableColor
    {
        get
        {
            return appTreeTitleColor;
        }
        set
        {
            appTreeTitleColor = value;
        }
    }


    /// <summary>
    /// No EditorAttribute here; for an enum type the property grid falls back to the enum's own
    /// type converter and offers its members as choices. Unassigned, this reads
    /// StringAlignment.Near.
    /// </summary>
    [DescriptionAttribute("Alineación horizontal del título del panel del Arbol.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public StringAlignment AppTreeTitleAlignment
    {
        get
        {
            return appTreeTitleAlignment;
        }
        set
        {
            // Any StringAlignment value is accepted, including a value cast from an int outside
            // the defined members, since the setter does not check it.
            appTreeTitleAlignment = value;
        }
    }


    [DescriptionAttribute("Color del tab del título del panel del Arbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeTitleTabBackgroundSerializableColor
    {
        get
        {
            return appTreeTitleTabBackgroundColor;
        }
        set
        {
            appTreeTitleTabBackgroundColor = value;
        }
    }


    [DescriptionAttribute("Color del fondo del cuadro que contiene el Arbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeBackSquareBackgroundSerializableColor
    {
        get
        {
            return appTreeBackSquareBackgroundColor;
        }
        set
        {
            appTreeBackSquareBackgroundColor = value;
        }
    }


    [DescriptionAttribute("Color de línea del cuadro que contiene el Arbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeBackSquareLineSerializableColor
    {
        get
        {
            return appTreeBackSquareLineColor;
        }
        set
        {
            appTreeBackSquareLineColor = value;
        }
    }


    /// <summary>
    /// Float width with no range check; a value such as 0 or -2.5f is stored and returned exactly
    /// as given.
    /// </summary>
    [DescriptionAttribute("Grosor de línea del cuadro que contiene el Arbol.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public float AppTreeBackSquareLineWidth
    {
        get
        {
            return appTreeBackSquareLineWidth;
        }
        set
        {
            appTreeBackSquareLineWidth = value;
        }
    }


    /// <summary>
    /// Because Size is a struct, reading this property yields a copy: code like
    /// AppTreeImageSize.Width = 16 does not compile, and changing a local copy has no effect.
    /// Assign a whole new Size, for example new Size(16, 16), to change it.
    /// </summary>
    [DescriptionAttribute("Tamaño de las imágenes(iconos) del arbol.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public Size AppTreeImageSize
    {
        get
        {
            return appTreeImageSize;
        }
        set
        {
            // The incoming Size is copied into the field, so later changes to the caller's
            // variable do not affect the stored value.
            appTreeImageSize = value;
        }
    }


    [DescriptionAttribute("Color del connector de los elementos del árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeNodeConnectorSerializableColor
    {
        get
        {
            return appTreeNodeConnectorColor;
        }
        set
        {
            appTreeNodeConnectorColor = value;
        }
    }


    /// <summary>
    /// Stores an Infragistics NodeConnectorStyle value; the class itself only holds it and draws
    /// nothing, so its effect depends on the code that reads it and applies it to a tree control.
    /// </summary>
    [DescriptionAttribute("Estilo del connector de los elementos del árbol.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public NodeConnectorStyle AppTreeNodeConnectorStyle
    {
        get
        {
            return appTreeNodeConnectorStyle;
        }
        set
        {
            appTreeNodeConnectorStyle = value;
        }
    }


    /// <summary>
    /// A plain bool: the grid shows it as a true/false choice, and it stays false until something
    /// sets it.
    /// </summary>
    [DescriptionAttribute("Mostrar las lineas connectoras de los elementos del árbol?.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public bool AppTreeShowLines
    {
        get
        {
            return appTreeShowLines;
        }
        set
        {
            appTreeShowLines = value;
        }
    }

    /// <summary>
    /// ShowExpansionIndicator is an Infragistics enum; this property just stores the selected
    /// member, and an unassigned instance reports the enum's zero value.
    /// </summary>
    [DescriptionAttribute("Mostrar los indicadores de Expansión de los elementos del árbol?.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public ShowExpansionIndicator AppTreeShowExpansionIndicator
    {
        get
        {
            return appTreeShowExpansionIndicator;
        }
        set
        {
            appTreeShowExpansionIndicator = value;
        }
    }


    /// <summary>
    /// NodeStyle is an Infragistics enum, stored without conversion.
    /// </summary>
    [DescriptionAttribute("Tipo de Nodos de los elementos del árbol, normales, con checkBox, etc...")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public NodeStyle AppTreeNodeStyle
    {
        get
        {
            return appTreeNodeStyle;
        }
        set
        {
            appTreeNodeStyle = value;
        }
    }


    [DescriptionAttribute("Fuente de los elementos del Árbol")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableFont AppTreeNodesSerializableFont
    {
        get
        {
            return appTreeNodesSerializableFont;
        }
        set
        {
            appTreeNodesSerializableFont = value;
        }
    }


    /// <summary>
    /// Node colors come in foreground/background pairs for four states: normal, expanded, selected
    /// and hover. The eight properties are independent, so a consumer wanting a full state style
    /// needs every pair assigned; none falls back to the normal pair.
    /// </summary>
    [DescriptionAttribute("Color del texto de un elemento de un Árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeNormalNodeForeSerializableColor
    {
        get
        {
            return appTreeNormalNodeForeColor;
        }
        set
        {
            appTreeNormalNodeForeColor = value;
        }
    }


    [DescriptionAttribute("Color de fondo de la letra del texto de un elemento de un Árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeNormalNodeBackSerializableColor
    {
        get
        {
            return appTreeNormalNodeBackColor;
        }
        set
        {
            appTreeNormalNodeBackColor = value;
        }
    }


    [DescriptionAttribute("Color de texto de un elemento expandido de un Árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeExpandedNodeForeSerializableColor
    {
        get
        {
            return appTreeExpandedNodeForeColor;
        }
        set
        {
            appTreeExpandedNodeForeColor = value;
        }
    }


    [DescriptionAttribute("Color de fondo del texto de un elemento expandido de un Árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeExpandedNodeBackSerializableColor
    {
        get
        {
            return appTreeExpandedNodeBackColor;
        }
        set
        {
            appTreeExpandedNodeBackColor = value;
        }
    }


    [DescriptionAttribute("Color del texto de un elemento seleccionado de un Árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeSelectedNodeForeSerializableColor
    {
        get
        {
            return appTreeSelectedNodeForeColor;
        }
        set
        {
            appTreeSelectedNodeForeColor = value;
        }
    }


    [DescriptionAttribute("Color de fondo del texto de un elemento seleccionado de un Árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeSelectedNodeBackSerializableColor
    {
        get
        {
            return appTreeSelectedNodeBackColor;
        }
        set
        {
            appTreeSelectedNodeBackColor = value;
        }
    }


    [DescriptionAttribute("Color del texto de un elemento en MouseOver de un Árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeHoverNodeForeSerializableColor
    {
        get
        {
            return appTreeHoverNodeForeColor;
        }
        set
        {
            appTreeHoverNodeForeColor = value;
        }
    }


    [DescriptionAttribute("Color de fondo del texto de un elemento en MouseOver de un Árbol.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Arbol")]
    public SerializableColor AppTreeHoverNodeBackSerializableColor
    {
        get
        {
            return appTreeHoverNodeBackColor;
        }
        set
        {
            // Last of the tree-panel settings; the hover background, like every color here, is
            // stored exactly as assigned.
            appTreeHoverNodeBackColor = value;
        }
    }


    #endregion


    #region Panel de Información

    /// <summary>
    /// Properties from here to the end of the region share the "Panel Info" category, so the
    /// property grid lists them together regardless of their order in the source.
    /// </summary>
    [DescriptionAttribute("Color del texto del título")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public SerializableColor AppInfoPanelTitleSerializableColor
    {
        get
        {
            return appInfoPanelTitleColor;
        }
        set
        {
            appInfoPanelTitleColor = value;
        }
    }


    [DescriptionAttribute("Fuente del texto del título")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public SerializableFont AppInfoPanelTitleSerializableFont
    {
        get
        {
            return appInfoPanelTitleSerializableFont;
        }
        set
        {
            appInfoPanelTitleSerializableFont = value;
        }
    }


    [DescriptionAttribute("Color del texto del contenido")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public SerializableColor AppInfoPanelContentSerializableColor
    {
        get
        {
            return appInfoPanelContentColor;
        }
        set
        {
            appInfoPanelContentColor = value;
        }
    }


    [DescriptionAttribute("Fuente del texto del contenido")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public SerializableFont AppInfoPanelContentSerializableFont
    {
        get
        {
            return appInfoPanelContentSerializableFont;
        }
        set
        {
            appInfoPanelContentSerializableFont = value;
        }
    }


    /// <summary>
    /// One of four independent text-rectangle offsets (left, right, top, bottom). Each accepts any
    /// int with no range check; a negative value is stored as given, and how it is applied is left
    /// to the code that reads these values.
    /// </summary>
    [DescriptionAttribute("Separacion izquierda del texto del Panel de Información")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public int AppInfoPanelStringsRectOffsetLeft
    {
        get
        {
            return appInfoPanelStringsRectOffsetLeft;
        }
        set
        {
            appInfoPanelStringsRectOffsetLeft = value;
        }
    }


    [DescriptionAttribute("Separacion derecha del texto del Panel de Información")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public int AppInfoPanelStringsRectOffsetRight
    {
        get
        {
            return appInfoPanelStringsRectOffsetRight;
        }
        set
        {
            appInfoPanelStringsRectOffsetRight = value;
        }
    }


    [DescriptionAttribute("Separacion superior del texto del Panel de Información")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public int AppInfoPanelStringsRectOffsetTop
    {
        get
        {
            return appInfoPanelStringsRectOffsetTop;
        }
        set
        {
            appInfoPanelStringsRectOffsetTop = value;
        }
    }


    [DescriptionAttribute("Separacion inferior del texto del Panel de Información")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public int AppInfoPanelStringsRectOffsetBottom
    {
        get
        {
            return appInfoPanelStringsRectOffsetBottom;
        }
        set
        {
            appInfoPanelStringsRectOffsetBottom = value;
        }
    }


    /// <summary>
    /// Horizontal and vertical alignment are kept as two separate StringAlignment settings; both
    /// default to Near, that is left and top, until assigned.
    /// </summary>
    [DescriptionAttribute("Alineación horizontal del texto.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public StringAlignment AppInfoPanelHorizontalTextAlign
    {
        get
        {
            return appInfoPanelHorizontalTextAlign;
        }
        set
        {
            appInfoPanelHorizontalTextAlign = value;
        }
    }


    [DescriptionAttribute("Alineación vertical del texto.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public StringAlignment AppInfoPanelVerticalTextAlign
    {
        get
        {
            return appInfoPanelVerticalTextAlign;
        }
        set
        {
            appInfoPanelVerticalTextAlign = value;
        }
    }


    /// <summary>
    /// Logo file-name string, edited with RelativeFileNameEditor and placed using the separate
    /// AppInfoPanelLogoOffsetX and AppInfoPanelLogoOffsetY integers that follow.
    /// </summary>
    [DescriptionAttribute("Logo del Panel de Información.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public string AppInfoPanelLogo
    {
        get
        {
            return appInfoPanelLogo;
        }
        set
        {
            appInfoPanelLogo = value;
        }
    }


    /// <summary>
    /// X and Y logo offsets are separate ints with no bounds; for example X = 5, Y = -3 is stored
    /// as exactly those two numbers.
    /// </summary>
    [DescriptionAttribute("Separación en X del Logo del borde del Panel de Información.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public int AppInfoPanelLogoOffsetX
    {
        get
        {
            return appInfoPanelLogoOffsetX;
        }
        set
        {
            appInfoPanelLogoOffsetX = value;
        }
    }


    [DescriptionAttribute("Separación en Y del Logo del borde del Panel de Información.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public int AppInfoPanelLogoOffsetY
    {
        get
        {
            return appInfoPanelLogoOffsetY;
        }
        set
        {
            appInfoPanelLogoOffsetY = value;
        }
    }


    [DescriptionAttribute("Color de fondo del Panel de Información.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public SerializableColor AppInfoPanelBackSerializableColor
    {
        get
        {
            return appInfoPanelBackColor;
        }
        set
        {
            appInfoPanelBackColor = value;
        }
    }


    [DescriptionAttribute("Color de linea del Panel de Información.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public SerializableColor AppInfoPanelLineSerializableColor
    {
        get
        {
            return appInfoPanelLineColor;
        }
        set
        {
            appInfoPanelLineColor = value;
        }
    }


    /// <summary>
    /// Float line width for the information panel, stored unchecked like
    /// AppTreeBackSquareLineWidth.
    /// </summary>
    [DescriptionAttribute("Grosor de linea del Panel de Información.")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("Panel Info")]
    public float AppInfoPanelLineWidth
    {
        get
        {
            return appInfoPanelLineWidth;
        }
        set
        {
            appInfoPanelLineWidth = value;
        }
    }

    #endregion


    #region Barra de Botones Superior
    

    /// <summary>
    /// The #region names are only source-code folding; grouping in the property grid follows
    /// CategoryAttribute, which for this texture is "Barra Botones".
    /// </summary>
    [DescriptionAttribute("Textura de fondo de la barra de botones.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Botones")]
    public string AppButtonPanelTexture
    {
        get
        {
            return appButtonPanelTexture;
        }
        set
        {
            appButtonPanelTexture = value;
        }
    }

    #endregion


    #region Barra Inferior

    /// <summary>
    /// This region's properties use category "Barra Inferior", so they appear in that group in the
    /// grid alongside the image properties of the left buttons further down, which use the same
    /// category.
    /// </summary>
    [DescriptionAttribute("Textura de fondo de la barra inferior.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Inferior")]
    public string AppBottomPanelTexture
    {
        get
        {
            return appBottomPanelTexture;
        }
        set
        {
            appBottomPanelTexture = value;
        }
    }


    /// <summary>
    /// Font for the rights text. Its companion color property below is edited with
    /// SerializeColorEditor; the two are told apart by type and editor, and both belong to the
    /// "Barra Inferior" category.
    /// </summary>
    [DescriptionAttribute("La fuente del texto 'Fenvavik Rights'")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Inferior")]
    public SerializableFont AppFenvavikRightsSerializableFont
    {
        get
        {
            return appFenvavikRightsSerializableFont;
        }
        set
        {
            appFenvavikRightsSerializableFont = value;
        }
    }


    /// <summary>
    /// Holds the color of the rights text; the editor type, not the description string, decides
    /// that the grid shows a color editor here.
    /// </summary>
    [DescriptionAttribute("La fuente del texto 'Fenvavik Rights'")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Inferior")]
    public SerializableColor AppFenvavikRightsTextSerializableColor
    {
        get
        {
            return appFenvavikRightsTextColor;
        }
        set
        {
            appFenvavikRightsTextColor = value;
        }
    }


    /// <summary>
    /// Bottom-bar logo file-name string, stored unchanged.
    /// </summary>
    [DescriptionAttribute("Imagen o logo que aparece a la izquierda de la barra inferior.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Inferior")]
    public string AppBottomPanelLogo
    {
        get
        {
            return appBottomPanelLogo;
        }
        set
        {
            appBottomPanelLogo = value;
        }
    }


    #endregion


    #region Barra Superior


    /// <summary>
    /// Top-bar texture, left image and right image are three independent strings in category "Barra
    /// Superior"; none defaults to another.
    /// </summary>
    [DescriptionAttribute("Textura de fondo de la barra superior.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Superior")]
    public string AppTopPanelTexture
    {
        get
        {
            return appTopPanelTexture;
        }
        set
        {
            appTopPanelTexture = value;
        }
    }


    [DescriptionAttribute("Imagen que aparece a la izquierda de la barra superior.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Superior")]
    public string AppTopPanelLeftImage
    {
        get
        {
            return appTopPanelLeftImage;
        }
        set
        {
            appTopPanelLeftImage = value;
        }
    }


    [DescriptionAttribute("Imagen que aparece a la derecha de la barra superior.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Superior")]
    public string AppTopPanelRightImage
    {
        get
        {
            return appTopPanelRightImage;
        }
        set
        {
            appTopPanelRightImage = value;
        }
    }


    #endregion

    #region ButtonPanel

    /// <summary>
    /// The attributes here are listed in a different order from earlier properties; attribute order
    /// has no effect, so grid grouping and editors behave the same.
    /// </summary>
    [CategoryAttribute("Barra Botones")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [DescriptionAttribute("La fuente del button Right1")]
    public SerializableFont AppButtonRight1SerializableFont
    {
        get
        {
            return appButtonRight1SerializableFont;
        }
        set
        {
            appButtonRight1SerializableFont = value;
        }
    }

    /// <summary>
    /// Right-button text color, paired with the font above; Right1 and Right2 are two parallel
    /// font/color pairs with no shared state.
    /// </summary>
    [CategoryAttribute("Barra Botones")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [DescriptionAttribute("El color del texto del button Right1")]
    public SerializableColor AppButtonRight1TextSerializableColor
    {
        get
        {
            return appButtonRight1TextColor;
        }
        set
        {
            appButtonRight1TextColor = value;
        }
    }

    [CategoryAttribute("Barra Botones")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [DescriptionAttribute("La fuente del button Right2")]
    public SerializableFont AppButtonRight2SerializableFont
    {
        get
        {
            return appButtonRight2SerializableFont;
        }
        set
        {
            appButtonRight2SerializableFont = value;
        }
    }

    /// <summary>
    /// Last of the right-button settings, in category "Barra Botones" like the other button fonts
    /// and colors.
    /// </summary>
    [CategoryAttribute("Barra Botones")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [DescriptionAttribute("El color del texto del button Right2")]
    public SerializableColor AppButtonRight2TextSerializableColor
    {
        get
        {
            return appButtonRight2TextColor;
        }
        set
        {
            appButtonRight2TextColor = value;
        }
    }
    #endregion


    #region Panel de Fotos

    /// <summary>
    /// Picture-panel colors share the "Pictures" category. Their property names match their field
    /// names exactly, unlike the tree and info panel colors, whose public names add a
    /// SerializableColor suffix.
    /// </summary>
    [DescriptionAttribute("Color de fondo 1 del fondo.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesBackColor
    {
        get
        {
            return appSelectPicturesBackColor;
        }
        set
        {
            appSelectPicturesBackColor = value;
        }
    }


    [DescriptionAttribute("Color de fondo 2 del fondo.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesBackColor2
    {
        get
        {
            return appSelectPicturesBackColor2;
        }
        set
        {
            appSelectPicturesBackColor2 = value;
        }
    }


    /// <summary>
    /// Background and line colors used for the drag-selection rectangle are kept as two separate
    /// settings.
    /// </summary>
    [DescriptionAttribute("Color de fondo de la selección (recuadro mouseDrag).")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesBackSelectionColor
    {
        get
        {
            return appSelectPicturesBackSelectionColor;
        }
        set
        {
            appSelectPicturesBackSelectionColor = value;
        }
    }


    [DescriptionAttribute("Color de línea de la selección (recuadro mouseDrag).")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesSelectedLineColor
    {
        get
        {
            return appSelectPicturesSelectedLineColor;
        }
        set
        {
            appSelectPicturesSelectedLineColor = value;
        }
    }


    [DescriptionAttribute("Color del texto de información (filename & pixels)")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesInfoTextColor
    {
        get
        {
            return appSelectPicturesInfoTextColor;
        }
        set
        {
            appSelectPicturesInfoTextColor = value;
        }
    }


    [DescriptionAttribute("Color de linea de imagen seleccionada")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesLineSelectionColor
    {
        get
        {
            return appSelectPicturesLineSelectionColor;
        }
        set
        {
            appSelectPicturesLineSelectionColor = value;
        }
    }


    /// <summary>
    /// Background color for a selected picture; AppSelectPicturesSelectedBackTextColor further down
    /// is a separate setting, used behind the file name when a picture is selected.
    /// </summary>
    [DescriptionAttribute("Color de fondo de la imagen seleccionada...")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesSelectedBackColor1
    {
        get
        {
            return appSelectPicturesSelectedBackColor1;
        }
        set
        {
            appSelectPicturesSelectedBackColor1 = value;
        }
    }


    [DescriptionAttribute("Color de texto del texto cargando...")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesNoPictureTextColor
    {
        get
        {
            return appSelectPicturesNoPictureTextColor;
        }
        set
        {
            appSelectPicturesNoPictureTextColor = value;
        }
    }


    [DescriptionAttribute("Color de línea del borde de la imagen...")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesNormalPictureLineColor
    {
        get
        {
            return appSelectPicturesNormalPictureLineColor;
        }
        set
        {
            appSelectPicturesNormalPictureLineColor = value;
        }
    }


    [DescriptionAttribute("Color de fondo del nombre de archivo cuando esta la imagen seleccionada.")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Pictures")]
    public SerializableColor AppSelectPicturesSelectedBackTextColor
    {
        get
        {
            return appSelectPicturesSelectedBackTextColor;
        }
        set
        {
            appSelectPicturesSelectedBackTextColor = value;
        }
    }

    #endregion


    #region Panel de Lista de Fotos

    /// <summary>
    /// Picture-list settings share the "PictureList" category.
    /// </summary>
    [DescriptionAttribute("Color del texto que indica el numero de fotos seleccionado")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("PictureList")]
    public SerializableColor AppPictureListNumberOfPicturesColor
    {
        get
        {
            return appPictureListNumberOfPicturesColor;
        }
        set
        {
            appPictureListNumberOfPicturesColor = value;
        }
    }

    [DescriptionAttribute("Color del título")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("PictureList")]
    public SerializableColor AppPictureListTitleColor
    {
        get
        {
            return appPictureListTitleColor;
        }
        set
        {
            appPictureListTitleColor = value;
        }
    }


    [DescriptionAttribute("Icono de arriba a la izquierda.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("PictureList")]
    public string AppPictureListLogo
    {
        get
        {
            return appPictureListLogo;
        }
        set
        {
            appPictureListLogo = value;
        }
    }


    /// <summary>
    /// Both this texture string and AppPictureListLogo carry the same DescriptionAttribute text, so
    /// in the grid they are told apart only by their property names.
    /// </summary>
    [DescriptionAttribute("Icono de arriba a la izquierda.")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("PictureList")]
    public string AppPictureListBackTexture
    {
        get
        {
            return appPictureListBackTexture;
        }
        set
        {
            appPictureListBackTexture = value;
        }
    }


    [DescriptionAttribute("Color del borde Outline que se pinta alrededor de las fotos")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("PictureList")]
    public SerializableColor AppPictureListImageOutlineColor
    {
        get
        {
            return appPictureListImageOutlineColor;
        }
        set
        {
            appPictureListImageOutlineColor = value;
        }
    }


    /// <summary>
    /// Integer margin between pictures, defaulting to 0 and stored without bounds, so negative
    /// margins are accepted.
    /// </summary>
    [DescriptionAttribute("Margen entre fotos")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("PictureList")]
    public int AppPictureListMargin
    {
        get
        {
            return appPictureListMargin;
        }
        set
        {
            appPictureListMargin = value;
        }
    }


    /// <summary>
    /// Integer pixel limit, stored as given; a value of 0, the default, is kept like any other
    /// number.
    /// </summary>
    [DescriptionAttribute("Pixels limite por denajo de los cuales no se reducen mas las fotos")]
    [Browsable(true)]
    [BindableAttribute(true)]
    [CategoryAttribute("PictureList")]
    public int AppPictureListMinPixels
    {
        get
        {
            return appPictureListMinPixels;
        }
        set
        {
            appPictureListMinPixels = value;
        }
    }

    #endregion


    #region Form


    /// <summary>
    /// The Form-region properties carry empty strings for both description and category, so the
    /// grid shows no help text for them.
    /// </summary>
    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("")]
    public SerializableColor FormBackSerializableColor
    {
        get
        {
            return formBackSerializableColor;
        }
        set
        {
            formBackSerializableColor = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("")]
    public string FormBackgroundImage
    {
        get
        {
            return formBackgroundImage;
        }
        set
        {
            formBackgroundImage = value;
        }
    }


    /// <summary>
    /// Four panel-image strings follow the same pass-through pattern: each maps to exactly one
    /// field and is edited with RelativeFileNameEditor.
    /// </summary>
    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("")]
    public string PanelInfoImages
    {
        get
        {
            return panelInfoImages;
        }
        set
        {
            panelInfoImages = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("")]
    public string PanelBrowseFolderImages
    {
        get
        {
            return panelBrowseFolderImages;
        }
        set
        {
            panelBrowseFolderImages = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("")]
    public string PanelCurrentImagesImages
    {
        get
        {
            return panelCurrentImagesImages;
        }
        set
        {
            panelCurrentImagesImages = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("")]
    public string PanelSelectedImagesImages
    {
        get
        {
            return panelSelectedImagesImages;
        }
        set
        {
            panelSelectedImagesImages = value;
        }
    }
    #endregion

    #region Barra Inferior

    /// <summary>
    /// Within this region the categories are mixed: each left button's font and text color use
    /// "Barra Botones", while its image uses "Barra Inferior", so in the property grid a button's
    /// settings appear under two different groups.
    /// </summary>
    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Botones")]
    public SerializableFont AppButtonLeft1SerializableFont
    {
        get
        {
            return appButtonLeft1SerializableFont;
        }
        set
        {
            appButtonLeft1SerializableFont = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Botones")]
    public SerializableColor AppButtonLeft1TextSerializableColor
    {
        get
        {
            return appButtonLeft1TextColor;
        }
        set
        {
            appButtonLeft1TextColor = value;
        }
    }


    /// <summary>
    /// Image file-name string for left button 1, stored independently of that button's font and
    /// color.
    /// </summary>
    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Inferior")]
    public string AppButtonLeft1Image
    {
        get
        {
            return appButtonLeft1Image;
        }
        set
        {
            appButtonLeft1Image = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Botones")]
    public SerializableFont AppButtonLeft2SerializableFont
    {
        get
        {
            return appButtonLeft2SerializableFont;
        }
        set
        {
            appButtonLeft2SerializableFont = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Botones")]
    public SerializableColor AppButtonLeft2TextSerializableColor
    {
        get
        {
            return appButtonLeft2TextColor;
        }
        set
        {
            appButtonLeft2TextColor = value;
        }
    }


    /// <summary>
    /// Left button 2 image, following the same pattern as button 1: a string edited with
    /// RelativeFileNameEditor under "Barra Inferior".
    /// </summary>
    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Inferior")]
    public string AppButtonLeft2Image
    {
        get
        {
            return appButtonLeft2Image;
        }
        set
        {
            appButtonLeft2Image = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Botones")]
    public SerializableFont AppButtonLeft3SerializableFont
    {
        get
        {
            return appButtonLeft3SerializableFont;
        }
        set
        {
            appButtonLeft3SerializableFont = value;
        }
    }


    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Botones")]
    public SerializableColor AppButtonLeft3TextSerializableColor
    {
        get
        {
            return appButtonLeft3TextColor;
        }
        set
        {
            appButtonLeft3TextColor = value;
        }
    }


    /// <summary>
    /// Left button 3 image; the three left buttons share no fields, so each must be configured
    /// separately.
    /// </summary>
    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Inferior")]
    public string AppButtonLeft3Image
    {
        get
        {
            return appButtonLeft3Image;
        }
        set
        {
            appButtonLeft3Image = value;
        }
    }

    #endregion


    #region Back Pictures


    /// <summary>
    /// The only property in the Back Pictures region; its category is "Barra Botones", so the grid
    /// lists it with the button settings. It is distinct from AppSelectPicturesBackColor and
    /// AppSelectPicturesBackColor2, and setting one does not update the others.
    /// </summary>
    [DescriptionAttribute("")]
    [Browsable(true)]
    [EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
    [BindableAttribute(true)]
    [CategoryAttribute("Barra Botones")]
    public SerializableColor SelectPicturesBackSerializableColor
    {
        get
        {
            return selectPicturesBackSerializableColor;
        }
        set
        {
            // Plain assignment, as in every setter in the class; no other field changes when this
            // value is set.
            selectPicturesBackSerializableColor = value;
        }
    }

    #endregion


}
}
