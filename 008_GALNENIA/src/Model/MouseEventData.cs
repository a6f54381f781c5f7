/*
 * An opaque 40-byte value with a native C++ class's layout; Size pads the long field to 40 bytes.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct MouseEventData
	{
		private long storage;
	}
}
