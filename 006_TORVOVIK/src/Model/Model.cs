/*
 * Declares enums for the language, the disabled title-bar buttons and the unit.
 */
namespace TORVOVIK.Model
{
    /// <summary>
    /// 言語定義
    /// </summary>
    public enum  LanguageType
    {
        /// <summary>
        /// UNKNOWN is 0, the default of an unset field, and the later members count up from 1 in
        /// order, so inserting one renumbers the rest.
        /// </summary>
        UNKNOWN = 0,
        JAPANESE,
        ENGLISH,
        FRENCH,
        GERMAN,
        ITALIAN,
        SPANISH,
        ZH_CN,
        RUSSIAN,
        KOREAN,
        PORTUGUESE,
    }

    /// <summary>
    /// 無効ボタンタイプ
    /// </summary>
    public enum DisabledTitleBarButtoneType
    {
        NONE = 0,
        MINIMUM = 1,
        MAXIMUN = 2,
        /// <summary>
        /// The value 3 equals MINIMUM (1) and MAXIMUN (2) combined bitwise.
        /// </summary>
        MINIMU_MAXIMUN = 3
    }

    public enum UnitType
    {
        NONE = 0,
        MM = 1,
        INCH = 2
    }
}
