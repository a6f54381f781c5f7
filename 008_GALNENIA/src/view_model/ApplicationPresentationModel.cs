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
	/// <summary>
	/// Opaque 320-byte native block, 48 bytes larger than its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 320)]
	[NativeCppClass]
	internal struct ApplicationPresentationModel
	{
		private long storage;
	}
}
