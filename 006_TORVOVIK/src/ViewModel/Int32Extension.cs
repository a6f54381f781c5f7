/*
 * Converts an int to enum T and returns whether T defines it; result gets the number even when
 * undefined.
 */
namespace TORVOVIK.ViewModel
{
    internal static class Int32Extension
    {
        internal static bool ToEnum<T>(this int value, out T result)
            where T : struct
        {
            bool ret = System.Enum.IsDefined(typeof(T), value);
            System.Enum.TryParse(value.ToString(), out result);
            return ret;
        }
    }
}
