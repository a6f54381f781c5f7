using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.Xml.Schema;
using System.Xml.Serialization;

namespace galnenia.view_model
{
	/// <summary>
	/// Opaque 72-byte native block, the same size as its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct DrawFilterInfoPresentationModel
	{
		private long storage;
	}
}
