/*
 * An opaque 8-byte value laid out like a native C++ class; its single long field fills exactly the
 * declared size, and no managed member reads it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace msclr
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ManagedHandle8
	{
		private long storage;
	}
}
