/*
 * An opaque 16-byte value with a native C++ class's layout; Size pads the 8-byte field to 16
 * bytes.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct ImageDataWrapper
	{
		private long storage;
	}
}
