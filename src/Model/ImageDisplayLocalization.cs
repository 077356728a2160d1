/*
 * Holds the Spanish texts for the camera data as public static fields, not constants, so they can
 * be reassigned at run time and every later reader sees the new text.
 */
namespace fenvavik.ProfessionalAlbumModel
{
	/// <summary>
	/// Texts used to describe the camera data of a picture.
	/// </summary>
	public class ImageDisplayLocalization
	{
		/// <summary>
		/// ExposureModeType.Undefined has no text of its own; LocaleUnknown is the only general
		/// text for unknown values.
		/// </summary>
		public static string LocaleUnknown = "Desconocido";
		public static string LocaleExposureModeAuto = "Automática";
		public static string LocaleExposureModeManual = "Manual";
		public static string LocaleExposureModeAutoBracket = "Horquillado automático";

		/// <summary>
		/// {0} is the exposure time and {1} the f-number.
		/// </summary>
		public static string LocaleExposureAperture = "{0} f/{1}";

		/// <summary>
		/// Nine texts, one for each ExposureProgramType value from 0 to 8.
		/// </summary>
		public static string LocaleExposureProgram_Undefined = "No definido";
		public static string LocaleExposureProgram_Manual = "Manual";
		public static string LocaleExposureProgram_Normal = "Normal";
		public static string LocaleExposureProgram_AperturePriority = "Prioridad de apertura";
		public static string LocaleExposureProgram_ShutterPriority = "Prioridad de obturación";
		public static string LocaleExposureProgram_CreativeProgram = "Programa creativo";
		public static string LocaleExposureProgram_ActionProgram = "Programa de acción";
		public static string LocaleExposureProgram_Portrait = "Retrato";
		public static string LocaleExposureProgram_LandscapeMode = "Paisaje";

		/// <summary>
		/// Seven texts, one for each MeteringModeType value except Undefined.
		/// </summary>
		public static string LocaleMeteringMode_Average = "Promedio";
		public static string LocaleMeteringMode_CenterWeightedAverage = "Promedio ponderado al centro";
		public static string LocaleMeteringMode_Spot = "Puntual";
		public static string LocaleMeteringMode_MultiSpot = "Multipunto";
		public static string LocaleMeteringMode_Pattern = "Patrón";
		public static string LocaleMeteringMode_Partial = "Parcial";
		public static string LocaleMeteringMode_Other = "Otro";

		/// <summary>
		/// These texts match in name ImageDisplayInfo's Flash, FlashMode and RedEyeReduction data.
		/// </summary>
		public static string LocaleFlash = "Con flash";
		public static string LocaleNoFlash = "Sin flash";
		public static string LocaleFlashAutomatic = "Automático";
		public static string LocaleCompulsoryFlash = "Flash obligatorio";
		public static string LocaleCompulsoryFlashSupressed = "Flash desactivado";
		public static string LocaleRedEye = "Reducción de ojos rojos";
	}
}
