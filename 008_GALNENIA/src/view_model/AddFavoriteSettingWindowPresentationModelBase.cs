/*
 * Reserves 240 bytes in a native C++ class's layout; its single long field only gives the value
 * storage.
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
	[StructLayout(LayoutKind.Sequential, Size = 240)]
	[NativeCppClass]
	[UnsafeValueType]
	public struct AddFavoriteSettingWindowPresentationModelBase
	{
		private long storage;
	}
}
