namespace SYBELIX.Properties {
    public partial class Resources {
        
        public static string IDS_MAIN_MENU_ORIENTATION {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ORIENTATION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_OTHERSETTINGS {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_OTHERSETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_PAGE_NEXT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_PAGE_NEXT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_PAGE_PREVIOUS {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_PAGE_PREVIOUS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_PREVIEW {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_PREVIEW", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_PRINT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_PRINT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_PRINTSTIDIOPRO_EDIT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_PRINTSTIDIOPRO_EDIT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_PRINTSTIDIOPRO_SELECTALL {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_PRINTSTIDIOPRO_SELECTALL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_PRINTSTIDIOPRO_UNSELECTALL {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_PRINTSTIDIOPRO_UNSELECTALL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_PRIVACYPOLICY {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_PRIVACYPOLICY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_QUIT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_QUIT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_REDO {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_REDO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_REVERSE {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_REVERSE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_SELECT_ALL {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_SELECT_ALL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_SORT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_SORT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_UNDO {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_UNDO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_VERSION {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_VERSION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ZOOM_100 {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ZOOM_100", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ZOOM_200 {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ZOOM_200", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ZOOM_25 {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ZOOM_25", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ZOOM_400 {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ZOOM_400", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ZOOM_50 {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ZOOM_50", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ZOOM_75 {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ZOOM_75", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ZOOM_IN {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ZOOM_IN", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ZOOM_OUT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ZOOM_OUT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_ADD_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_ADD_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_ADD_UPDATE_PAPER_INFO {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_ADD_UPDATE_PAPER_INFO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_CUSTOM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_DEFAULT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_DELETE_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_DELETE_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_GALLERYWRAP {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_GALLERYWRAP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_LAYOUT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_LAYOUT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_LAYOUT_MODE {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_LAYOUT_MODE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_LAYOUT_PAGE_FREE {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_LAYOUT_PAGE_FREE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_LAYOUT_PAGE_LAYOUT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_LAYOUT_PAGE_LAYOUT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_LAYOUT_STANDARD {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_LAYOUT_STANDARD", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_PRESET {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_PRESET", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_PRESET_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_PRESET_DEFAULT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MYSETTINGS_PRESET_SAVE {
            get {
                return ResourceManager.GetString("IDS_MAIN_MYSETTINGS_PRESET_SAVE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PREVIEW_SWITCH_GW_PRINT {
            get {
                return ResourceManager.GetString("IDS_MAIN_PREVIEW_SWITCH_GW_PRINT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PREVIEW_SWITCH_GW_WHOLE {
            get {
                return ResourceManager.GetString("IDS_MAIN_PREVIEW_SWITCH_GW_WHOLE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINT {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTQUALITY_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTQUALITY_CUSTOM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTING_ROTATE90 {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTING_ROTATE90", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_BORDERLESS_PRINTING {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_BORDERLESS_PRINTING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_CAPTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_CLEARCOAT {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_CLEARCOAT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_CLEARCOATING {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_CLEARCOATING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_GET_INFO {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_GET_INFO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_INDEX_PATTERN_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_INDEX_PATTERN_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_LAYOUT_MANAGEMENT {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_LAYOUT_MANAGEMENT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_MEDIATYPE {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_MEDIATYPE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_OFFICE_DOCUMENT {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_OFFICE_DOCUMENT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_PAPERSIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_PAPERSIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_PAPERSIZE_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_PAPERSIZE_CUSTOM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_PAPERSOURCE {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_PAPERSOURCE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_POSTER_PHOTO {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_POSTER_PHOTO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_POSTER_PHOTO_FLUORESCENT {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_POSTER_PHOTO_FLUORESCENT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_PRINT_PRIORIT {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_PRINT_PRIORIT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_PRINTQUALITY {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_PRINTQUALITY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_ROLLPAPER_OPTIONS {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_ROLLPAPER_OPTIONS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_ROLLPAPERWIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_ROLLPAPERWIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_SETTING {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_SETTING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_USE_CONTRAST_REPRODUCTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_USE_CONTRAST_REPRODUCTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_PRINTSETTINGS_USE_DEPTH_INFORMATION {
            get {
                return ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_USE_DEPTH_INFORMATION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_ADD_PAGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_ADD_PAGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_COPY {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_COPY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_CREATE_IMAGE_SLOT {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_CREATE_IMAGE_SLOT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_CREATE_TEXT_SLOT {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_CREATE_TEXT_SLOT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_DELETE {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_DELETE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_DELETE_PAGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_DELETE_PAGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_PASTE {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_PASTE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_PRINT_CURRENT_PRINT_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_PRINT_CURRENT_PRINT_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_ROTATE {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_ROTATE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_TO_BACK {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_TO_BACK", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_RCLICKMENU_TO_FRONT {
            get {
                return ResourceManager.GetString("IDS_MAIN_RCLICKMENU_TO_FRONT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_REGISTERLAYOUT_FOUR {
            get {
                return ResourceManager.GetString("IDS_MAIN_REGISTERLAYOUT_FOUR", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_REGISTERLAYOUT_ONE {
            get {
                return ResourceManager.GetString("IDS_MAIN_REGISTERLAYOUT_ONE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_REGISTERLAYOUT_SIX {
            get {
                return ResourceManager.GetString("IDS_MAIN_REGISTERLAYOUT_SIX", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_REGISTERLAYOUT_TWO {
            get {
                return ResourceManager.GetString("IDS_MAIN_REGISTERLAYOUT_TWO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_SETTINGINFO_BIT_UNIT {
            get {
                return ResourceManager.GetString("IDS_MAIN_SETTINGINFO_BIT_UNIT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_SETTINGINFO_HEIGHT {
            get {
                return ResourceManager.GetString("IDS_MAIN_SETTINGINFO_HEIGHT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_SETTINGINFO_WIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_SETTINGINFO_WIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_TOOLBAR_ALL_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_MAIN_TOOLBAR_ALL_DISPLAY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_TOOLBAR_FIT_WIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_TOOLBAR_FIT_WIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_TOOLBAR_SOFT_PROOFING {
            get {
                return ResourceManager.GetString("IDS_MAIN_TOOLBAR_SOFT_PROOFING", resourceCulture);
            }
        }
        
        public static string IDS_MEDIASETTING_NONE {
            get {
                return ResourceManager.GetString("IDS_MEDIASETTING_NONE", resourceCulture);
            }
        }
        
        public static string IDS_MESAGE_IMAGE_GET {
            get {
                return ResourceManager.GetString("IDS_MESAGE_IMAGE_GET", resourceCulture);
            }
        }
        
        public static string IDS_MESAGE_IMAGE_PROCESSING {
            get {
                return ResourceManager.GetString("IDS_MESAGE_IMAGE_PROCESSING", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_CHECK_DPP_DOWNLOAD_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_CHECK_DPP_DOWNLOAD_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_CHECK_JPEG_TIFF_DELETE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_CHECK_JPEG_TIFF_DELETE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_ALL_IMAGES_ARE_UNSUPPORTED_FORMAT {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_ALL_IMAGES_ARE_UNSUPPORTED_FORMAT", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_CANNOT_ADD_MULTI_IMAGES_AT_ONCE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_CANNOT_ADD_MULTI_IMAGES_AT_ONCE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_CANNOT_LAYOUTCHANGE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_CANNOT_LAYOUTCHANGE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_CANNOT_PATTERNPRINT_MEDIATYPE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_CANNOT_PATTERNPRINT_MEDIATYPE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_CURVES_FILE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_CURVES_FILE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_DISABLED_FUNCTION {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_DISABLED_FUNCTION", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_DISK_ACCESS {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_DISK_ACCESS", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_DISK_FULL {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_DISK_FULL", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_DISK_WRITE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_DISK_WRITE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_ERROR_OCCURRED {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_ERROR_OCCURRED", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_EXIT_GALNENIA {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_EXIT_GALNENIA", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_IMAGE_PROCESSING_PLACE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_IMAGE_PROCESSING_PLACE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_INTERNAL_PLACE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_INTERNAL_PLACE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_LIMITS_CHARACTER {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_LIMITS_CHARACTER", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_MEMORY {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_MEMORY", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_MEMORY_LACK {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_MEMORY_LACK", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_NO_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_NO_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_NO_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_NO_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_NO_XPS {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_NO_XPS", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_OVER_FILE_COUNT {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_OVER_FILE_COUNT", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_PLACE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_PLACE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_PRINT_COLORMODE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_PRINT_COLORMODE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_PRINT_DELETED_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_PRINT_DELETED_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_PRINT_MEMORY {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_PRINT_MEMORY", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_PRINT_PLACE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_PRINT_PLACE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_PRINTER_NOT_REGISTERED {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_PRINTER_NOT_REGISTERED", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_REQUIRED_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_REQUIRED_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_SCREEN_SIZE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_SCREEN_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_SETTINGS_DELETED_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_SETTINGS_DELETED_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_SETTINGS_REVIEW {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_SETTINGS_REVIEW", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_THERE_IS_UNSUPPORTED_FORMAT_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_THERE_IS_UNSUPPORTED_FORMAT_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_ERR_USE_LAYOUT_PLUGIN {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_ERR_USE_LAYOUT_PLUGIN", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_INFO_CANNOT_APPLY_BASED_ON_IMAGE_SIZE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_INFO_CANNOT_APPLY_BASED_ON_IMAGE_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_INFO_CREATE_NEW_PAGE_FOR_EACH_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_INFO_CREATE_NEW_PAGE_FOR_EACH_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_INFO_LAYOUTTE_NEEDNAME {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_INFO_LAYOUTTE_NEEDNAME", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_INFO_MYSETTINGS_NEEDNAME {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_INFO_MYSETTINGS_NEEDNAME", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_INFO_PAPERTYPE_CHANGED {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_INFO_PAPERTYPE_CHANGED", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_INFORMATION_ADD_PAGE_LIMITED {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_INFORMATION_ADD_PAGE_LIMITED", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_PRINTER_ERROR_MEDIASETTING {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_PRINTER_ERROR_MEDIASETTING", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_ADD_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_ADD_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_CHANGE_MEDIA {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_CHANGE_MEDIA", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_CHANGE_PAPERSIZE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_CHANGE_PAPERSIZE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_DELETE_OUTSIDE_IMAGE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_DELETE_OUTSIDE_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_FIND_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_FIND_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_LAYOUT_ADD_NEW_PAGES {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_LAYOUT_ADD_NEW_PAGES", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_LAYOUT_APPLY_ALL_PAGES {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_LAYOUT_APPLY_ALL_PAGES", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_LAYOUT_APPLY_TYPE {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_LAYOUT_APPLY_TYPE", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_REVERT_LAYOUT_TO_DEFAULTS {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_REVERT_LAYOUT_TO_DEFAULTS", resourceCulture);
            }
        }
        
        public static string IDS_MESSAGE_QUESTION_TURN_OFF_BORDERLESS_PRINTING {
            get {
                return ResourceManager.GetString("IDS_MESSAGE_QUESTION_TURN_OFF_BORDERLESS_PRINTING", resourceCulture);
            }
        }
    }
}
