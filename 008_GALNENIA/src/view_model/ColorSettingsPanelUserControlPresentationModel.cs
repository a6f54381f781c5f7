using System.ComponentModel.Design;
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
	/// Opaque 664-byte native block, the same size as its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 664)]
	[NativeCppClass]
	internal struct ColorSettingsPanelUserControlPresentationModel
	{
		private long storage;
	}
}
