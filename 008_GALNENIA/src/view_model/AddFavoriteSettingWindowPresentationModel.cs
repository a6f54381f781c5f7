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
	/// Opaque 256-byte native block, 16 bytes larger than its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 256)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct AddFavoriteSettingWindowPresentationModel
	{
		private long storage;
	}
}
