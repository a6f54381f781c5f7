/*
 * Gives managed code an opaque 8-byte value laid out like a native C++ class; no managed member
 * reads it.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace galnenia.common
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct OSImageDataImpl
	{
		private long storage;
	}
}
