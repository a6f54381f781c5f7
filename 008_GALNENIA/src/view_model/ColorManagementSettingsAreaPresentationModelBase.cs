/*
 * Reserves 504 bytes laid out like a native C++ class; the single long field gives the value
 * storage, and no managed member reads it.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using galnenia.model;
using msclr;
using galnenia.log;
using galnenia.common;

using System.IO.Packaging;
using System.Xml.Serialization;

namespace galnenia.view_model
{
	[StructLayout(LayoutKind.Sequential, Size = 504)]
	[NativeCppClass]
	[UnsafeValueType]
	public struct ColorManagementSettingsAreaPresentationModelBase
	{
		private long storage;
	}
}
