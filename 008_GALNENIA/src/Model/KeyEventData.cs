/*
 * Holds 16 opaque bytes laid out like a native C++ class; the long field fills 8 of them and Size
 * pads the rest.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct KeyEventData
	{
		private long storage;
	}
}
