/*
 * Loads display data for a list of files on a background thread. For each file it reads the image
 * size, date and, when present, the EXIF shooting data, and gives it a thumbnail taken from an
 * embedded preview, the folder's Thumbs.db or a newly generated one. Files that cannot be decoded
 * as images get a shell icon chosen by extension instead. Results are written into the caller's
 * ImageDisplayInfo array in place and cached in hashtables keyed by path or extension, so a later
 * run over the same files reuses them. Callers set Infos, subscribe to the events and call Start,
 * and Stop raises a flag that the loop checks between steps. A natural-order comparer for tree
 * nodes and two holders of default UI text sit alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Drawing;

using fenvavik.utils.Image;
using fenvavik.ProfessionalAlbumModel;
using fenvavik.ThumbDBLib;

using Infragistics.Win.UltraWinTree;

namespace fenvavik.utils
{
    /// <summary>
    /// Orders tree nodes by their Text using natural ordering. An argument that is not an
    /// UltraTreeNode makes the cast throw, and a null argument makes reading Text throw.
    /// </summary>
    public class NodeComparer_ : IComparer
    {
        /// <summary>
        /// One sorter instance is reused for every comparison this comparer makes.
        /// </summary>
        NaturalSorter ns = new NaturalSorter();
        #region IComparer Members

        public int Compare(object x, object y)
        {
            UltraTreeNode ut1 = (UltraTreeNode)x;
            UltraTreeNode ut2 = (UltraTreeNode)y;

            return ns.Compare(ut1.Text, ut2.Text);
        }
        #endregion
    }

    
    /// <summary>
    /// State is shared between the calling thread and the worker thread: the end and started flags,
    /// the three caches and the infos array. The instance owns the cached bitmaps, and ClearAll
    /// frees them.
    /// </summary>
    public class SelectPicturesViewControlFileInfoLoader
    {
        /// <summary>
        /// Set only by the Infos setter, it bounds the loop and is the divisor of the progress
        /// percentage. With zero, the loop does not run and AllPicturesLoaded is raised at once.
        /// </summary>
        private int numInfos = 0;

        /// <summary>
        /// Set by Stop and polled by RunLoad between steps, so a run ends at the next check instead
        /// of at the end of the list.
        /// </summary>
        private bool end = false;
        /// <summary>
        /// True from Start until the worker finishes or Stop has joined it. Start uses it to stop
        /// an earlier run before launching a new one.
        /// </summary>
        private bool started = false;

        /// <summary>
        /// Below 160 the embedded preview is tried first. At 160 or more that step is skipped and
        /// the thumbnail comes from Thumbs.db or is generated. The default 112 takes the embedded
        /// route.
        /// </summary>
        private int thumbWidth = 112;

        /// <summary>
        /// Tamaño del bloque de imagenes que debe refrescar
        /// </summary>
        private const int pictureBunch = 2;
        
        private ImageDisplayInfo[] infos;
        /// <summary>
        /// The worker writes results into this same array, and there is no getter, so callers read
        /// results through their own reference to it. It must be set before Start, and a null value
        /// throws on Length.
        /// </summary>
        public ImageDisplayInfo[] Infos
        {
            set 
            {
                this.infos = value;
                this.numInfos = value.Length;
            }
        }

        /// <summary>
        /// Se lanza cuando se han cargado unas tandas de imágenes
        /// </summary>
        private EventHandler somePicturesLoadedHandler = null;
        /// <summary>
        /// The synchronized accessors lock on the instance, so subscriptions made from different
        /// threads do not interleave.
        /// </summary>
        public event EventHandler SomePicturesLoaded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                somePicturesLoadedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                somePicturesLoadedHandler -= value;
            }
        }
        /// <summary>
        /// Se lanza cuando ya han cargado todas las imágenes
        /// </summary>
        private EventHandler allPicturesLoadedHandler = null;
        /// <summary>
        /// Raised once per run, only when the loop reached the end without Stop.
        /// </summary>
        public event EventHandler AllPicturesLoaded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                allPicturesLoadedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                allPicturesLoadedHandler -= value;
            }
        }
        /// <summary>
        /// Progreso de la carga de todas las imágenes
        /// </summary>
        private Progress progressHandler = null;
        /// <summary>
        /// Receives an integer percentage once per file, before that file is processed.
        /// </summary>
        public event Progress OnProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                progressHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                progressHandler -= value;
            }
        }

        /// <summary>
        /// Decoder used for every image read. It is either built here from a codec folder or shared
        /// with the caller.
        /// </summary>
        private ImageProcessing improc;
        
        /// <summary>
        /// A new thread is created on each Start, and Stop joins the current one.
        /// </summary>
        private Thread runner;

        /// <summary>
        /// contiene todos los thumbs que se han cargado
        /// </summary>
        private Hashtable AllThePics;

        /// <summary>
        /// cada extensión tiene un icono
        /// </summary>
        private Hashtable Icons;

        /// <summary>
        /// todas las imágenes que no son imágenes
        /// </summary>
        private Hashtable AllTheNoPics;

        /// <summary>
        /// A new width affects only thumbnails made afterwards. Bitmaps already in AllThePics keep
        /// the size they were made at.
        /// </summary>
        public int ThumbWidth
        {
            get
            {
                return thumbWidth;
            }
            set
            {
                thumbWidth = value;
            }
        }
        /// <summary>
        /// Builds its own decoder from the codec folder, creates the caches and warms the decoder.
        /// A missing folder makes Directory.GetFiles throw out of the constructor.
        /// </summary>
        public SelectPicturesViewControlFileInfoLoader(string pathCodecs)
        {
            improc = new ImageProcessing(pathCodecs);
            AllThePics = new Hashtable();
            Icons = new Hashtable();
            AllTheNoPics = new Hashtable();
            ForceLoadDll(pathCodecs);
            end = false;
            
        }

        /// <summary>
        /// Shares the caller's decoder and warms it using that decoder's own codec folder.
        /// </summary>
        public SelectPicturesViewControlFileInfoLoader(ImageProcessing improc)
        {
            this.improc = improc;
            AllThePics = new Hashtable();
            Icons = new Hashtable();
            AllTheNoPics = new Hashtable();
            ForceLoadDll(improc.PathCodecs);
            end = false;
        }

        /// <summary>
        /// Vacía todo lo que guarda en su interior
        /// </summary>
        public void ClearAll()
        {
            // Disposes every cached bitmap and empties the caches. The entries in infos hold the
            // same bitmap objects, so afterwards they refer to disposed bitmaps.
            if (AllThePics != null)
            {
                foreach (Bitmap b in AllThePics.Values)
                {
                    b.Dispose();
                }
                AllThePics.Clear();
            }
            if (Icons != null)
            {
                foreach (Bitmap b in Icons.Values)
                {
                    b.Dispose();
                }
                Icons.Clear();
            }
            if (AllTheNoPics != null)
            {
                foreach (ImageDisplayInfo noPicInfo in AllTheNoPics.Values)
                {
                    noPicInfo.Bitmap.Dispose();
                }
                AllTheNoPics.Clear();
            }
        }
        /// <summary>
        /// Runs ClearAll on the finalizer thread when the loader is collected.
        /// </summary>
        ~SelectPicturesViewControlFileInfoLoader()
        {
            ClearAll();
        }

        /// <summary>
        /// Como la primera llamada es más lenta que las otras... le forzamos una llamada inconsecuente
        /// </summary>
        /// <param name="path"></param>
        private void ForceLoadDll(string path)
        {
            // Only the first file GetFiles returns is read, and its result is discarded.
            // Exceptions from the directory read or the decoder are not caught here and reach the
            // constructor.
            string[] files = Directory.GetFiles(path);
            int width = 0, height = 0;
            string exif = null;
            if (files.Length > 0)
            {
                improc.GetImageInfo(files[0], ref width, ref height, ref exif);
            }
        }

        /// <summary>
        /// Worker body. For each file it finds the folder's Thumbs.db, reports progress, then fills
        /// the info from one of three caches or from disk, and raises SomePicturesLoaded according
        /// to the bunch rule.
        /// </summary>
        private void RunLoad()
        {
            string exif = null;
            ImageDisplayInfo info = null;
            int numReadBeforeThumbsDb = 0;
            // contiene todos los thumbsdb que hay en la carpeta seleccionada para que no se recarguen siempre
            Hashtable buffThumbDB = new Hashtable();
            for (int i = 0; i < numInfos && !end; i++)
            {
                // Derives the folder's Thumbs.db path by replacing the file name inside the full
                // path; the lower-cased path is a stable key in buffThumbDB, so each folder's cache
                // is opened once per run, while the file itself is looked up by its real path. If
                // the name also appears in a folder name, every occurrence is replaced.
                string thumbsPath = infos[i].OriginalName.Replace(infos[i].Name, "Thumbs.db");
                string thumbsKey = thumbsPath.ToLower();

                ThumbDB thumbsDb = null;


                // Only Thumbs.db files that exist are cached. A folder without one repeats the
                // File.Exists check for each of its files.
                if (!buffThumbDB.ContainsKey(thumbsKey))
                {
                    if (System.IO.File.Exists(thumbsPath))
                    {
                        thumbsDb = new ThumbDB(thumbsPath);
                        buffThumbDB.Add(thumbsKey, thumbsDb);
                    }
                    else
                    {
                        thumbsDb = null;
                    }
                }
                else
                {
                    thumbsDb = (ThumbDB)buffThumbDB[thumbsKey];
                }

                if (progressHandler != null)
                {
                    // Integer division. With 3 files the values are 33, 66 and 100, and 100 is
                    // reported before the last file is loaded.
                    progressHandler((i + 1) * 100 / numInfos);
                }

                #region LAZY....
                info = infos[i];
                string path = info.OriginalName;

                // Name is overwritten only after the Thumbs.db path was derived above, so that
                // derivation used the Name the caller supplied.
                info.Name = Path.GetFileName(path);

                // Upper-casing makes the extension a case-insensitive key into Icons, so ".jpg"
                // and ".JPG" share one icon.
                string Ext = Path.GetExtension(path).ToUpper();
                int w = 0, h = 0;

                // When true, SomePicturesLoaded fires for this file whatever its index. When
                // false, the bunch rule below decides.
                bool thereAreNewPictures = false;
                FileInfo fi = new FileInfo(path);

                try
                {
                    // A file remembered as a non-image is not decoded again. Its stored date,
                    // bitmap and size are copied in the else branch.
                    if (!AllTheNoPics.ContainsKey(path))
                    {
                        // Each break leaves the loop with end set, so AllPicturesLoaded is not
                        // raised for a stopped run.
                        if (end) break;
                        // A true result means the decoder recognized the file and filled w, h and
                        // exif. A false result sends it to the icon branch.
                        if (improc.GetImageInfo(path, ref w, ref h, ref exif))
                        {
                            if (end) break;
                            info.Width = w;
                            info.Height = h;
                            // If the file has vanished, Length throws, and the outer catch treats
                            // the file as a non-image.
                            info.FileSize = (ulong)fi.Length;
                            info.Date = improc.ObtainDate(path);

                            // Size, date and file size are refreshed on every run, but the
                            // EXIF-derived fields are filled only when the bitmap is not yet
                            // cached.
                            if (!AllThePics.ContainsKey(path))
                            {

                                Bitmap bits = null;
                                if (thumbWidth < 160)
                                {
                                    try
                                    {
                                        // If reading the embedded preview throws, a thumbnail is
                                        // generated at thumbWidth instead. Either way bits is
                                        // usually set, and the Thumbs.db step is skipped.
                                        bits = improc.ReadStampAsBitmap(path);
                                    }
                                    catch (Exception)
                                    {
                                        // Si no hay embebido, lo creamos
                                        bits = improc.GenerateBitmapThumbnail(path, thumbWidth);
                                    }
                                    if (bits != null)
                                    {
                                        // A landscape preview of a portrait image is rotated in
                                        // place from the EXIF data. For example, a 160x120 preview
                                        // of a 3000x4000 photo is rotated.
                                        if (bits.Width > bits.Height && h > w)
                                        {
                                            // Imagen guardada en landscape??
                                            improc.ApplyManualExifRotationBitmap(bits, exif);
                                        }
                                    }
                                }
                                if (end) break;
                                // Reached when the embedded route gave nothing or was skipped
                                // because thumbWidth is 160 or more. The entry is looked up by the
                                // file name set above.
                                if (bits == null)
                                {
                                    // No lo ha podido leer de EMBEBIDO! Copilla winxp!!!
                                    // Leemos de Thumbs.db
                                    try
                                    {
                                        if (thumbsDb != null)
                                        {
                                            using (System.Drawing.Image im = thumbsDb.GetThumbnailImage(infos[i].Name))
                                            {
                                                // Copying into a new Bitmap gives a bitmap that
                                                // outlives the Image released by the using block.
                                                bits = new System.Drawing.Bitmap(im);
                                                im.Dispose();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        Trace.WriteLine("No se ha podido extraer la imagen de Thumbs.db. Se extraerá de forma normal.");
                                        // A Thumbs.db failure leaves bits null, so the thumbnail
                                        // is generated in the next step.
                                        bits = null;
                                    }
                                  

                                }
                                else
                                {
                                    numReadBeforeThumbsDb++;
                                }

                                // Only a thumbnail generated here or a non-image marks the file as
                                // new. Bitmaps from a preview or Thumbs.db follow the bunch rule
                                // instead.
                                if (bits == null)
                                {
                                    // No lo ha podido leer!
                                    bits = improc.GenerateBitmapThumbnail(path, thumbWidth);

                                    thereAreNewPictures = true;
                                }
                                else
                                {
                                    thereAreNewPictures = false;
                                }
                                if (end) break;

                                // The exception is caught by the outer catch, which gives the file
                                // an icon and remembers it as a non-image.
                                if (bits == null)
                                {
                                    // No se ha podido decodificar
                                    throw new Exception("Cosa rara");
                                }
                                info.Bitmap = bits;

                                try
                                {
                                    // EXIF presence is judged only by the DateTimeDigitized tag.
                                    // Any exception while reading it counts as no EXIF.
                                    info.HasExif = improc.ReadExif(path, "DateTimeDigitized") != null;
                                }
                                catch
                                {
                                    info.HasExif = false;
                                }
                                if (info.HasExif)
                                {

                                    info.FocalLength = improc.ObtainFocalLength(path);

                                    int exposureMode = improc.ObtainExposureMode(path);
                                    // Follows the EXIF ExposureMode values, where 0 is auto, 1 is
                                    // manual and 2 is auto bracket. Any other value maps to
                                    // Undefined.
                                    switch (exposureMode)
                                    {
                                        case 0:
                                            info.ExposureMode = ExposureModeType.Auto;
                                            break;

                                        case 1:
                                            info.ExposureMode = ExposureModeType.Manual;
                                            break;

                                        case 2:
                                            info.ExposureMode = ExposureModeType.AutoBracket;
                                            break;

                                        default:
                                            info.ExposureMode = ExposureModeType.Undefined;
                                            break;
                                    }
                                    info.Aperture = improc.ObtainAperture(path);
                                    Leadtools.RasterMetadataURational exposureTime = improc.ObtainExposureTime(path);
                                    // The unsigned rational parts are cast to int to build the
                                    // Rational.
                                    info.Exposure = new Rational((int)exposureTime.Numerator, (int)exposureTime.Denominator);
                                    Rational etr = info.Exposure;
                                    string normalize = "";
                                    // Worked values: 1/250 has remainder 1 and gives "1/250", 10/5
                                    // has remainder 0 and gives "2", and 3/6 stays "3/6" because
                                    // the fraction is not reduced. A zero denominator gives "0".
                                    if (etr.Denominator != 0)
                                    {
                                        int remainder;
                                        long quotient = Math.DivRem(etr.Numerator, etr.Denominator, out remainder);
                                        if (remainder == 0)
                                        {
                                            normalize = quotient.ToString();
                                        }
                                        else
                                        {
                                            normalize = String.Format("{0}/{1}", etr.Numerator, etr.Denominator);
                                        }
                                    }
                                    else
                                    {
                                        normalize = "0";
                                    }

                                    // The localized format receives the exposure text as {0} and
                                    // the aperture as {1}.
                                    info.ExposureApertureResolved = String.Format(ImageDisplayLocalization.LocaleExposureAperture, normalize, info.Aperture);

                                    // Raw EXIF codes are cast straight to the enums. Codes outside
                                    // the enums fall to the default case in the resolvers.
                                    info.ExposureProgram = (ExposureProgramType)improc.ObtainExposureProgram(path);

                                    info.MeteringMode = (MeteringModeType)improc.ObtainMeteringMode(path);


                                    // EXIF Flash bits: bit 0 is fired, bits 3 and 4 (mask 24) are
                                    // the mode, and bit 6 (mask 64) is red-eye. The mode is not
                                    // shifted, so it stays 0, 8, 16 or 24. For example, 25 gives
                                    // fired, mode 24 and no red-eye.
                                    short flash = improc.ObtainFlash(path);
                                    info.Flash = (flash & 1) == 1;
                                    info.RedEyeReduction = (flash & 64) == 64;
                                    info.FlashMode = (FlashMode)(flash & 24);
                                    
                                    info.Make = improc.ObtainMake(path);
                                    info.Model = improc.ObtainModel(path);

                                    info.FlashResolved = ResolveFlash(info.Flash, info.RedEyeReduction, info.FlashMode);
                                    info.MeteringModeResolved = ResolveMeteringMode(info.MeteringMode);
                                    info.ExposureProgramResolved = ResolveExposureProgram(info.ExposureProgram);
                                    info.ExposureModeResolved = ResolveExposureMode(info.ExposureMode);
                                }

                                // The path was checked absent above, so Add does not meet a
                                // duplicate key here.
                                AllThePics.Add(path, bits);
                            }
                            else
                            {
                                // The cached bitmap is reused, and the EXIF fields are left as the
                                // info already held them.
                                info.Bitmap = (Bitmap)AllThePics[path];
                                thereAreNewPictures = false;
                            }

                        }
                        else
                        {
                            // No es imagen: en este caso ponemos un icono genérico o uno relacionado con la extensión asociada
                            if (!Icons.ContainsKey(Ext))
                            {
                                // The shell icon is taken from the first file seen with this
                                // extension and then shared by all later files with it. Without an
                                // icon, a 32x32 black bitmap is used.
                                System.Drawing.Icon thisIcon = IconReader.GetFileIcon(path, IconReader.IconSize.Large, false);
                                if (thisIcon != null)
                                {
                                    info.Bitmap = thisIcon.ToBitmap();
                                }
                                else
                                {
                                    info.Bitmap = new Bitmap(32, 32);
                                    Graphics g = Graphics.FromImage(info.Bitmap);
                                    g.Clear(System.Drawing.Color.Black);
                                    g.Dispose();
                                }
                                Icons.Add(Ext, info.Bitmap);
                            }
                            else
                            {
                                info.Bitmap = (Bitmap)Icons[Ext];
                            }

                            // Non-images get the file's creation time rather than an image date.
                            info.Date = fi.CreationTime;
                            info.FileSize = (ulong)fi.Length;

                            // A separate record keeps the bitmap, date and size, so later runs can
                            // restore them without reading the disk.
                            ImageDisplayInfo noPicInfo = new ImageDisplayInfo();
                            noPicInfo.OriginalName = info.OriginalName;
                            noPicInfo.Name = info.Name;
                            noPicInfo.Bitmap = info.Bitmap;
                            noPicInfo.Width = 0;
                            noPicInfo.Height = 0;
                            noPicInfo.HasExif = false;
                            noPicInfo.Date = info.Date;
                            noPicInfo.FileSize = info.FileSize;
                            AllTheNoPics.Add(path, noPicInfo);

                            thereAreNewPictures = true;
                        }
                    }
                    else
                    {
                        ImageDisplayInfo noPicInfo = (ImageDisplayInfo)AllTheNoPics[path];
                        info.Date = noPicInfo.Date;
                        info.Bitmap = noPicInfo.Bitmap;
                        info.FileSize = noPicInfo.FileSize;
                    }
                }
                catch (Exception)
                {
                    // Si falla la carga, se trata como un fichero que no es imagen
                    if (!Icons.ContainsKey(Ext))
                    {
                        System.Drawing.Icon thisIcon = IconReader.GetFileIcon(path, IconReader.IconSize.Large, false);
                        if (thisIcon != null)
                        {
                            info.Bitmap = thisIcon.ToBitmap();
                        }
                        else
                        {
                            info.Bitmap = new Bitmap(32, 32);
                            Graphics g = Graphics.FromImage(info.Bitmap);
                            g.Clear(System.Drawing.Color.Black);
                            g.Dispose();
                        }
                        Icons.Add(Ext, info.Bitmap);
                    }
                    else
                    {
                        info.Bitmap = (Bitmap)Icons[Ext];
                    }

                    ImageDisplayInfo noPicInfo = new ImageDisplayInfo();
                    noPicInfo.OriginalName = info.OriginalName;
                    noPicInfo.Name = info.Name;
                    noPicInfo.Bitmap = info.Bitmap;
                    noPicInfo.Width = 0;
                    noPicInfo.Height = 0;
                    noPicInfo.HasExif = false;
                    noPicInfo.Date = info.Date;
                    noPicInfo.FileSize = info.FileSize;
                    AllTheNoPics.Add(path, noPicInfo);

                    thereAreNewPictures = true;
                }
                #endregion
                // A stop seen after processing skips the event for this file.
                if (end) break;

                if (thereAreNewPictures)
                {
                    FirePicturesLoaded();
                }
                else
                {
                    // mira si ha llegado a un múltiplo de pictureBunch
                    if ((i % pictureBunch) == 0)
                    {
                        FirePicturesLoaded();
                    }
                    else if (i == numInfos - 1)
                    {
                        FirePicturesLoaded();
                    }
                }
            }
            
            started = false;
            // A run ended by Stop does not raise AllPicturesLoaded.
            if (!end) FireAllPicturesLoaded();
        }

        /// <summary>
        /// Each known mode returns its own text; only unknown values return the Unknown text.
        /// </summary>
        private string ResolveExposureMode(ExposureModeType t)
        {
            switch (t)
            {
                case ExposureModeType.Auto:
                    return ImageDisplayLocalization.LocaleExposureModeAuto;

                case ExposureModeType.Manual:
                    return ImageDisplayLocalization.LocaleExposureModeManual;

                case ExposureModeType.AutoBracket:
                    return ImageDisplayLocalization.LocaleExposureModeAutoBracket;

                default:
                    return ImageDisplayLocalization.LocaleUnknown;
            }
        }
        /// <summary>
        /// Maps each exposure program to its localized text. Unlisted values get the Undefined
        /// text.
        /// </summary>
        private string ResolveExposureProgram(ExposureProgramType t)
        {
            switch (t)
            {
                case ExposureProgramType.ActionProgram:
                    return ImageDisplayLocalization.LocaleExposureProgram_ActionProgram;

                case ExposureProgramType.AperturePriority:
                    return ImageDisplayLocalization.LocaleExposureProgram_AperturePriority;

                case ExposureProgramType.CreativeProgram:
                    return ImageDisplayLocalization.LocaleExposureProgram_CreativeProgram;

                case ExposureProgramType.Manual:
                    return ImageDisplayLocalization.LocaleExposureProgram_Manual;

                case ExposureProgramType.Undefined:
                    return ImageDisplayLocalization.LocaleExposureProgram_Undefined;

                case ExposureProgramType.PortraitMode:
                    return ImageDisplayLocalization.LocaleExposureProgram_Portrait;

                case ExposureProgramType.ShutterSpeedPriority:
                    return ImageDisplayLocalization.LocaleExposureProgram_ShutterPriority;

                case ExposureProgramType.Normal:
                    return ImageDisplayLocalization.LocaleExposureProgram_Normal;

                case ExposureProgramType.LandscapeMode:
                    return ImageDisplayLocalization.LocaleExposureProgram_LandscapeMode;

                default:
                    return ImageDisplayLocalization.LocaleExposureProgram_Undefined;
            }
        }
        /// <summary>
        /// Undefined and unlisted metering modes both return the exposure-program Undefined text.
        /// </summary>
        private string ResolveMeteringMode(MeteringModeType t)
        {
            switch (t)
            {
                case MeteringModeType.Average:
                    return ImageDisplayLocalization.LocaleMeteringMode_Average;

                case MeteringModeType.CenterWeightedAverage:
                    return ImageDisplayLocalization.LocaleMeteringMode_CenterWeightedAverage;

                case MeteringModeType.MultiSpot:
                    return ImageDisplayLocalization.LocaleMeteringMode_MultiSpot;

                case MeteringModeType.Other:
                    return ImageDisplayLocalization.LocaleMeteringMode_Other;

                case MeteringModeType.Undefined:
                    return ImageDisplayLocalization.LocaleExposureProgram_Undefined;

                case MeteringModeType.Partial:
                    return ImageDisplayLocalization.LocaleMeteringMode_Partial;

                case MeteringModeType.Pattern:
                    return ImageDisplayLocalization.LocaleMeteringMode_Pattern;

                case MeteringModeType.Spot:
                    return ImageDisplayLocalization.LocaleMeteringMode_Spot;

                default:
                    return ImageDisplayLocalization.LocaleExposureProgram_Undefined;
            }
        }

        /// <summary>
        /// Builds "flash state, mode" and appends the red-eye text when red-eye is set. A mode that
        /// matches no case leaves fms empty, so the text ends in ", ".
        /// </summary>
        private string ResolveFlash(bool flash, bool redEyeReduction, FlashMode fm)
        {
            string formatWithRRE = "{0}, {1}, {2}";
            string formatWithoutRRE = "{0}, {1}";
            string result = string.Empty;
            string locale = flash ? ImageDisplayLocalization.LocaleFlash : ImageDisplayLocalization.LocaleNoFlash;
            string fms = string.Empty;

            switch (fm)
            {
                case FlashMode.Unknown:
                    fms = ImageDisplayLocalization.LocaleUnknown;
                    break;

                case FlashMode.Automatic:
                    fms = ImageDisplayLocalization.LocaleFlashAutomatic;
                    break;

                case FlashMode.Compulsory:
                    fms = ImageDisplayLocalization.LocaleCompulsoryFlash;
                    break;

                case FlashMode.NoFlashSuppression:
                    fms = ImageDisplayLocalization.LocaleCompulsoryFlashSupressed;
                    break;
            }
            if (redEyeReduction == true)
            {
                result = String.Format(formatWithRRE, locale, fms, ImageDisplayLocalization.LocaleRedEye);
            }
            else
            {
                result = String.Format(formatWithoutRRE, locale, fms);
            }
            return result;
        }

        /// <summary>
        /// Handlers run on the loader thread, so a handler that touches UI controls has to marshal
        /// the call to the UI thread.
        /// </summary>
        private void FirePicturesLoaded()
        {
            if (somePicturesLoadedHandler != null) somePicturesLoadedHandler(this, new EventArgs());
        }

        private void FireAllPicturesLoaded()
        {
            if (allPicturesLoadedHandler != null) allPicturesLoadedHandler(this, new EventArgs());
        }       

        /// <summary>
        /// Any earlier run is stopped first, and Infos must already be set. ThumbWidth and the
        /// caches are kept from earlier runs.
        /// </summary>
        public void Start()
        {
            if (started) Stop();
            
            // Clearing end before the thread starts keeps the new loop from exiting on the first
            // check.
            end = false;
            
            runner = new Thread(new ThreadStart(this.RunLoad));
            runner.Priority = ThreadPriority.Normal;
            runner.Start();

            Trace.WriteLine("Start Thread");

            started = true;
        }

        /// <summary>
        /// Returns once the worker has ended or been aborted. Exceptions are only traced, and end
        /// is always cleared so the next Start begins with the flag down.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (started)
                {
                    end = true;
                    // Waits up to 15 seconds for the loop to see the end flag; a thread still
                    // running after that is aborted, so a new Start never runs beside it.
                    if (!runner.Join(15000))
                    {
                        runner.Abort();
                    }
                    started = false;
                }

                Trace.WriteLine("Stop Thread");
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.StackTrace, e.Message);
            }
            finally
            {
                end = false;
            }
        }
    }

    /// <summary>
    /// SelectFolderLocalization
    /// </summary>
    public class SelectFolderLocalization
    {
        public string LocaleInfoPanelTitle = "Selecciona tus fotos";
        public string LocaleInfoPanelContent = "Selecciona una carpeta y luego selecciona las fotos. Puedes acumular fotos de varias carpetas a la vez.";
        public string LocaleButtonRight1 = "Aceptar";
        public string LocaleButtonRight2 = "Cancelar";
        public string LocaleFenvavikRights = "Fenvavik 2005, todos los derechos reservados";
        public string LocaleDirectoryTree = "Árbol de directorios";
        public string LocaleButtonLeft1 = "Todas";
        public string LocaleButtonLeft2 = "Ninguna";
        public string LocaleButtonLeft3 = "Borrar acumulado";
        public string LocaleWindowTitle = "Selector de fotos";
        public string LocaleDesktop = "Escritorio";
        public string LocaleMyDocuments = "Mis documentos";
        public string LocaleMyPC = "Mi PC";
        public string LocaleSelectedPictures = "Fotos seleccionadas:";
        public string LocaleRecharge = "Recargar {0}";
        public string LocaleCargando = "Cargando...";
        public string LocalePanelInfoTitle = "Info";
        public string LocalePanelSelectedImagesTitle = "Images seleccionadas";
        public string LocalePanelCurrentImagesTitle = "Seleccione sus imágenes";
        public string LocalePanelBorwseImagesTitle = "Carpetas";
        public string LocaleAllImagesInvalid = "Ninguna de las imagenes de origen están disponibles. Han sido borradas del disco o el dispositivo de origen ya no está disponible";
        public string LocaleAnyImagesInvalid = "Algunas imagenes de origen ya no está disponibles. ¿Quiere continuar?";
    }

    /// <summary>
    /// SelectFolderLocalizationNew
    /// </summary>
    public class SelectFolderLocalizationNew
    {
        public string LocaleInfoPanelTitle = "Selecciona tus fotos";
        public string LocaleInfoPanelContent = "Selecciona una carpeta y luego selecciona las fotos. Puedes acumular fotos de varias carpetas a la vez.";
        public string LocaleButtonRight1 = "Aceptar";
        public string LocaleButtonRight2 = "Cancelar";
        public string LocaleFenvavikRights = "Fenvavik 2005, todos los derechos reservados";
        public string LocaleDirectoryTree = "Árbol de directorios";
        public string LocaleButtonLeft1 = "Todas";
        public string LocaleButtonLeft2 = "Ninguna";
        public string LocaleButtonLeft3 = "Borrar acumulado";
        public string LocaleWindowTitle = "Selector de fotos";
        public string LocaleDesktop = "Escritorio";
        public string LocaleMyDocuments = "Mis documentos";
        public string LocaleMyPC = "Mi PC";
        public string LocaleSelectedPictures = "Fotos seleccionadas:";
        public string LocaleRecharge = "Recargar {0}";
        public string LocaleCargando = "Cargando...";
        public string LocalePanelInfoTitle = "Info";
        public string LocalePanelSelectedImagesTitle = "Images seleccionadas";
        public string LocalePanelCurrentImagesTitle = "Seleccione sus imágenes";
        public string LocalePanelBorwseImagesTitle = "Carpetas";
        public string LocaleAllImagesInvalid = "Ninguna de las imagenes de origen están disponibles. Han sido borradas del disco o el dispositivo de origen ya no está disponible";
        public string LocaleAnyImagesInvalid = "Algunas imagenes de origen ya no está disponibles. ¿Quiere continuar?";
        public string LocaleViewerTitle = "Pictures";
        public string LocaleTreeTitle = "Folders";
        public string LocaleSelectedTitle = "Selected pictures";
    }
}
