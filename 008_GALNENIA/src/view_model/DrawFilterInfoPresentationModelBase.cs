/*
 * Reserves 72 bytes laid out like a native C++ class; no managed member reads it.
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
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	public struct DrawFilterInfoPresentationModelBase
	{
		private long storage;
	}
}
