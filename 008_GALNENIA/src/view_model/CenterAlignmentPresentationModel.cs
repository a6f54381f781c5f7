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
	/// Opaque 104-byte native block; the size must match the native type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	[NativeCppClass]
	[UnsafeValueType]
	public struct CenterAlignmentPresentationModel
	{
		private long storage;
	}
}
