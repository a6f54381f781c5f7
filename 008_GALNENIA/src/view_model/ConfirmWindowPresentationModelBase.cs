/*
 * Reserves 312 bytes laid out like a native C++ class; its one long field gives the value storage.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.Windows;

namespace galnenia.view_model
{
	[StructLayout(LayoutKind.Sequential, Size = 312)]
	[NativeCppClass]
	[UnsafeValueType]
	public struct ConfirmWindowPresentationModelBase
	{
		private long storage;
	}
}
