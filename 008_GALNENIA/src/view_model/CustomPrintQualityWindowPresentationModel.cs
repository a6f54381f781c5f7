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
	/// <summary>
	/// Opaque 112-byte native block, 8 bytes larger than its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 112)]
	[NativeCppClass]
	internal struct CustomPrintQualityWindowPresentationModel
	{
		private long storage;
	}
}
