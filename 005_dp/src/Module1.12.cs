/*
 * Allocates, sizes and clears fixed-layout native containers, and resets or sizes print
 * compression state, all through raw pointer offsets. Each container is three 32-bit words: first
 * element at offset 0, end of used elements at offset 4, and end of capacity at offset 8, with
 * elements 8 bytes wide. The mn* methods zero the header and fill it from an allocator chosen by
 * byte size. The matching mk* methods hand the capacity range to gnc and zero the header again, so
 * calling them a second time does nothing. The compression helpers read or write plain words at
 * fixed offsets and return result 0.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Binds the C runtime free from msvcrt with the cdecl convention.
	/// SuppressUnmanagedCodeSecurity skips the security stack walk on every call. Any pointer
	/// passed here must come from that same C runtime heap.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void free(void* p0);

	/// <summary>
	/// Clears a container that mnd filled, which also takes an aqf. It uses only the first and
	/// capacity-end words and ignores the used-end word, so the byte count covers all reserved
	/// space, not just the filled part.
	/// </summary>
	internal static unsafe void mkb(std.aqf* t)
	{
		// The first-element word decides everything: zero means nothing was allocated, or the
		// container was already cleared.
		uint first = *(uint*)t;
		// Skipping on zero makes a repeated clear, or a clear after mnd returned false, a no-op.
		if (first != 0)
		{
			// Subtraction binds tighter than the shifts, so this is (end - first) rounded down to
			// a multiple of 8. For example, first 0x1000 and end 0x1040 give 64 bytes, or 8
			// elements. The header is zeroed only after gnc returns.
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the aqe container that mne fills.
	/// </summary>
	internal static unsafe void mkc(std.aqe* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the aqd container that mnf fills.
	/// </summary>
	internal static unsafe void mkd(std.aqd* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the aqc container that mng fills.
	/// </summary>
	internal static unsafe void mke(std.aqc* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the aqb container that mnh fills.
	/// </summary>
	internal static unsafe void mkf(std.aqb* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the aqa container that mni fills.
	/// </summary>
	internal static unsafe void mkg(std.aqa* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the apz container that mnj fills.
	/// </summary>
	internal static unsafe void mkh(std.apz* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the apy container that mnk fills.
	/// </summary>
	internal static unsafe void mki(std.apy* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the apx container that mnl fills.
	/// </summary>
	internal static unsafe void mkj(std.apx* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the apw container that mnm fills.
	/// </summary>
	internal static unsafe void mkk(std.apw* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the apv container that mnn fills.
	/// </summary>
	internal static unsafe void mkl(std.apv* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// Same clear as mkb, for the apu container that mno fills.
	/// </summary>
	internal static unsafe void mkm(std.apu* t)
	{
		uint first = *(uint*)t;
		if (first != 0)
		{
			gnc(first, (uint)(*(int*)((nint)t + 8) - (int)first >> 3 << 3));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// This method and the nineteen like it below take a first/last element range and an allocator
	/// but have empty bodies. Calling them reads and writes no memory.
	/// </summary>
	internal static unsafe void mmb(std.apt* _First, std.apt* _Last, std.aqo* _Al)
	{
	}

	internal static unsafe void mmc(std.aps* _First, std.aps* _Last, std.aqp* _Al)
	{
	}

	internal static unsafe void mmd(std.apr* _First, std.apr* _Last, std.aqq* _Al)
	{
	}

	internal static unsafe void mme(std.apq* _First, std.apq* _Last, std.aqr* _Al)
	{
	}

	internal static unsafe void mmf(std.app* _First, std.app* _Last, std.aqs* _Al)
	{
	}

	internal static unsafe void mmg(std.apo* _First, std.apo* _Last, std.aqt* _Al)
	{
	}

	internal static unsafe void mmh(std.apn* _First, std.apn* _Last, std.aqu* _Al)
	{
	}

	internal static unsafe void mmi(std.apm* _First, std.apm* _Last, std.aqv* _Al)
	{
	}

	internal static unsafe void mmj(std.apl* _First, std.apl* _Last, std.aqw* _Al)
	{
	}

	internal static unsafe void mmk(std.apk* _First, std.apk* _Last, std.aqx* _Al)
	{
	}

	internal static unsafe void mml(std.apj* _First, std.apj* _Last, std.aqy* _Al)
	{
	}

	internal static unsafe void mmm(std.api* _First, std.api* _Last, std.aqz* _Al)
	{
	}

	internal static unsafe void mmn(std.aph* _First, std.aph* _Last, std.ara* _Al)
	{
	}

	internal static unsafe void mmo(std.apg* _First, std.apg* _Last, std.arb* _Al)
	{
	}

	internal static unsafe void mmp(std.apf* _First, std.apf* _Last, std.arc* _Al)
	{
	}

	internal static unsafe void mmq(std.ape* _First, std.ape* _Last, std.ard* _Al)
	{
	}

	internal static unsafe void mmr(std.apd* _First, std.apd* _Last, std.are* _Al)
	{
	}

	internal static unsafe void mms(std.apc* _First, std.apc* _Last, std.arf* _Al)
	{
	}

	internal static unsafe void mmt(std.apb* _First, std.apb* _Last, std.arg* _Al)
	{
	}

	internal static unsafe void mmu(std.apa* _First, std.apa* _Last, std.arh* _Al)
	{
	}

	/// <summary>
	/// Gives an empty aqn container room for _Newcapacity 8-byte elements and returns true. It
	/// returns false when the capacity is zero. Any earlier buffer in the header is overwritten
	/// without being handed to gnc.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mmv(std.aqn* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		// The header is already zeroed at this point, so a zero request leaves a valid empty
		// container and returns false.
		if (_Newcapacity == 0)
		{
			return false;
		}
		// 536870911 is the largest count whose size, count × 8, still fits in a uint. Larger
		// counts reach mnp before any allocation is attempted.
		if (_Newcapacity > 536870911)
		{
			mnp();
		}
		// The header is passed as the allocator argument, and mnq ignores it.
		std.apt* ptr = mnq((std.aqo*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		// First and used-end both point at the new block, so the container holds no elements. The
		// capacity end is the block start plus count × 8, so 4 elements give an end 32 bytes past
		// the start.
		return true;
	}

	/// <summary>
	/// Same allocation as mmv, for aqm, with mnr on oversized counts and mns as allocator.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mmw(std.aqm* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mnr();
		}
		std.aps* ptr = mns((std.aqp*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Same allocation as mmv, for aql, through mnt and mnu.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mmx(std.aql* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mnt();
		}
		std.apr* ptr = mnu((std.aqq*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Same allocation as mmv, for aqk, through mnv and mnw.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mmy(std.aqk* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mnv();
		}
		std.apq* ptr = mnw((std.aqr*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Same allocation as mmv, for aqj, through mnx and mny.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mmz(std.aqj* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mnx();
		}
		std.app* ptr = mny((std.aqs*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Same allocation as mmv, for aqi, through mnz and moa.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mna(std.aqi* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mnz();
		}
		std.apo* ptr = moa((std.aqt*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Same allocation as mmv, for aqh, through mob and moc.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnb(std.aqh* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mob();
		}
		std.apn* ptr = moc((std.aqu*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Same allocation as mmv, for aqg, through mod and moe.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnc(std.aqg* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mod();
		}
		std.apm* ptr = moe((std.aqv*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the aqf container that mkb later clears, using mof and mog.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnd(std.aqf* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mof();
		}
		std.apl* ptr = mog((std.aqw*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the aqe container that mkc later clears, using moh and moi.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mne(std.aqe* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			moh();
		}
		std.apk* ptr = moi((std.aqx*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the aqd container that mkd later clears, using moj and mok.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnf(std.aqd* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			moj();
		}
		std.apj* ptr = mok((std.aqy*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the aqc container that mke later clears, using mol and mom.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mng(std.aqc* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mol();
		}
		std.api* ptr = mom((std.aqz*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the aqb container that mkf later clears, using mon and moo.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnh(std.aqb* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mon();
		}
		std.aph* ptr = moo((std.ara*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the aqa container that mkg later clears, using mop and moq.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mni(std.aqa* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mop();
		}
		std.apg* ptr = moq((std.arb*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the apz container that mkh later clears, using mor and mos.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnj(std.apz* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mor();
		}
		std.apf* ptr = mos((std.arc*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the apy container that mki later clears, using mot and mou.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnk(std.apy* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mot();
		}
		std.ape* ptr = mou((std.ard*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the apx container that mkj later clears, using mov and mow.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnl(std.apx* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mov();
		}
		std.apd* ptr = mow((std.are*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the apw container that mkk later clears, using mox and moy.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnm(std.apw* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mox();
		}
		std.apc* ptr = moy((std.arf*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the apv container that mkl later clears, using moz and mpa.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mnn(std.apv* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			moz();
		}
		std.apb* ptr = mpa((std.arg*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Fills the apu container that mkm later clears, using mpb and mpc.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool mno(std.apu* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 536870911)
		{
			mpb();
		}
		std.apa* ptr = mpc((std.arh*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((nint)t + 4) = (int)ptr;
		*(int*)((nint)t + 8) = (int)((nint)ptr + (_Newcapacity << 3));
		return true;
	}

	/// <summary>
	/// Turns an element count into a byte size and picks the allocator by that size. The t argument
	/// is never read.
	/// </summary>
	internal static unsafe std.apt* mnq(std.aqo* t, uint _Count)
	{
		// The shift multiplies by 8 but wraps modulo 2^32. For example, 536870912 << 3 wraps to 0,
		// which would otherwise select the null branch.
		uint num = _Count << 3;
		// Saturating to uint.MaxValue stops a wrapped small size from being allocated for a huge
		// count.
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		// Blocks of 4096 bytes or more go to gnf: 512 elements make exactly 4096 bytes and take
		// this branch, while 511 elements make 4088 bytes and go to @new.
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			// Only a zero count reaches this branch, and it returns null without calling either
			// allocator.
			ptr = null;
		}
		return (std.apt*)ptr;
	}

	/// <summary>
	/// Same sizing and allocator choice as mnq, returning aps elements.
	/// </summary>
	internal static unsafe std.aps* mns(std.aqp* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.aps*)ptr;
	}

	/// <summary>
	/// Same as mnq, returning apr elements.
	/// </summary>
	internal static unsafe std.apr* mnu(std.aqq* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apr*)ptr;
	}

	/// <summary>
	/// Same as mnq, returning apq elements.
	/// </summary>
	internal static unsafe std.apq* mnw(std.aqr* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apq*)ptr;
	}

	internal static unsafe std.app* mny(std.aqs* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.app*)ptr;
	}

	internal static unsafe std.apo* moa(std.aqt* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apo*)ptr;
	}

	internal static unsafe std.apn* moc(std.aqu* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apn*)ptr;
	}

	internal static unsafe std.apm* moe(std.aqv* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apm*)ptr;
	}

	/// <summary>
	/// Same as mnq, returning apl elements, the allocator behind mnd.
	/// </summary>
	internal static unsafe std.apl* mog(std.aqw* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apl*)ptr;
	}

	internal static unsafe std.apk* moi(std.aqx* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apk*)ptr;
	}

	internal static unsafe std.apj* mok(std.aqy* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apj*)ptr;
	}

	internal static unsafe std.api* mom(std.aqz* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.api*)ptr;
	}

	internal static unsafe std.aph* moo(std.ara* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.aph*)ptr;
	}

	internal static unsafe std.apg* moq(std.arb* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apg*)ptr;
	}

	internal static unsafe std.apf* mos(std.arc* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apf*)ptr;
	}

	internal static unsafe std.ape* mou(std.ard* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.ape*)ptr;
	}

	internal static unsafe std.apd* mow(std.are* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apd*)ptr;
	}

	internal static unsafe std.apc* moy(std.arf* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apc*)ptr;
	}

	internal static unsafe std.apb* mpa(std.arg* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apb*)ptr;
	}

	/// <summary>
	/// Same as mnq, returning apa elements, the allocator behind mno.
	/// </summary>
	internal static unsafe std.apa* mpc(std.arh* t, uint _Count)
	{
		uint num = _Count << 3;
		if (536870911 < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		if (4096 <= num)
		{
			ptr = gnf(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.apa*)ptr;
	}

	/// <summary>
	/// Empty body, so the command's memory is left untouched.
	/// </summary>
	internal static unsafe void mqt(dp.print.Command* t)
	{
	}

	/// <summary>
	/// Forwards the capture position to mrn with function id 3 and a zero argument. Whatever result
	/// mrn produces comes back unchanged.
	/// </summary>
	internal static unsafe dp.Result mrb(dp.print.CommandIS* t, dp.print.DumpPoint* capPos)
	{
		return mrn(t, (dp.print.CIS_SGRLIB_CALLFUNC_ID)3, 0, capPos);
	}

	/// <summary>
	/// Reads the 32-bit word at offset 4, the same offset mru writes on a CompressNone.
	/// </summary>
	internal static unsafe int mrs(dp.print.Compress* t)
	{
		return *(int*)((nint)t + 4);
	}

	/// <summary>
	/// Returns result 0 without reading or changing the compressor.
	/// </summary>
	internal static unsafe dp.Result mrt(dp.print.Compress* t)
	{
		return (dp.Result)0;
	}

	/// <summary>
	/// Stores lPlaneMaxSize at offset 4 and ignores planeMax. A later read at that offset, as mrs
	/// does, gets this value back.
	/// </summary>
	internal static unsafe dp.Result mru(dp.print.CompressNone* t, int lPlaneMaxSize, uint planeMax)
	{
		*(int*)((nint)t + 4) = lPlaneMaxSize;
		return (dp.Result)0;
	}

	/// <summary>
	/// Empty body, so no state of the slice compressor changes.
	/// </summary>
	internal static unsafe void mry(dp.print.CompressSlicv* t)
	{
	}

	/// <summary>
	/// Hands the buffer at offset 8 back to the C runtime, then zeroes the seven words from offset
	/// 8 through offset 32.
	/// </summary>
	internal static unsafe dp.Result msb(dp.print.CompressSlicv* t)
	{
		// The pointer is read from offset 8 before anything is zeroed.
		void* ptr = *(void**)((nint)t + 8);
		if (ptr != null)
		{
			// Zeroing offset 8 right after free means a second call reads null and skips free.
			free(ptr);
			*(int*)((nint)t + 8) = 0;
		}
		*(int*)((nint)t + 8) = 0;
		*(int*)((nint)t + 12) = 0;
		*(int*)((nint)t + 16) = 0;
		*(int*)((nint)t + 20) = 0;
		*(int*)((nint)t + 24) = 0;
		*(int*)((nint)t + 28) = 0;
		*(int*)((nint)t + 32) = 0;
		// Offsets 8 to 32 are zeroed whether or not a buffer existed, so the result is always 0
		// and the stage is always left empty.
		return (dp.Result)0;
	}
}
