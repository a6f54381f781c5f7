/*
 * Reserves 272 bytes laid out like a native C++ class, the same size as
 * ApplicationPresentationModelBase; no managed member reads it.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Controls;

namespace galnenia.view_model
{
	[StructLayout(LayoutKind.Sequential, Size = 272)]
	[NativeCppClass]
	[UnsafeValueType]
	public struct CorrectionSettingWindowPresentationModelBase
	{
		private long storage;
	}
}
