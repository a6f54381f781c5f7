/*
 * Exposes long- and ulong-named readers that return the int and uint readers' results, so values
 * keep 32-bit ranges.
 */
using System.Runtime.CompilerServices;
using System.Runtime;
using GALNENIA.Common;

namespace GALNENIA.Utility
{
    public partial class PreferencesUtils
    {
        static public int GetLongValue(string key)
        {
            return GetIntValue(key);
        }

        static public uint GetUlongValue(string key)
        {
            return GetUintValue(key);
        }
    }
}
