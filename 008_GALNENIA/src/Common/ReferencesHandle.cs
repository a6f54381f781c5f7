/*
 * Packs two objects into a Tuple held by a GCHandle and passes that handle around as an IntPtr, so
 * code holding only the pointer keeps both objects reachable. GetFirst and GetSecond read the
 * items back, and Free releases the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.Common
{
    public class ReferencesHandle
    {
        public static IntPtr Alloc(object first, object second)
        {
            return GCHandle.ToIntPtr(GCHandle.Alloc(new Tuple<object, object>(first, second)));
        }

        public static void Free(IntPtr handle)
        {
            // A zero handle is ignored here, and GetFirst and GetSecond return null for it.
            if (handle != IntPtr.Zero)
            {
                var gCHandle = GCHandle.FromIntPtr(handle);
                if (gCHandle.IsAllocated)
                {
                    gCHandle.Free();
                }
            }
        }

        public static object GetFirst(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
            {
                Tuple<object, object> tuple;
                var gCHandle = GCHandle.FromIntPtr(handle);
                // The explicit cast throws InvalidCastException if the handle's target is not a
                // Tuple<object, object>.
                if (gCHandle.IsAllocated && (tuple = (Tuple<object, object>)gCHandle.Target) != null)
                {
                    return tuple.Item1;
                }
            }
            return null;
        }

        public static object GetSecond(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
            {
                Tuple<object, object> tuple;
                var gCHandle = GCHandle.FromIntPtr(handle);
                if (gCHandle.IsAllocated && (tuple = (Tuple<object, object>)gCHandle.Target) != null)
                {
                    return tuple.Item2;
                }
            }
            return null;
        }
    }
}
