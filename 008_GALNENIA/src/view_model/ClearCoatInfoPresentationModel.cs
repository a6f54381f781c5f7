using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.Xml.Serialization;
using System.Xml.XPath;

namespace galnenia.view_model
{
	/// <summary>
	/// Opaque 96-byte native block; the size must match the native type exactly.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	[NativeCppClass]
	[UnsafeValueType]
	public struct ClearCoatInfoPresentationModel
	{
		private long storage;
	}
}
