using System.ComponentModel.Design;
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
	/// Opaque 256-byte native block, the same size as its Base type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 256)]
	[NativeCppClass]
	internal struct DragEventDataPresentationModel
	{
		private long storage;
	}
}
