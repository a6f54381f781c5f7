/*
 * An opaque 120-byte value laid out like a native C++ class, the same size as PointDouble.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 120)]
	[NativeCppClass]
	internal struct PointDoubleBase
	{
		private long storage;
	}
}
