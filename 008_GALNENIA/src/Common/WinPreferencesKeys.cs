namespace GALNENIA.Common
{
    /// <summary>
    /// The private constructor means this class is never instantiated.
    /// </summary>
    public class WinPreferencesKeys
    {
        private WinPreferencesKeys()
        {
        }
    }
}
