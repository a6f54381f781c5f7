/*
 * Reserves 192 bytes, in sequence, for a native C++ class value; StructLayout's Size pads its one
 * 8-byte field to that size.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace galnenia.common
{
	[StructLayout(LayoutKind.Sequential, Size = 192)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct Preferences
	{
		private long storage;
	}
}
