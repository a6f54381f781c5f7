/*
 * An opaque 72-byte value in a native C++ class's layout; Size pads the single long field to 72
 * bytes.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace galnenia.common
{
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct WinMonitorObserver
	{
		private long storage;
	}
}
