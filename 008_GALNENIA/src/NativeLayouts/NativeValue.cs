/*
 * Declares a value type fixed at 24 bytes, although its only declared field is 8 bytes, and whose
 * static CopyFrom and Destroy pass raw pointers straight to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct NativeValue
	{
		#region メソッド

		[SpecialName]
		public unsafe static void CopyFrom(NativeLayouts.NativeValue* target, NativeLayouts.NativeValue* source)
		{
			Module1.baz(target, source);
		}

		[SpecialName]
		public unsafe static void Destroy(NativeLayouts.NativeValue* target)
		{
			Module1.bbd(target);
		}
		#endregion

		#region メンバ

		private long storage_;
		#endregion
	}
}
