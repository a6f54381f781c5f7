namespace SYBELIX.Properties {
    public partial class Resources {

        public static string IDS_OTHERSETTINGS_AREA_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_AREA_DISPLAY", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_ARRAY_SPACE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_ARRAY_SPACE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_ARRAY_SPACE_HORIZONTAL {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_ARRAY_SPACE_HORIZONTAL", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_ARRAY_SPACE_VERTICAL {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_ARRAY_SPACE_VERTICAL", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_AUTO_SETTING {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_AUTO_SETTING", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_AUTOMATIC_ARRAY {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_AUTOMATIC_ARRAY", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_AUTOMATIC_SETTING {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_AUTOMATIC_SETTING", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_COLOR_ADJUST_PREVIEW {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_COLOR_ADJUST_PREVIEW", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_COLOR_MATCHING {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_COLOR_MATCHING", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_COLOR_MATCHING_RANGE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_COLOR_MATCHING_RANGE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_COMPLY_SLOT_SIZESETTINGS {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_COMPLY_SLOT_SIZESETTINGS", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_CURRENTIMAGE_PRINTTARGET_FROM_PS {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_CURRENTIMAGE_PRINTTARGET_FROM_PS", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_CUSTOM", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_DPP {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_DPP", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_IMAGE_LAYOUT_METHOD {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_IMAGE_LAYOUT_METHOD", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_IMAGESLOTSIZE_LASTUSESIZE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_IMAGESLOTSIZE_LASTUSESIZE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_IMAGESLOTSIZE_SETTING {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_IMAGESLOTSIZE_SETTING", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_IMAGESLOTSIZE_SIZE_SPECIFY {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_IMAGESLOTSIZE_SIZE_SPECIFY", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_CHINESE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_CHINESE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_ENGLISH {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_ENGLISH", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_FRENCH {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_FRENCH", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_GERMAN {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_GERMAN", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_ITALIAN {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_ITALIAN", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_JAPANESE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_JAPANESE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_KOREAN {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_KOREAN", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_PORTUGUESE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_PORTUGUESE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_RUSSIAN {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_RUSSIAN", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANG_SPANISH {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANG_SPANISH", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LANGUAGE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LANGUAGE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LAUNCHED_OTHER_APP {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LAUNCHED_OTHER_APP", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LAYOUT_APPLY_TYPE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LAYOUT_APPLY_TYPE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_LIGHTROOM {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_LIGHTROOM", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_MANUAL_SETTING {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_MANUAL_SETTING", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_MONITOR_PROFILE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_MONITOR_PROFILE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_OS_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_OS_SETTINGS", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_OTHERSETTINGS {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_OTHERSETTINGS", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREFERENCES {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREFERENCES", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREFERENCES_BOXNUMBER {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREFERENCES_BOXNUMBER", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREFERENCES_DEVICESETTINGS {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREFERENCES_DEVICESETTINGS", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREFERENCES_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREFERENCES_OUTPUT", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREFERENCES_SAVEBOX {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREFERENCES_SAVEBOX", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREFERENCES_SAVEDATANAME {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREFERENCES_SAVEDATANAME", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREFERENCES_UNIT {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREFERENCES_UNIT", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREVIEWIMAGES_AND_THUMBNAILS {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREVIEWIMAGES_AND_THUMBNAILS", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PREVIEWIMAGES_ONLY {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PREVIEWIMAGES_ONLY", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PS {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PS", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_PS_ELEMENTS {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_PS_ELEMENTS", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_REFERENCE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_REFERENCE", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_ROLLPAPER_LENGTH {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_ROLLPAPER_LENGTH", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_SRGB {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_SRGB", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_TRUE_COLOR {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_TRUE_COLOR", resourceCulture);
            }
        }

        public static string IDS_OTHERSETTINGS_USE_LAST_SLOT_SIZE {
            get {
                return ResourceManager.GetString("IDS_OTHERSETTINGS_USE_LAST_SLOT_SIZE", resourceCulture);
            }
        }

        public static string IDS_PAGENUMBER_TOTALPAGE {
            get {
                return ResourceManager.GetString("IDS_PAGENUMBER_TOTALPAGE", resourceCulture);
            }
        }

        public static string IDS_PAPERINFO_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_PAPERINFO_DESCRIPTION", resourceCulture);
            }
        }

        public static string IDS_PAPERINFO_PAPERTYPE {
            get {
                return ResourceManager.GetString("IDS_PAPERINFO_PAPERTYPE", resourceCulture);
            }
        }

        public static string IDS_PAPERINFO_TITLE {
            get {
                return ResourceManager.GetString("IDS_PAPERINFO_TITLE", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_BRIGHTNESSCONTRAST {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_BRIGHTNESSCONTRAST", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_CAPTION_PRINT {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_CAPTION_PRINT", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR_ALLDIRECTIONS {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR_ALLDIRECTIONS", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR_DIRECTIONB {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR_DIRECTIONB", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR_DIRECTIONC {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR_DIRECTIONC", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR_DIRECTIONG {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR_DIRECTIONG", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR_DIRECTIONM {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR_DIRECTIONM", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR_DIRECTIONR {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR_DIRECTIONR", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR_DIRECTIONY {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR_DIRECTIONY", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLOR_RADIOBUTTON {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLOR_RADIOBUTTON", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLORVARIATION {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLORVARIATION", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLORVARIATION_LARGE {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLORVARIATION_LARGE", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLORVARIATION_MEDIUM {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLORVARIATION_MEDIUM", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_COLORVARIATION_SMALL {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_COLORVARIATION_SMALL", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_CROP {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_CROP", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_DEFAULTS {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_DEFAULTS", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_PAPERSIZE {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_PAPERSIZE", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_PATTERNPRINT {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_PATTERNPRINT", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_PATTERNSIZE {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_PATTERNSIZE", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_PATTERNSIZE_LARGE {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_PATTERNSIZE_LARGE", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_PATTERNSIZE_MEDIUM {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_PATTERNSIZE_MEDIUM", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_PATTERNSIZE_SMALL {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_PATTERNSIZE_SMALL", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_PRINT {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_PRINT", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_COLORMODE {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_COLORMODE", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_DESC_BC {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_DESC_BC", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_DESC_CMY {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_DESC_CMY", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_DRIVERMATCHING {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_DRIVERMATCHING", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_FONTFAMILYNAME {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_FONTFAMILYNAME", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_GLAYSCALE {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_GLAYSCALE", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_MEDIA_QUALITY {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_MEDIA_QUALITY", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_PAGE_BC {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_PAGE_BC", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_PAGE_CMY {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_PAGE_CMY", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_PAGE_XY {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_PAGE_XY", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_PRINTER {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_PRINTER", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TEXT_PROFILE {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TEXT_PROFILE", resourceCulture);
            }
        }

        public static string IDS_PATTERNPRINT_TONE_XY {
            get {
                return ResourceManager.GetString("IDS_PATTERNPRINT_TONE_XY", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_APERTUREVALUE {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_APERTUREVALUE", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_CAMERAMODELNAME {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_CAMERAMODELNAME", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_CLEARALL {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_CLEARALL", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_DEFAULTS {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_DEFAULTS", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_DUMMY {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_DUMMY", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_EXPOSURECOMPENSATION {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_EXPOSURECOMPENSATION", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_FILENAME {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_FILENAME", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_ISOSPEED {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_ISOSPEED", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_LENS {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_LENS", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_LIST {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_LIST", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_ORIENTATION {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_ORIENTATION", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_PICTURESTYLE {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_PICTURESTYLE", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_SELECTALL {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_SELECTALL", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_SHOOTINGDATE {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_SHOOTINGDATE", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_SHOOTINGMODE {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_SHOOTINGMODE", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_SHUTTERSPEED {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_SHUTTERSPEED", resourceCulture);
            }
        }

        public static string IDS_PHOTOINFO_WHITEBALANCE {
            get {
                return ResourceManager.GetString("IDS_PHOTOINFO_WHITEBALANCE", resourceCulture);
            }
        }

        public static string IDS_PPL_SINGLE_LAUNCHER {
            get {
                return ResourceManager.GetString("IDS_PPL_SINGLE_LAUNCHER", resourceCulture);
            }
        }

        public static string IDS_PREVIEW_FINISHED_SIZE {
            get {
                return ResourceManager.GetString("IDS_PREVIEW_FINISHED_SIZE", resourceCulture);
            }
        }

        public static string IDS_PREVIEW_FRAME_SIZE {
            get {
                return ResourceManager.GetString("IDS_PREVIEW_FRAME_SIZE", resourceCulture);
            }
        }

        public static string IDS_PREVIEW_FRAME_SPACE {
            get {
                return ResourceManager.GetString("IDS_PREVIEW_FRAME_SPACE", resourceCulture);
            }
        }

        public static string IDS_PRINT_COLOR_MATCHING {
            get {
                return ResourceManager.GetString("IDS_PRINT_COLOR_MATCHING", resourceCulture);
            }
        }

        public static string IDS_PRINT_COLORMODE {
            get {
                return ResourceManager.GetString("IDS_PRINT_COLORMODE", resourceCulture);
            }
        }

        public static string IDS_PRINT_COPY_COUNT {
            get {
                return ResourceManager.GetString("IDS_PRINT_COPY_COUNT", resourceCulture);
            }
        }

        public static string IDS_PRINT_GRAY_SCALE {
            get {
                return ResourceManager.GetString("IDS_PRINT_GRAY_SCALE", resourceCulture);
            }
        }

        public static string IDS_PRINT_HLF {
            get {
                return ResourceManager.GetString("IDS_PRINT_HLF", resourceCulture);
            }
        }

        public static string IDS_PRINT_MEDIATYPE {
            get {
                return ResourceManager.GetString("IDS_PRINT_MEDIATYPE", resourceCulture);
            }
        }

        public static string IDS_PRINT_MSG_CANCEL_PRINT {
            get {
                return ResourceManager.GetString("IDS_PRINT_MSG_CANCEL_PRINT", resourceCulture);
            }
        }

        public static string IDS_PRINT_MSG_HIDEDIALOG {
            get {
                return ResourceManager.GetString("IDS_PRINT_MSG_HIDEDIALOG", resourceCulture);
            }
        }

        public static string IDS_PRINT_MSG_HLF {
            get {
                return ResourceManager.GetString("IDS_PRINT_MSG_HLF", resourceCulture);
            }
        }

        public static string IDS_PRINT_MSG_HLF_GDI_PRINT {
            get {
                return ResourceManager.GetString("IDS_PRINT_MSG_HLF_GDI_PRINT", resourceCulture);
            }
        }

        public static string IDS_PRINT_MSG_PRINT_ONLY_CURRENTIMAGE {
            get {
                return ResourceManager.GetString("IDS_PRINT_MSG_PRINT_ONLY_CURRENTIMAGE", resourceCulture);
            }
        }

        public static string IDS_PRINT_MSG_PRINTING {
            get {
                return ResourceManager.GetString("IDS_PRINT_MSG_PRINTING", resourceCulture);
            }
        }

        public static string IDS_PRINT_MSG_STARTING_PRINT {
            get {
                return ResourceManager.GetString("IDS_PRINT_MSG_STARTING_PRINT", resourceCulture);
            }
        }

        public static string IDS_PRINT_PAGE_COUNT {
            get {
                return ResourceManager.GetString("IDS_PRINT_PAGE_COUNT", resourceCulture);
            }
        }

        public static string IDS_PRINT_PAPERSIZE {
            get {
                return ResourceManager.GetString("IDS_PRINT_PAPERSIZE", resourceCulture);
            }
        }

        public static string IDS_PRINT_PRINT {
            get {
                return ResourceManager.GetString("IDS_PRINT_PRINT", resourceCulture);
            }
        }

        public static string IDS_PRINT_PRINTER_PROFILE {
            get {
                return ResourceManager.GetString("IDS_PRINT_PRINTER_PROFILE", resourceCulture);
            }
        }

        public static string IDS_PRINT_PRINTING {
            get {
                return ResourceManager.GetString("IDS_PRINT_PRINTING", resourceCulture);
            }
        }

        public static string IDS_PRINT_PRINTING_HLF {
            get {
                return ResourceManager.GetString("IDS_PRINT_PRINTING_HLF", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_COLOR_MATCHING {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_COLOR_MATCHING", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_COLORMODE {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_COLORMODE", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_FINESTQUALITY {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_FINESTQUALITY", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_GRAYSCALE {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_GRAYSCALE", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_LAYOUTPRINT_BRIGHTNESS {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_LAYOUTPRINT_BRIGHTNESS", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_LAYOUTPRINT_CONTRAST {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_LAYOUTPRINT_CONTRAST", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_LAYOUTPRINT_CYAN {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_LAYOUTPRINT_CYAN", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_LAYOUTPRINT_MAGENTA {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_LAYOUTPRINT_MAGENTA", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_LAYOUTPRINT_YELLOW {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_LAYOUTPRINT_YELLOW", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_MEDIATIPE {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_MEDIATIPE", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_PATTERNPRINT_BRIGHTNESS {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_PATTERNPRINT_BRIGHTNESS", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_PATTERNPRINT_CONTRAST {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_PATTERNPRINT_CONTRAST", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_PATTERNPRINT_CYAN {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_PATTERNPRINT_CYAN", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_PATTERNPRINT_MAGENTA {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_PATTERNPRINT_MAGENTA", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_PATTERNPRINT_YELLOW {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_PATTERNPRINT_YELLOW", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_POSITION_X {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_POSITION_X", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_POSITION_Y {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_POSITION_Y", resourceCulture);
            }
        }

        public static string IDS_PRINT_STRING_PRINT_PROFILE {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_PRINT_PROFILE", resourceCulture);
            }
        }
    }
}
