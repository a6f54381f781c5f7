namespace SYBELIX.Properties {
    public partial class Resources {
        
        public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_60X84 {
            get {
                return ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_POSTER_60X84", resourceCulture);
            }
        }
        
        public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LEDGER {
            get {
                return ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LEDGER", resourceCulture);
            }
        }
        
        public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LEGAL {
            get {
                return ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LEGAL", resourceCulture);
            }
        }
        
        public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LETTER {
            get {
                return ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_PRO_LETTER", resourceCulture);
            }
        }
        
        public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_SUPER_B {
            get {
                return ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_SUPER_B", resourceCulture);
            }
        }
        
        public static string IDS_DIRECTPRINTLIBRARY_PAPERSIZE_US_PHOTO {
            get {
                return ResourceManager.GetString("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_US_PHOTO", resourceCulture);
            }
        }
        
        public static string IDS_DISREGARD_VALUE {
            get {
                return ResourceManager.GetString("IDS_DISREGARD_VALUE", resourceCulture);
            }
        }
        
        public static string IDS_DLG_ABOUT_APP_NAME {
            get {
                return ResourceManager.GetString("IDS_DLG_ABOUT_APP_NAME", resourceCulture);
            }
        }
        
        public static string IDS_DLG_ABOUT_COPYRIGHT_1 {
            get {
                return ResourceManager.GetString("IDS_DLG_ABOUT_COPYRIGHT_1", resourceCulture);
            }
        }
        
        public static string IDS_DLG_ABOUT_VERSION {
            get {
                return ResourceManager.GetString("IDS_DLG_ABOUT_VERSION", resourceCulture);
            }
        }
        
        public static string IDS_FOOTER_PRINTPHOTOINFO {
            get {
                return ResourceManager.GetString("IDS_FOOTER_PRINTPHOTOINFO", resourceCulture);
            }
        }
        
        public static string IDS_FOOTER_TEXT {
            get {
                return ResourceManager.GetString("IDS_FOOTER_TEXT", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRAME_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_FOLDING_AMOUNT_SETTING {
            get {
                return ResourceManager.GetString("IDS_FRAME_FOLDING_AMOUNT_SETTING", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_FRAME_SIDE_EFFECT_SETTING {
            get {
                return ResourceManager.GetString("IDS_FRAME_FRAME_SIDE_EFFECT_SETTING", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_FRAME_SIZE_SETTING {
            get {
                return ResourceManager.GetString("IDS_FRAME_FRAME_SIZE_SETTING", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_FRAME_THICKNESS_SETTING {
            get {
                return ResourceManager.GetString("IDS_FRAME_FRAME_THICKNESS_SETTING", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_HAS_FOLD_LINE {
            get {
                return ResourceManager.GetString("IDS_FRAME_HAS_FOLD_LINE", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_IMAGE_ROTATE90 {
            get {
                return ResourceManager.GetString("IDS_FRAME_IMAGE_ROTATE90", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_IMAGE_SPLIT_SETTING {
            get {
                return ResourceManager.GetString("IDS_FRAME_IMAGE_SPLIT_SETTING", resourceCulture);
            }
        }
        
        public static string IDS_FRAME_SET_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_FRAME_SET_DEFAULT", resourceCulture);
            }
        }
        
        public static string IDS_GUIDEPAGENAVIGATION_MSG_GUIDE {
            get {
                return ResourceManager.GetString("IDS_GUIDEPAGENAVIGATION_MSG_GUIDE", resourceCulture);
            }
        }
        
        public static string IDS_GUIDEPAGENAVIGATION_MSG_HIDEDIALOG {
            get {
                return ResourceManager.GetString("IDS_GUIDEPAGENAVIGATION_MSG_HIDEDIALOG", resourceCulture);
            }
        }
        
        public static string IDS_GUIDEPAGENAVIGATION_MSG_NEEDNAVIGATION {
            get {
                return ResourceManager.GetString("IDS_GUIDEPAGENAVIGATION_MSG_NEEDNAVIGATION", resourceCulture);
            }
        }
        
        public static string IDS_HRP_HRP_DISPLAY_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_HRP_HRP_DISPLAY_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_HRP_LRP {
            get {
                return ResourceManager.GetString("IDS_HRP_LRP", resourceCulture);
            }
        }
        
        public static string IDS_HRP_LRP_CHECK {
            get {
                return ResourceManager.GetString("IDS_HRP_LRP_CHECK", resourceCulture);
            }
        }
        
        public static string IDS_HRP_LRP_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_HRP_LRP_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_HRP_LRP_DISPLAY_DESCRIPRION {
            get {
                return ResourceManager.GetString("IDS_HRP_LRP_DISPLAY_DESCRIPRION", resourceCulture);
            }
        }
        
        public static string IDS_HRP_LRP_HIGH_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_HRP_LRP_HIGH_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_HRP_LRP_MIDDLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_HRP_LRP_MIDDLE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_HRP_LRP_NORMAL_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_HRP_LRP_NORMAL_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_IMAGE_FILE_FILTER_FORMATS {
            get {
                return ResourceManager.GetString("IDS_IMAGE_FILE_FILTER_FORMATS", resourceCulture);
            }
        }
        
        public static string IDS_IMAGE_FILE_FILTER_FORMATS_IMAGES {
            get {
                return ResourceManager.GetString("IDS_IMAGE_FILE_FILTER_FORMATS_IMAGES", resourceCulture);
            }
        }
        
        public static string IDS_IMAGE_FILE_FILTER_IMAGES {
            get {
                return ResourceManager.GetString("IDS_IMAGE_FILE_FILTER_IMAGES", resourceCulture);
            }
        }
        
        public static string IDS_IMAGE_LIST {
            get {
                return ResourceManager.GetString("IDS_IMAGE_LIST", resourceCulture);
            }
        }
        
        public static string IDS_IMAGE_SPLIT_NAME {
            get {
                return ResourceManager.GetString("IDS_IMAGE_SPLIT_NAME", resourceCulture);
            }
        }
        
        public static string IDS_INDEXLAYOUTSETTINGS_GRID_SIZE {
            get {
                return ResourceManager.GetString("IDS_INDEXLAYOUTSETTINGS_GRID_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_INPROGRESS_MSG_PROGRESS {
            get {
                return ResourceManager.GetString("IDS_INPROGRESS_MSG_PROGRESS", resourceCulture);
            }
        }
        
        public static string IDS_INPROGRESS_PROGRESS {
            get {
                return ResourceManager.GetString("IDS_INPROGRESS_PROGRESS", resourceCulture);
            }
        }
        
        public static string IDS_LAYOUTREGISTER_CAPTION {
            get {
                return ResourceManager.GetString("IDS_LAYOUTREGISTER_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_LRP_COMPARISON {
            get {
                return ResourceManager.GetString("IDS_LRP_COMPARISON", resourceCulture);
            }
        }
        
        public static string IDS_LRP_COMPARISON_HIGH {
            get {
                return ResourceManager.GetString("IDS_LRP_COMPARISON_HIGH", resourceCulture);
            }
        }
        
        public static string IDS_LRP_COMPARISON_MIDDLE {
            get {
                return ResourceManager.GetString("IDS_LRP_COMPARISON_MIDDLE", resourceCulture);
            }
        }
        
        public static string IDS_LRP_COMPARISON_NORMAL {
            get {
                return ResourceManager.GetString("IDS_LRP_COMPARISON_NORMAL", resourceCulture);
            }
        }
        
        public static string IDS_LRP_LRP_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_LRP_LRP_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_APPNAME {
            get {
                return ResourceManager.GetString("IDS_MAIN_APPNAME", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CHANGE_LAYOUT_MODE_TITLE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CHANGE_LAYOUT_MODE_TITLE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_ADOBECMM {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_ADOBECMM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_AUTO {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_AUTO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_BLACKPOINT {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_BLACKPOINT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_CAPTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORCONVERSIONOPTIONS {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORCONVERSIONOPTIONS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORMODE {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORMODE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORMODE_DRIVERMATCHING {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORMODE_DRIVERMATCHING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORMODE_GRAYSCALE {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORMODE_GRAYSCALE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORMODE_ICCPROFILE {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORMODE_ICCPROFILE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORMODE_LINEARTONE {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORMODE_LINEARTONE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORMODE_NOCOLORMODE {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORMODE_NOCOLORMODE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORMODE_PHOTOCOLOR {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORMODE_PHOTOCOLOR", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_COLORMODE_PROMODE {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_COLORMODE_PROMODE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_OSDEFAULTCMM {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_OSDEFAULTCMM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_PERCEPTUAL {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_PERCEPTUAL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_PERCEPTUAL_PHOTOGRAPH {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_PERCEPTUAL_PHOTOGRAPH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_PRINTERPROFILE {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_PRINTERPROFILE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_RELATIVECOLORMETRIC {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_RELATIVECOLORMETRIC", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_RENDERINGINTENT {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_RENDERINGINTENT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_SATURATION {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_SATURATION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_COLORMANAGEMENT_SOFTPROOF {
            get {
                return ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_SOFTPROOF", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_BRIGHTNESS {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_BRIGHTNESS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_CAPTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_COLORBALANCE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_COLORBALANCE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_COLORBALANCE_CYAN {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_COLORBALANCE_CYAN", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_COLORBALANCE_MAGENTA {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_COLORBALANCE_MAGENTA", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_COLORBALANCE_YELLOW {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_COLORBALANCE_YELLOW", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_CONTRAST {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_CONTRAST", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_CONTRASTY {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_CONTRASTY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_DEFAULTS {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_DEFAULTS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_HIGHLIGHT {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_HIGHLIGHT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_MONOTONE_CONTRASTY {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_MONOTONE_CONTRASTY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_MONOTONE_NORMAL {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_MONOTONE_NORMAL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_MONOTONE_SOFT {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_MONOTONE_SOFT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_MONOTONE_STRONG_CONTRASTY {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_MONOTONE_STRONG_CONTRASTY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_MONOTONE_WEAK_CONTRASTY {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_MONOTONE_WEAK_CONTRASTY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_PATTERNPRINT {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_PATTERNPRINT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_SAVETONECURVE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_SAVETONECURVE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_SHADOW {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_SHADOW", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_BLACKWHITE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_BLACKWHITE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_COLORTONE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_COLORTONE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_CUSTOM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_DARKERCOLOR1 {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_DARKERCOLOR1", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_DARKERCOLOR2 {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_DARKERCOLOR2", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_DARKERCOLOR3 {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_DARKERCOLOR3", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_DARKERCOLORTONE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_DARKERCOLORTONE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_WARMTONE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_WARMTONE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_X {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_X", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONE_Y {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONE_Y", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_CHANNEL {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_CHANNEL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_BLUE {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_BLUE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_GRAY {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_GRAY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_GREEN {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_GREEN", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_INPUT {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_INPUT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_OUTPUT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_RED {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_RED", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_RGB {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_RGB", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CORRECTION_TONECURVE_LOAD {
            get {
                return ResourceManager.GetString("IDS_MAIN_CORRECTION_TONECURVE_LOAD", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CRP_DEPTH_INFORMATION {
            get {
                return ResourceManager.GetString("IDS_MAIN_CRP_DEPTH_INFORMATION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_CRP_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_CRP_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_DPRAW {
            get {
                return ResourceManager.GetString("IDS_MAIN_DPRAW", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_DPRAW_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_DPRAW_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_ERROR_DISC_CAPACITY {
            get {
                return ResourceManager.GetString("IDS_MAIN_ERROR_DISC_CAPACITY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_ERROR_MICROSOFT_INSTALL {
            get {
                return ResourceManager.GetString("IDS_MAIN_ERROR_MICROSOFT_INSTALL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FAVORITESETTINGS_ADD {
            get {
                return ResourceManager.GetString("IDS_MAIN_FAVORITESETTINGS_ADD", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FAVORITESETTINGS_EDIT {
            get {
                return ResourceManager.GetString("IDS_MAIN_FAVORITESETTINGS_EDIT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FRAME_SIDE_EFFECT_BLACK {
            get {
                return ResourceManager.GetString("IDS_MAIN_FRAME_SIDE_EFFECT_BLACK", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FRAME_SIDE_EFFECT_BLUR_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_FRAME_SIDE_EFFECT_BLUR_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FRAME_SIDE_EFFECT_BLUR_MIRROR_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_FRAME_SIDE_EFFECT_BLUR_MIRROR_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FRAME_SIDE_EFFECT_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_FRAME_SIDE_EFFECT_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FRAME_SIDE_EFFECT_MIRROR_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_FRAME_SIDE_EFFECT_MIRROR_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FRAME_SIDE_EFFECT_WHITE {
            get {
                return ResourceManager.GetString("IDS_MAIN_FRAME_SIDE_EFFECT_WHITE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FRAME_THICKNESS_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_MAIN_FRAME_THICKNESS_CUSTOM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_FRAME_THICKNESS_PRESET {
            get {
                return ResourceManager.GetString("IDS_MAIN_FRAME_THICKNESS_PRESET", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_HRP {
            get {
                return ResourceManager.GetString("IDS_MAIN_HRP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_HRP_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_HRP_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_BALANCE_VALUE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_BALANCE_VALUE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_CATEGORY_IMAGEINFO {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_CATEGORY_IMAGEINFO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_CATEGORY_PRINTINFO {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_CATEGORY_PRINTINFO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_CORRECTION_VALUE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_CORRECTION_VALUE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_BACKGROUNDBLACK {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_BACKGROUNDBLACK", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_BIT {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_BIT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_BLACKPOINT {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_BLACKPOINT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_BRIGHTNESS {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_BRIGHTNESS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_CLEARCOATING {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_CLEARCOATING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_COLOR_BALANCE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_COLOR_BALANCE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_COLOR_MATCHING {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_COLOR_MATCHING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_COLORCONVERSIONOPTIONS {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_COLORCONVERSIONOPTIONS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_COLORMODE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_COLORMODE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_COLORSPACE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_COLORSPACE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_CONSTRAST_REPRODUCTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_CONSTRAST_REPRODUCTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_CONTRAST {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_CONTRAST", resourceCulture);
            }
        }
    }
}
