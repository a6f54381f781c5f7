using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TELLARIO.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[DebuggerNonUserCode]
	public class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("TELLARIO.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		public static string IDS_DIRECT_PRINT_LIBRARY__CLEARCOATING_ALL => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY__CLEARCOATING_ALL", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY__CLEARCOATING_NOT => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY__CLEARCOATING_NOT", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_CLEARCOATING_AUTO => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_CLEARCOATING_AUTO", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_CUTPAPER => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_CUTPAPER", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_MANUAL => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_MANUAL", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_ROLLPAPER_AUTO => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_ROLLPAPER_AUTO", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_ROLLPAPER1 => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_ROLLPAPER1", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_ROLLPAPER2 => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_ROLLPAPER2", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_TOP_FEED => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_TOP_FEED", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_LARGE => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_LARGE", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_MEDIUM => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_MEDIUM", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_NONE => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_NONE", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_SMALL => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_SMALL", resourceCulture);
		public static string IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_STANDARD => ResourceManager.GetString("IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_STANDARD", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_CAD => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_CAD", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_CLOTH => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_CLOTH", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_COATEDPAPER => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_COATEDPAPER", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_CUSTOM => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_CUSTOM", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_ENVELOPE => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_ENVELOPE", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_FINEARTPAPER => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_FINEARTPAPER", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_HAGAKI => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_HAGAKI", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_OTHER => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_OTHER", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_PHOTOPAPER => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_PHOTOPAPER", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_PLAINPAPER => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_PLAINPAPER", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_POPBOARD => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_POPBOARD", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_PROOFINGPAPER => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_PROOFINGPAPER", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_SING_AND_DISPLAY => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_SING_AND_DISPLAY", resourceCulture);
		public static string IDS_DIRECT_PRINT_MEDIACATEGORY_SPECIAL => ResourceManager.GetString("IDS_DIRECT_PRINT_MEDIACATEGORY_SPECIAL", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERORIENTATION_LANDSCAPE => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERORIENTATION_LANDSCAPE", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_10X12 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_10X12", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_10X15 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_10X15", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_11X14 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_11X14", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_127X127 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_127X127", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_12X12 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_12X12", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_12X16 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_12X16", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_13X22 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_13X22", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_14X17 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_14X17", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_16X24 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_16X24", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_17X25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_17X25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_18X22 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_18X22", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_20X24 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_20X24", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_210X594 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_210X594", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_210X594_MARGIN_25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_210X594_MARGIN_25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_2L => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_2L", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_2X3 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_2X3", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_3X5 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_3X5", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_4X5 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_4X5", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_4X6 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_4X6", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_5X7 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_5X7", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_7X10 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_7X10", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_8X10 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_8X10", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_8X12 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_8X12", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A2_MARGIN_25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A2_MARGIN_25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A2_PLUS => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A2_PLUS", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A3_MARGIN_25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A3_MARGIN_25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A3_PLUS => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A3_PLUS", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A3_PLUS_MARGIN_25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A3_PLUS_MARGIN_25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A4_MARGIN_25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_A4_MARGIN_25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_C => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_C", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_C_MARGIN_25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_C_MARGIN_25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_D => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_D", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_E => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_E", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_F => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ANCI_F", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_A => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_A", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_B => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_B", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_C => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_C", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_D => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_D", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_E => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_E", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_E1 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_E1", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_E2 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_E2", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_E3 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ARCH_E3", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C0 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C0", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C1 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C1", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C2 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C2", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C3 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C3", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C4 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DIN_C4", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DOUBLE_POSTCARD => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_DOUBLE_POSTCARD", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A0 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A0", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A1 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A1", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A2 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A2", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A3 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A3", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A4 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A4", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A5 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A5", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B0 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B0", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B1 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B1", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B2 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B2", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B3 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B3", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B4 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_B4", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B0 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B0", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B1 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B1", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B2 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B2", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B3 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B3", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B4 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B4", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B5 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_JIS_B5", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_L => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_L", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LEDGER => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LEDGER", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LEDGER_MARGIN_25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LEDGER_MARGIN_25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LEGAL => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LEGAL", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LETTER => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LETTER", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LETTER_MARGIN_25 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LETTER_MARGIN_25", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTCARD => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTCARD", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_20X30 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_20X30", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_300X900 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_300X900", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_30X40 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_30X40", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_42X60 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_42X60", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_44X62 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_44X62", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_50X70 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_50X70", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_54X76 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_54X76", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_60X84 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_60X84", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LEDGER => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LEDGER", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LEGAL => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LEGAL", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LETTER => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LETTER", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_SUPER_B => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_SUPER_B", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_US_PHOTO => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_US_PHOTO", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_USER => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_USER", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_BEAUTIFUL => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_BEAUTIFUL", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_FAST => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_FAST", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_HIGHEST => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_HIGHEST", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_NORMAL => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_NORMAL", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_1000MM => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_1000MM", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_10IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_10IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_12IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_12IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_14IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_14IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_16IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_16IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_17IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_17IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_18IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_18IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_20IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_20IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_22IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_22IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_24IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_24IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_300MM => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_300MM", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_30IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_30IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_36IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_36IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_42IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_42IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_44IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_44IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_500MM => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_500MM", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_50IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_50IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_54IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_54IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_600MM => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_600MM", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_60IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_60IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_6IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_6IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_800MM => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_800MM", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_8IN => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_8IN", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_CUSTOM => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_CUSTOM", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_ISO_A3_PLUS => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_ISO_A3_PLUS", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_A0A1 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_A0A1", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_A1A2 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_A1A2", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_A2A3 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_A2A3", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_B0B1 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_B0B1", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_B1B2 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_B1B2", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_B2B3 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_B2B3", resourceCulture);
		public static string IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_B4 => ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_JIS_B4", resourceCulture);
		public static string IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_CUT => ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_CUT", resourceCulture);
		public static string IDS_MAIN_PRINTSETTINGS_POSTER_PHOTO => ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_POSTER_PHOTO", resourceCulture);
		public static string IDS_MAIN_PRINTSETTINGS_OFFICE_DOCUMENT => ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_OFFICE_DOCUMENT", resourceCulture);
		public static string IDS_MAIN_PRINTSETTINGS_POSTER_PHOTO_FLUORESCENT => ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_POSTER_PHOTO_FLUORESCENT", resourceCulture);
		public static string IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_NO => ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_NO", resourceCulture);
		public static string IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_YES => ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_YES", resourceCulture);
	}
}
