namespace SYBELIX.Properties {
    public partial class Resources {
        
        public static string IDS_PRINT_STRING_PRINT_QUALITY {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_PRINT_QUALITY", resourceCulture);
            }
        }
        
        public static string IDS_PRINT_STRING_PRINTER {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_PRINT_STRING_QUALITY1 {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_QUALITY1", resourceCulture);
            }
        }
        
        public static string IDS_PRINT_STRING_QUALITY2 {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_QUALITY2", resourceCulture);
            }
        }
        
        public static string IDS_PRINT_STRING_QUALITY3 {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_QUALITY3", resourceCulture);
            }
        }
        
        public static string IDS_PRINT_STRING_QUALITY4 {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_QUALITY4", resourceCulture);
            }
        }
        
        public static string IDS_PRINT_STRING_QUALITY5 {
            get {
                return ResourceManager.GetString("IDS_PRINT_STRING_QUALITY5", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERREMOVE_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_PRINTERREMOVE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERREMOVE_TITLE {
            get {
                return ResourceManager.GetString("IDS_PRINTERREMOVE_TITLE", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_AUTO {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_AUTO", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_CONNECTION {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_CONNECTION", resourceCulture);
            }
        }

        public static string IDS_PRINTERSEARCH_FIND {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_FIND", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_IPV4 {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_IPV4", resourceCulture);
            }
        }

        public static string IDS_PRINTERSEARCH_IPV4_IPV6 {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_IPV4_IPV6", resourceCulture);
            }
        }

        public static string IDS_PRINTERSEARCH_IPV6 {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_IPV6", resourceCulture);
            }
        }

        public static string IDS_PRINTERSEARCH_PREPARING {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_PREPARING", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_PRINTERLIST {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_PRINTERLIST", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_PRINTERNAME {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_PRINTERNAME", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_PROGRESS {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_PROGRESS", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_SEARCHTYPE {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_SEARCHTYPE", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_SERIALNUMBER {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_SERIALNUMBER", resourceCulture);
            }
        }
        
        public static string IDS_PRINTERSEARCH_SNMP {
            get {
                return ResourceManager.GetString("IDS_PRINTERSEARCH_SNMP", resourceCulture);
            }
        }
        
        public static string IDS_PRINTHISTORY_ERRDIALOG_TITLE {
            get {
                return ResourceManager.GetString("IDS_PRINTHISTORY_ERRDIALOG_TITLE", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTING_DISPLAYPRINTINFO {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTING_DISPLAYPRINTINFO", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTING_LAYOUT_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTING_LAYOUT_CUSTOM", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGINFO_BRIGHTNESS_CONTRAST {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGINFO_BRIGHTNESS_CONTRAST", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGINFO_COLORBALANCE {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGINFO_COLORBALANCE", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGINFO_DUMMY {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGINFO_DUMMY", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGINFO_HIGHLIGHT_SHADOW {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGINFO_HIGHLIGHT_SHADOW", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGINFO_TONE_POINT {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGINFO_TONE_POINT", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGS {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGS_BORDERLESSPRINTING {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS_BORDERLESSPRINTING", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGS_COLLATE {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS_COLLATE", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGS_COPIES {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS_COPIES", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGS_DEFAULTS {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS_DEFAULTS", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGS_DISPLAY_ALL_CONFIRMATION_DIALOGS {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS_DISPLAY_ALL_CONFIRMATION_DIALOGS", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGS_PAGEBYPAGE {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS_PAGEBYPAGE", resourceCulture);
            }
        }
        
        public static string IDS_PRINTSETTINGS_PRINTAFTERRECEPTIONCOMPLETED {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS_PRINTAFTERRECEPTIONCOMPLETED", resourceCulture);
            }
        }

        public static string IDS_PRINTSETTINGS_TOPQUALITY {
            get {
                return ResourceManager.GetString("IDS_PRINTSETTINGS_TOPQUALITY", resourceCulture);
            }
        }
        
        public static string IDS_PRIVACYPOLICY_MESSAGE {
            get {
                return ResourceManager.GetString("IDS_PRIVACYPOLICY_MESSAGE", resourceCulture);
            }
        }

        public static string IDS_PROGRESS_MESSAGE_CHECK {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_MESSAGE_CHECK", resourceCulture);
            }
        }

        public static string IDS_PROGRESS_MESSAGE_GET {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_MESSAGE_GET", resourceCulture);
            }
        }

        public static string IDS_PROGRESS_MESSAGE_UPDATE {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_MESSAGE_UPDATE", resourceCulture);
            }
        }

        public static string IDS_PSDLG_MESSAGE_ERR_ALREADY_LAUNCH {
            get {
                return ResourceManager.GetString("IDS_PSDLG_MESSAGE_ERR_ALREADY_LAUNCH", resourceCulture);
            }
        }
        
        public static string IDS_PSDLG_MESSAGE_ERR_BROKEN_FILE {
            get {
                return ResourceManager.GetString("IDS_PSDLG_MESSAGE_ERR_BROKEN_FILE", resourceCulture);
            }
        }
        
        public static string IDS_PSDLG_MESSAGE_ERR_DOT_NETFRAMEWORK {
            get {
                return ResourceManager.GetString("IDS_PSDLG_MESSAGE_ERR_DOT_NETFRAMEWORK", resourceCulture);
            }
        }
        
        public static string IDS_PSDLG_MESSAGE_ERR_OTHERUSER_LAUNCH {
            get {
                return ResourceManager.GetString("IDS_PSDLG_MESSAGE_ERR_OTHERUSER_LAUNCH", resourceCulture);
            }
        }
        
        public static string IDS_REGISTRATIONMARKS_APPLY_TO {
            get {
                return ResourceManager.GetString("IDS_REGISTRATIONMARKS_APPLY_TO", resourceCulture);
            }
        }
        
        public static string IDS_REGISTRATIONMARKS_CENTER {
            get {
                return ResourceManager.GetString("IDS_REGISTRATIONMARKS_CENTER", resourceCulture);
            }
        }
        
        public static string IDS_REGISTRATIONMARKS_CORNER {
            get {
                return ResourceManager.GetString("IDS_REGISTRATIONMARKS_CORNER", resourceCulture);
            }
        }
        
        public static string IDS_REGISTRATIONMARKS_INSIDE_CORNER {
            get {
                return ResourceManager.GetString("IDS_REGISTRATIONMARKS_INSIDE_CORNER", resourceCulture);
            }
        }
        
        public static string IDS_REGISTRATIONMARKS_JAPANESESTYLE {
            get {
                return ResourceManager.GetString("IDS_REGISTRATIONMARKS_JAPANESESTYLE", resourceCulture);
            }
        }
        
        public static string IDS_REGISTRATIONMARKS_POSITIONING {
            get {
                return ResourceManager.GetString("IDS_REGISTRATIONMARKS_POSITIONING", resourceCulture);
            }
        }
        
        public static string IDS_REGISTRATIONMARKS_WESTERNSTYLE1 {
            get {
                return ResourceManager.GetString("IDS_REGISTRATIONMARKS_WESTERNSTYLE1", resourceCulture);
            }
        }
        
        public static string IDS_REGISTRATIONMARKS_WESTERNSTYLE2 {
            get {
                return ResourceManager.GetString("IDS_REGISTRATIONMARKS_WESTERNSTYLE2", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_BETWEEN_PAGES {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_BETWEEN_PAGES", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_BETWEEN_SCANS {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_BETWEEN_SCANS", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_CALIBRATION_VALUE {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_CALIBRATION_VALUE", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_CUT_SPEED {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_CUT_SPEED", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_DEFAULTS {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_DEFAULTS", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_DRYING_TIME {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_DRYING_TIME", resourceCulture);
            }
        }

        public static string IDS_ROLLPAPER_OPTION_DIALOG_HELP {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_HELP", resourceCulture);
            }
        }

        public static string IDS_ROLLPAPER_OPTION_DIALOG_HIGH_PRECISION_PRINTING {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_HIGH_PRECISION_PRINTING", resourceCulture);
            }
        }

        public static string IDS_ROLLPAPER_OPTION_DIALOG_LEADING_EDGE_MARGIN {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_LEADING_EDGE_MARGIN", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_MIRROR {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_MIRROR", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_PRINTER_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_PRINTER_SETTINGS", resourceCulture);
            }
        }

        public static string IDS_ROLLPAPER_OPTION_DIALOG_ROLLPAPERAUTOMATICCUTTING {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_ROLLPAPERAUTOMATICCUTTING", resourceCulture);
            }
        }

        public static string IDS_ROLLPAPER_OPTION_DIALOG_ROLLPAPERNOSPACESTOPBOTTOM {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_ROLLPAPERNOSPACESTOPBOTTOM", resourceCulture);
            }
        }

        public static string IDS_ROLLPAPER_OPTION_DIALOG_ROLLPAPERWIDTH {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_ROLLPAPERWIDTH", resourceCulture);
            }
        }

        public static string IDS_ROLLPAPER_OPTION_DIALOG_SAFETY_MARGIN {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_SAFETY_MARGIN", resourceCulture);
            }
        }
        
        public static string IDS_ROLLPAPER_OPTION_DIALOG_UNIDIRECTIONAL_PRINTING {
            get {
                return ResourceManager.GetString("IDS_ROLLPAPER_OPTION_DIALOG_UNIDIRECTIONAL_PRINTING", resourceCulture);
            }
        }
        
        public static string IDS_SPECIFY_ROLLPAPER_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("IDS_SPECIFY_ROLLPAPER_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_SPECIFY_ROLLPAPER_DIALOG_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_SPECIFY_ROLLPAPER_DIALOG_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string IDS_SPECIFYPRINTER_TITLE {
            get {
                return ResourceManager.GetString("IDS_SPECIFYPRINTER_TITLE", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_AUTO {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_AUTO", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_CAPTION {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_CHARACTERDECORATION {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_CHARACTERDECORATION", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_COPYRIGHT {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_COPYRIGHT", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_FONT {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_FONT", resourceCulture);
            }
        }

        public static string IDS_STRINGSETTINGS_FOOTER {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_FOOTER", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_HEADER {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_HEADER", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_PAGENUMBER {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_PAGENUMBER", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_PHOTOINFO {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_PHOTOINFO", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_POSITION {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_POSITION", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_POSITION_VERTICAL {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_POSITION_VERTICAL", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_PREVIEW {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_PREVIEW", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_SIZE {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_STRINGSETTINGS_USETEXT {
            get {
                return ResourceManager.GetString("IDS_STRINGSETTINGS_USETEXT", resourceCulture);
            }
        }
        
        public static string IDS_TONECURVE_FILE_FILTER {
            get {
                return ResourceManager.GetString("IDS_TONECURVE_FILE_FILTER", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_CHANGE_PAPERORIENTATION {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_CHANGE_PAPERORIENTATION", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_CHANGE_PREVIEWMODE {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_CHANGE_PREVIEWMODE", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_MAIN_LCLICKMENU_ADD_IMAGE {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_MAIN_LCLICKMENU_ADD_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_MAIN_LCLICKMENU_ADD_TEXT_SLOT {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_MAIN_LCLICKMENU_ADD_TEXT_SLOT", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_MAIN_LCLICKMENU_IMAGE_SCALE {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_MAIN_LCLICKMENU_IMAGE_SCALE", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_MAIN_LCLICKMENU_SLOT_SIZE {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_MAIN_LCLICKMENU_SLOT_SIZE", resourceCulture);
            }
        }

        public static string IDS_TOOLTIP_TOOLS_AUTOMATIC_ARRAY {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_AUTOMATIC_ARRAY", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_CROP {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_CROP", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_EXIF_POSITION {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_EXIF_POSITION", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_FIT {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_FIT", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_LANDSCAPE {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_LANDSCAPE", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_PAGE_NEXT {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_PAGE_NEXT", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_PAGE_PREVIOUS {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_PAGE_PREVIOUS", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_PORTRAIT {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_PORTRAIT", resourceCulture);
            }
        }

        public static string IDS_TOOLTIP_TOOLS_PREVIEW_PRINT {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_PREVIEW_PRINT", resourceCulture);
            }
        }

        public static string IDS_TOOLTIP_TOOLS_PREVIEW_ROLLPAPER {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_PREVIEW_ROLLPAPER", resourceCulture);
            }
        }

        public static string IDS_TOOLTIP_TOOLS_ROTATE {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_ROTATE", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_ROTATE_LEFT {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_ROTATE_LEFT", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_ROTATE_RIGHT {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_ROTATE_RIGHT", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_ZOOM_IN {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_ZOOM_IN", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_ZOOM_OUT {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_ZOOM_OUT", resourceCulture);
            }
        }
        
        public static string IDS_TOOLTIP_TOOLS_ZOOMTO {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_TOOLS_ZOOMTO", resourceCulture);
            }
        }

        public static string IDS_URL_LANG {
            get {
                return ResourceManager.GetString("IDS_URL_LANG", resourceCulture);
            }
        }
        
        public static string IDS_USE_VALUE {
            get {
                return ResourceManager.GetString("IDS_USE_VALUE", resourceCulture);
            }
        }

        public static string IDS_MYSETTINGS_PRINT_PRIORIT {
            get {
                return ResourceManager.GetString("IDS_MYSETTINGS_PRINT_PRIORIT", resourceCulture);
            }
        }
    }
}
