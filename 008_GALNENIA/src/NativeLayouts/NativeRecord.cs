/*
 * Mirrors a native class in a 24-byte struct that holds one long in field order, and passes copy
 * and release to NativeRecordNative as raw pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace NativeLayouts {
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct NativeRecord {
		private long storage_;
		[SpecialName]
		public static unsafe void CopyFrom(NativeRecord* target, NativeRecord* source) {
			NativeRecordNative.copyFrom(target, source);
		}

		[SpecialName]
		public static unsafe void Release(NativeRecord* target) {
			NativeRecordNative.release(target);
		}
	}
}
