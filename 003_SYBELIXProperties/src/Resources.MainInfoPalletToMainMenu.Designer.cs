#pragma warning disable 1591

namespace SYBELIX.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string IDS_MAIN_INFOPALLET_HEADER_DARKEN_WHITE_AREAS {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_DARKEN_WHITE_AREAS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_DPI {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_DPI", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ENABLE_SOFTPROOFING {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ENABLE_SOFTPROOFING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ENLARGEDREDUCEDPRINTING {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ENLARGEDREDUCEDPRINTING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_FILENAME {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_FILENAME", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_FITROLLPAPERWIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_FITROLLPAPERWIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_FITTOPAPERSIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_FITTOPAPERSIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_GRAY {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_GRAY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_GRAY_XY {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_GRAY_XY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_HIGHTLIGHT {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_HIGHTLIGHT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_IMAGESIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_IMAGESIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_MEDIATYPE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_MEDIATYPE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_OUTPUTIMAGESIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_OUTPUTIMAGESIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_PAPERSIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_PAPERSIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_PAPERSOURCE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_PAPERSOURCE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_PRINTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_PRINTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_PRINTERPROFILE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_PRINTERPROFILE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_PRINTQUALITY {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_PRINTQUALITY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_RESOLUTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_RESOLUTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERAUTOMATICCUTTING {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERAUTOMATICCUTTING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERLAYOUT {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERLAYOUT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERLAYOUT_CENTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERLAYOUT_CENTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERLAYOUT_LEFTTOP {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERLAYOUT_LEFTTOP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERNOSPACESTOPBOTTOM {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERNOSPACESTOPBOTTOM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERWIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ROLLPAPERWIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_ROTATE90 {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_ROTATE90", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_SHADOW {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_SHADOW", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_TEMPLATE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_TEMPLATE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_INFOPALLET_HEADER_TONE {
            get {
                return ResourceManager.GetString("IDS_MAIN_INFOPALLET_HEADER_TONE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ALIGNMENT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ALIGNMENT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ALIGNMENT_CENTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ALIGNMENT_CENTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ALIGNMENT_HCENTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ALIGNMENT_HCENTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ALIGNMENT_NOT_CENTERING {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ALIGNMENT_NOT_CENTERING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ALIGNMENT_VCENTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ALIGNMENT_VCENTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_APPLY_TO_ALL_IMAGES {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_APPLY_TO_ALL_IMAGES", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_APPLY_TO_ALL_PAGES {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_APPLY_TO_ALL_PAGES", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_BACKGROUNDBLACK {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_BACKGROUNDBLACK", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CAPTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CELLSIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CELLSIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CELLSIZE_HEIGHT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CELLSIZE_HEIGHT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CELLSIZE_WIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CELLSIZE_WIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CELLSPACING {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CELLSPACING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CELLSPACING_HORIZONTAL {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CELLSPACING_HORIZONTAL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CELLSPACING_VERTICAL {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CELLSPACING_VERTICAL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CENTERED {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CENTERED", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_CUSTOM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ENABLE_REGISTRATIONMARKS {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ENABLE_REGISTRATIONMARKS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FITTOPAPERSIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FITTOPAPERSIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FIX_APSPECT_RATIO {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FIX_APSPECT_RATIO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_CAPTION {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_CAPTION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_COPYRIGHT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_COPYRIGHT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_FOOTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_FOOTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_FOOTER_COLORCORRECTIONSETTINGS {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_FOOTER_COLORCORRECTIONSETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_HEADER {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_HEADER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_HEADER_FOOTER_POSITION {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_HEADER_FOOTER_POSITION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_HEADER_FOOTER_POSITION_LONGEDGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_HEADER_FOOTER_POSITION_LONGEDGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_HEADER_FOOTER_POSITION_SHORTEDGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_HEADER_FOOTER_POSITION_SHORTEDGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_PAGENUMBER_TOTALPAGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_PAGENUMBER_TOTALPAGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_PAPERNUMBER {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_PAPERNUMBER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_PERSENTAGE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_PERSENTAGE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_PHOTOINFO {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_PHOTOINFO", resourceCulture);
            }
        }
        
        public static string IDS_MYSETTINGS_LAYOUT_FONT_PHOTOINFO_ALIGNMENT {
            get {
                return ResourceManager.GetString("IDS_MYSETTINGS_LAYOUT_FONT_PHOTOINFO_ALIGNMENT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_PHOTOINFO_FILENAME {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_PHOTOINFO_FILENAME", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_FONT_TRANSPARENCY {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_FONT_TRANSPARENCY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_IMAGE_SLOT_POSITION_MARGIN {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_IMAGE_SLOT_POSITION_MARGIN", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_IMAGE_SLOT_POSITION_SIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_IMAGE_SLOT_POSITION_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_IMAGESIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_IMAGESIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_IMAGESIZE_HEIGHT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_IMAGESIZE_HEIGHT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_IMAGESIZE_WIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_IMAGESIZE_WIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_LENGTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_LENGTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MARGIN {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MARGIN", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MARGIN_BOTTOM {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MARGIN_BOTTOM", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MARGIN_COLOR {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MARGIN_COLOR", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MARGIN_LEFT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MARGIN_LEFT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MARGIN_RIGHT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MARGIN_RIGHT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MARGIN_TOP {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MARGIN_TOP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MARGINS {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MARGINS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MOVE_HORIZONTALLY {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MOVE_HORIZONTALLY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MOVE_SLOT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MOVE_SLOT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_MOVE_VERTICALLY {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_MOVE_VERTICALLY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_PAGEGRID {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_PAGEGRID", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_PAGEGRID_COLUMNS {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_PAGEGRID_COLUMNS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_PAGEGRID_ROWS {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_PAGEGRID_ROWS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_PAPERORIENTATION {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_PAPERORIENTATION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_PAPERORIENTATION_LANDSCAPE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_PAPERORIENTATION_LANDSCAPE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_PAPERORIENTATION_PORTRAIT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_PAPERORIENTATION_PORTRAIT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_POSITION {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_POSITION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_POSITION_FROM_LEFT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_POSITION_FROM_LEFT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_POSITION_FROM_TOP {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_POSITION_FROM_TOP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_POSITION_LEFT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_POSITION_LEFT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_POSITION_SPECIFY {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_POSITION_SPECIFY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_POSITION_TOP {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_POSITION_TOP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_REGISTRATIONMARKS_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_REGISTRATIONMARKS_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_RELATIVE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_RELATIVE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ROLLPAPER_ENLARGEDREDUCEDPRINTING {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ROLLPAPER_ENLARGEDREDUCEDPRINTING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ROLLPAPER_FITROLLPAPERWIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ROLLPAPER_FITROLLPAPERWIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ROLLPAPER_ROTATE90 {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ROLLPAPER_ROTATE90", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ROLLPAPERLAYOUT_CENTER {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ROLLPAPERLAYOUT_CENTER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_ROLLPAPERLAYOUT_LEFTTOP {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_ROLLPAPERLAYOUT_LEFTTOP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_SET_IMAGE_SIZE_WITHIN_SLOT {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_SET_IMAGE_SIZE_WITHIN_SLOT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_SET_SLOT_POSITION {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_SET_SLOT_POSITION", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_SIZE_SPECIFY {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_SIZE_SPECIFY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_TEMPLATE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_TEMPLATE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_TEMPLATE_PATCHMODE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_TEMPLATE_PATCHMODE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LAYOUT_WIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_LAYOUT_WIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_ASPECT_RATIO_ID {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_ASPECT_RATIO_ID", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_CIRCUMSCRIBE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_CIRCUMSCRIBE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_CUSTOM_FRAMESIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_CUSTOM_FRAMESIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_CUSTOM_SIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_CUSTOM_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_DISPLAY_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_DISPLAY_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_FIT_TO_PAPER_SIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_FIT_TO_PAPER_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_FIT_TO_ROLLPAPER_WIDTH {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_FIT_TO_ROLLPAPER_WIDTH", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_INSCRIBE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_INSCRIBE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_PAPER_SIZE_LIST {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_PAPER_SIZE_LIST", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_LCLICKMENU_SLOT_SIZE {
            get {
                return ResourceManager.GetString("IDS_MAIN_LCLICKMENU_SLOT_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ABOUT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ABOUT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_ALIGN {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_ALIGN", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_AUTOMATIC_ARRAY {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_AUTOMATIC_ARRAY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_CLOSE {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_CLOSE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_DATE {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_DATE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_DEFAULTS {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_DEFAULTS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_DESELECT_ALL {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_DESELECT_ALL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_DISPLAY", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_DISPLAY_INFO {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_DISPLAY_INFO", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_DISPLAY_SETTING {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_DISPLAY_SETTING", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_DISPLAY_THUMBNAIL {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_DISPLAY_THUMBNAIL", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_EDIT_SLOT_CREATE_TEXT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_EDIT_SLOT_CREATE_TEXT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_EDIT_SLOT_ORDER {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_EDIT_SLOT_ORDER", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_FILE {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_FILE", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_FILE_JOBMANAGER_STARTUP {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_FILE_JOBMANAGER_STARTUP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_HELP {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_HELP", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_HELPTOPICS {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_HELPTOPICS", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_LAYOUT {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_LAYOUT", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_NAME {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_NAME", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_OPEN {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_OPEN", resourceCulture);
            }
        }
        
        public static string IDS_MAIN_MENU_OPEN_IMAGE_FILE {
            get {
                return ResourceManager.GetString("IDS_MAIN_MENU_OPEN_IMAGE_FILE", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
