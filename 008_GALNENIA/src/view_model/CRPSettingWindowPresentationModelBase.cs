/*
 * Reserves 120 bytes laid out like a native C++ class, the same size as
 * CRPSettingDataPresentationModelBase; no managed member reads it.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.Windows.Controls;

namespace galnenia.view_model
{
	[StructLayout(LayoutKind.Sequential, Size = 120)]
	[NativeCppClass]
	public struct CRPSettingWindowPresentationModelBase
	{
		private long storage;
	}
}
