/*
 * Reserves 104 bytes in a native C++ class's layout; no managed member reads the contents.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

namespace galnenia.view_model
{
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	[NativeCppClass]
	public struct AffineTransformPresentationModelBase
	{
		private long storage;
	}
}
