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
	/// Opaque 96-byte native block; the size must match the native type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	[NativeCppClass]
	[UnsafeValueType]
	public struct DateTimePresentationModel
	{
		private long storage;
	}
}
