using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.Xml.Serialization;

namespace galnenia.view_model
{
	/// <summary>
	/// Opaque 528-byte native block, 24 bytes larger than its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 528)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct ColorManagementSettingsAreaPresentationModel
	{
		private long storage;
	}
}
