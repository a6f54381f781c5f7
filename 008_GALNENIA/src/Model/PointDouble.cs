/*
 * An opaque 120-byte value laid out like a native C++ class; Size pads the long field.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 120)]
	[NativeCppClass]
	internal struct PointDouble
	{
		private long storage;
	}
}
