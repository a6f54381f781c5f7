/*
 * Reserves 320 bytes laid out like a native C++ class; its one long field gives the value storage.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

namespace galnenia.view_model
{
	[StructLayout(LayoutKind.Sequential, Size = 320)]
	[NativeCppClass]
	public struct BasicSettingsPanelUserControlPresentationModelBase
	{
		private long storage;
	}
}
