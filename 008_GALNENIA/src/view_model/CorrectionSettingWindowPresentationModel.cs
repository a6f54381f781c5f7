using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

namespace galnenia.view_model
{
	/// <summary>
	/// Opaque 368-byte native block, 96 bytes larger than its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 368)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct CorrectionSettingWindowPresentationModel
	{
		private long storage;
	}
}
