/*
 * A fixed set of named event identifiers in typed-constant form: the private constructor and
 * sealed class mean the static fields are the only instances, and each carries its string in Name
 * for code that matches events by text.
 */
namespace TORVOVIK.View.Interactions.Commands
{
    public sealed class CustomEventName
    {
        // private T(文字列)。
        private CustomEventName(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Name holds the text passed to the constructor and need not match the field name, as
        /// ThumbnailSelectionChanged shows with its prefixed string.
        /// </summary>
        public readonly string Name;

        /// <summary>
        /// The class defines no equality override, so two references are equal only when they are
        /// the same static instance; compare Name when matching against a plain string.
        /// </summary>
        public static readonly CustomEventName ThumbnailSelectionChanged = new CustomEventName("NWFEventThumbnailSelectionChanged");
        public static readonly CustomEventName LayoutAdd = new CustomEventName("LayoutAdd");
        public static readonly CustomEventName LayoutDelete = new CustomEventName("LayoutDelete");
        /// <summary>
        /// The Menu entries use a Menu_ prefix and a Command suffix in their strings, while the SC
        /// entries below use an SC_ prefix.
        /// </summary>
        public static readonly CustomEventName MenuOpenImageFile = new CustomEventName("Menu_OpenImageFileCommand");
        public static readonly CustomEventName MenuOtherSetting = new CustomEventName("Menu_OtherSettingCommand");
        public static readonly CustomEventName MenuPrint = new CustomEventName("Menu_PrintCommand");
        public static readonly CustomEventName MenuClose = new CustomEventName("Menu_CloseCommand");
        public static readonly CustomEventName MenuOpenUserPrintPanel = new CustomEventName("Menu_OpenUserPrintPanelCommand");
        public static readonly CustomEventName MenuOpenThumbnailPanel = new CustomEventName("Menu_OpenThumbnailPanelCommand");
        public static readonly CustomEventName MenuSearchTopic = new CustomEventName("Menu_SearchTopicCommand");
        public static readonly CustomEventName MenuVersionInfo = new CustomEventName("Menu_VersionInfoCommand");
        public static readonly CustomEventName MenuSelectAll = new CustomEventName("Menu_SelectAllCommand");
        public static readonly CustomEventName MenuClearAll = new CustomEventName("Menu_ClearAllCommand");
        public static readonly CustomEventName SCShowHelp = new CustomEventName("SC_ShowHelp");
        public static readonly CustomEventName SCSelectAll = new CustomEventName("SC_SelectAll");
        public static readonly CustomEventName SCClear = new CustomEventName("SC_Clear");
        public static readonly CustomEventName SCNextPage = new CustomEventName("SC_NextPage");
        /// <summary>
        /// The field name and its string both read SCPrevPAge, so a lookup by either must use that
        /// exact casing.
        /// </summary>
        public static readonly CustomEventName SCPrevPAge = new CustomEventName("SC_PrevPAge");
        public static readonly CustomEventName SCTurnRight = new CustomEventName("SC_TurnRight");
        public static readonly CustomEventName SCTurnLeft = new CustomEventName("SC_TurnLeft");
        public static readonly CustomEventName SCShowTrimming = new CustomEventName("SC_ShowTrimming");
        public static readonly CustomEventName SCPrint = new CustomEventName("SC_Print");
    }
}
