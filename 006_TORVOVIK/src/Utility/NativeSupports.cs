/*
 * Saves and restores a native WINDOWPLACEMENT as text of nine space-separated integers in a fixed
 * order: showCmd, the minimized x and y, the maximized x and y, then the normal rectangle's Left,
 * Top, Right and Bottom. ToString writes that order and TryParse reads it back, so both must use
 * the same format provider. The length and flags fields are not stored; length is always set to
 * the marshaled size and flags to zero.
 */
using System;
using System.Runtime.InteropServices;

namespace TORVOVIK.Utility
{
    public class NativeSupports
    {
        internal static void Clear(out NativeMethods.WINDOWPLACEMENT result)
        {
            // Win32 placement calls expect length to hold the structure's size.
            result.length = Marshal.SizeOf(typeof(NativeMethods.WINDOWPLACEMENT));
            result.flags = 0;
            result.showCmd = 0;
            result.ptMinPosition.x = 0;
            result.ptMinPosition.y = 0;
            result.ptMaxPosition.x = 0;
            result.ptMaxPosition.y = 0;
            result.rcNormalPosition =
                new NativeMethods.RECT {Left = 0, Top = 0, Right = 0, Bottom = 0 };
        }

        internal static string ToString(NativeMethods.WINDOWPLACEMENT placement, IFormatProvider provider)
        {
            return placement.showCmd.ToString(provider) + " " +
                   placement.ptMinPosition.x.ToString(provider) + " " +
                   placement.ptMinPosition.y.ToString(provider) + " " +
                   placement.ptMaxPosition.x.ToString(provider) + " " +
                   placement.ptMaxPosition.y.ToString(provider) + " " +
                   placement.rcNormalPosition.Left.ToString(provider) + " " +
                   placement.rcNormalPosition.Top.ToString(provider) + " " +
                   placement.rcNormalPosition.Right.ToString(provider) + " " +
                   placement.rcNormalPosition.Bottom.ToString(provider);
        }

        /// <summary>
        /// For example "1 0 0 0 0 10 20 810 620" gives showCmd 1 and a normal rectangle from
        /// (10,20) to (810,620).
        /// </summary>
        internal static bool TryParse(string text, out NativeMethods.WINDOWPLACEMENT result, IFormatProvider provider)
        {
            try
            {
                var userData = text.Split(new[] { ' ' });
                // A token count other than nine falls through to Clear. A null text, or a token
                // that int.Parse rejects, throws; the exception is caught and the method also ends
                // at Clear.
                if (userData.Length == 9)
                {
                    result.length = Marshal.SizeOf(typeof(NativeMethods.WINDOWPLACEMENT));
                    result.flags = 0;
                    result.showCmd = int.Parse(userData[0], provider);
                    result.ptMinPosition.x = int.Parse(userData[1], provider);
                    result.ptMinPosition.y = int.Parse(userData[2], provider);
                    result.ptMaxPosition.x = int.Parse(userData[3], provider);
                    result.ptMaxPosition.y = int.Parse(userData[4], provider);
                    result.rcNormalPosition =
                        new NativeMethods.RECT {
                            Left = int.Parse(userData[5], provider),
                            Top = int.Parse(userData[6], provider),
                            Right = int.Parse(userData[7], provider),
                            Bottom = int.Parse(userData[8], provider)};
                    return true;
                }
            }
            catch (Exception)
            {
            }

            // Clear also overwrites any fields assigned before a failed parse, so a false result
            // never carries half-read values, and it satisfies the rule that the out parameter
            // must be assigned.
            Clear(out result);
            return false;
        }
    }
}
