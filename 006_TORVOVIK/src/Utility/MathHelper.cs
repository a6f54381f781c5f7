/*
 * Converts double to int without wraparound: the value is truncated to long, then clamped to the
 * int range.
 */
namespace TORVOVIK.Utility
{
    public static class MathHelper
    {
        private static T Clamp<T>(T value, T min, T max) where T : System.IComparable<T>
        {
            T result = value;
            if (value.CompareTo(max) > 0)
                result = max;
            if (value.CompareTo(min) < 0)
                result = min;
            return result;
        }

        //	IntからDoubleに、
        //	得られたDoubleをIntに丸め込むときのOverflow対応じゃ
        public static int DoubleToInt32(double dblValue)
        {
            // For example 3.0e9 becomes 3000000000 and is clamped to 2147483647, while -2.7
            // truncates toward zero to -2.
            return (int)Clamp<long>((long)dblValue, int.MinValue, int.MaxValue);
        }
    }
}
