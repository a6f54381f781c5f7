/*
 * An opaque 112-byte value laid out like a native C++ class; no managed member reads it.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 112)]
	[NativeCppClass]
	internal struct Point
	{
		private long storage;
	}
}
