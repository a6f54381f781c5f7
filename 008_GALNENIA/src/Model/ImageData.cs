/*
 * Reserves 208 bytes for a native C++ class value: the single long field takes 8 and
 * StructLayout's Size pads the rest, and no managed member reads the contents.
 */
using NativeLayouts;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 208)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct ImageData
	{
		private long storage;
	}
}
