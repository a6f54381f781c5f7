using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.Windows.Controls;
 
namespace galnenia.view_model
{
	/// <summary>
	/// Opaque 168-byte native block, 48 bytes larger than its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 168)]
	[NativeCppClass]
	internal struct CRPSettingWindowPresentationModel
	{
		private long storage;
	}
}
