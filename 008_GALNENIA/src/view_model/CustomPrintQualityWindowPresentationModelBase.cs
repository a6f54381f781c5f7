/*
 * Reserves 104 bytes laid out like a native C++ class; its single long field gives the value
 * storage.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.Windows;
using System.Windows.Controls;

namespace galnenia.view_model
{
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	[NativeCppClass]
	public struct CustomPrintQualityWindowPresentationModelBase
	{
		private long storage;
	}
}
