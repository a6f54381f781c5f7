/*
 * An opaque 8-byte value laid out like a native C++ class, exactly the size of its one long field.
 */
using System.Windows;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace galnenia.model
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Usable
	{
		private long storage;
	}
}
