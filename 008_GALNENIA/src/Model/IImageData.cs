/*
 * An opaque 8-byte value with a native C++ class's layout, exactly the size of its one field.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IImageData
	{
		private long storage;
	}
}
