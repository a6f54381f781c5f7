/*
 * Releases a native eight-byte counted handle by passing its second 32-bit field to Module1.acr.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GALNENIA.Common;



namespace std
{
	[StructLayout( LayoutKind.Sequential, Size = 8 )]
	[NativeCppClass]
	public struct CountedHandle
	{
		[SpecialName]
		unsafe static public void Release( CountedHandle* handle )
		{
			uint t;

			unchecked
			{
				t = (uint)( *(int*)( (byte*)handle + 4 ) );
			}
			// A zero field means there is nothing to release, so acr is skipped.
			if ( t != 0 )
			{
				Module1.acr( t );
			}
		}
	}
}
