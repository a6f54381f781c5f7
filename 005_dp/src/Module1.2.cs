/*
 * Copies, moves, grows, allocates and frees the native contiguous lists that hold printer
 * capability records. Each list header is three 32-bit words: the first element, one past the last
 * used element, and one past the end of the allocated capacity. Every helper reads and writes
 * those words directly by byte offset, so the header layout is shared by all of them. Record
 * copiers such as hfb, hgq and hgx walk a record field by field and hand each nested list to an
 * assign helper. Release helpers destroy elements before returning the block and then zero the
 * header, and the allocation, growth and size limits repeat once per element size: 4, 32, 36, 48,
 * 88 and 104 bytes.
 */
using dp;
using dp.discovery;
using std;
using System.Runtime.InteropServices;
using discovery = dp.discovery;

internal partial class Module1
{
	/// <summary>
	/// Relocates the PrintQuality range [_First, _Last) to _Dest as raw bytes and returns the end
	/// of the written range. Because memmove is used, source and destination may overlap. The
	/// allocator argument is not used.
	/// </summary>
	internal unsafe static PrintQuality* hel(PrintQuality* _First, PrintQuality* _Last, PrintQuality* _Dest, hv* _Al)
	{
		PrintQuality* ptr = _First;
		PrintQuality* ptr2 = _Last;
		PrintQuality* ptr3 = _Dest;
		// This is a byte count, not an element count, so the result is advanced by bytes. For
		// example, three 4-byte elements give 12, and the result is _Dest plus 12 bytes.
		uint num = (uint)((byte*)ptr2 - (byte*)ptr);
		Module1.memmove((void*)ptr3, (void*)ptr, num);
		return (PrintQuality*)((byte*)ptr3 + num);
	}

	/// <summary>
	/// Performs the same byte-wise relocation for uint elements and returns the end of the copy.
	/// </summary>
	internal unsafe static uint* hem(uint* _First, uint* _Last, uint* _Dest, hw* _Al)
	{
		uint* ptr = _First;
		uint* ptr2 = _Last;
		uint* ptr3 = _Dest;
		uint num = (uint)((byte*)ptr2 - (byte*)ptr);
		Module1.memmove((void*)ptr3, (void*)ptr, num);
		return (uint*)((byte*)ptr3 + num);
	}

	/// <summary>
	/// Performs the same byte-wise relocation for ClearCoat elements and returns the end of the
	/// copy.
	/// </summary>
	internal unsafe static ClearCoat* hen(ClearCoat* _First, ClearCoat* _Last, ClearCoat* _Dest, hx* _Al)
	{
		ClearCoat* ptr = _First;
		ClearCoat* ptr2 = _Last;
		ClearCoat* ptr3 = _Dest;
		uint num = (uint)((byte*)ptr2 - (byte*)ptr);
		Module1.memmove((void*)ptr3, (void*)ptr, num);
		return (ClearCoat*)((byte*)ptr3 + num);
	}

	/// <summary>
	/// Returns the pointer unchanged, giving an element address where one is needed.
	/// </summary>
	internal unsafe static discovery.PrintPurposeInfo* heo(discovery.PrintPurposeInfo* _Ptr)
	{
		return (discovery.PrintPurposeInfo*)_Ptr;
	}

	internal unsafe static discovery.PrintQualityInfo* heq(discovery.PrintQualityInfo* _Ptr)
	{
		return (discovery.PrintQualityInfo*)_Ptr;
	}

	/// <summary>
	/// Destroys one PrintQualityInfo through hev; the first argument is ignored.
	/// </summary>
	internal unsafe static void het(ht* __unnamed000, discovery.PrintQualityInfo* _Ptr)
	{
		Module1.hev(_Ptr);
	}

	/// <summary>
	/// Copy-constructs a 36-byte BorderlessPrintInfo into t from A_0. It copies the int at offset 0
	/// and the bool at 4, then the PrintPurposeSet at 8. Within that set, the list at its start
	/// goes through hfo, the int at its offset 12 is copied directly, and the list at its offset 16
	/// goes through hfn. Returns t.
	/// </summary>
	internal unsafe static discovery.BorderlessPrintInfo* hfb(discovery.BorderlessPrintInfo* t, discovery.BorderlessPrintInfo* A_0)
	{
		*(int*)((void*)t) = *(int*)((void*)A_0);
		*(bool*)((byte*)t + 4) = *(bool*)((byte*)A_0 + 4);
		discovery.PrintPurposeSet* ptr = (discovery.PrintPurposeSet*)((byte*)A_0 + 8);
		discovery.PrintPurposeSet* ptr2;
		discovery.PrintPurposeSet* ptr3 = ptr2 = (discovery.PrintPurposeSet*)((byte*)t + 8);
		Module1.hfo((hl*)ptr2, (hl*)ptr);
		*(int*)((byte*)ptr3 + 12) = *(int*)((byte*)ptr + 12);
		Module1.hfn((hk*)((byte*)ptr3 + 16), (hk*)((byte*)ptr + 16));
		return t;
	}

	/// <summary>
	/// Replaces the storage of a BorderlessPrintInfo list. Old elements are destroyed through hge
	/// and the old block is freed before the header is pointed at _Newvec. Size and capacity become
	/// end pointers: 2 elements and capacity 5 give last = _Newvec + 72 and end = _Newvec + 180.
	/// </summary>
	internal unsafe static void hfd(hz* t, discovery.BorderlessPrintInfo* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		uint num = (uint)(*(int*)t);
		bool flag = num != 0U;
		if (flag)
		{
			Module1.hge((discovery.BorderlessPrintInfo*)num, (discovery.BorderlessPrintInfo*)(*(int*)((byte*)t + 4)), (ia*)t);
			num = (uint)(*(int*)t);
			// (end - first) / 36 * 36 is the capacity in bytes, the same size the block was
			// allocated with.
			Module1.gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 36 * 36));
		}
		*(int*)t = (int)((uint)_Newvec);
		*(int*)((byte*)t + 4) = (int)((uint)_Newsize * 36U + (uint)((uint)_Newvec));
		*(int*)((byte*)t + 8) = (int)((uint)_Newcapacity * 36U + (uint)((uint)_Newvec));
	}

	/// <summary>
	/// Picks a new capacity for a list of 36-byte elements by growing it by half again, so capacity
	/// 10 becomes 15. If that is still below _Newsize, or if adding half would pass the element
	/// limit, it returns _Newsize instead.
	/// </summary>
	internal unsafe static uint hfe(hz* t, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 36);
		uint num2 = num >> 1;
		// 119304647 is the largest count whose size times 36 fits in 32 bits. Comparing against
		// the limit minus half avoids forming a sum that could overflow.
		bool flag = num > 119304647U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the element limit for 36-byte lists, the same bound used by hfi and hfq.
	/// </summary>
	internal unsafe static uint hff(hz* t)
	{
		return 119304647U;
	}

	internal unsafe static void hfg(hz* t)
	{
		Module1.hfp(t);
	}

	/// <summary>
	/// Allocates room for _Count 36-byte elements. Zero bytes gives null, fewer than 4096 bytes
	/// goes through new, and larger blocks go through gnf.
	/// </summary>
	internal unsafe static discovery.BorderlessPrintInfo* hfi(ia* t, uint _Count)
	{
		uint num = _Count * 36U;
		// A count above the limit would wrap when multiplied by 36. The byte count is therefore
		// forced to uint.MaxValue rather than a small wrapped size.
		if (119304647U < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096U)
		{
			if (num != 0U)
			{
				return (discovery.BorderlessPrintInfo*)Module1.@new(num);
			}
			return null;
		}
		return (discovery.BorderlessPrintInfo*)Module1.gnf(num);
	}

	/// <summary>
	/// Frees a block of _Count 36-byte elements; _Count must be the capacity the block was
	/// allocated with.
	/// </summary>
	internal unsafe static void hfj(ia* t, discovery.BorderlessPrintInfo* _Ptr, uint _Count)
	{
		Module1.gnc((void*)_Ptr, _Count * 36U);
	}

	internal unsafe static void hfl(ib* t)
	{
		Module1.hfs(t);
	}

	/// <summary>
	/// Copy-assigns the PrintPurposeInfo list _Right into t by passing its first and last pointers
	/// to hgj. When t and _Right are the same header, nothing is done.
	/// </summary>
	internal unsafe static hk* hfn(hk* t, hk* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.hgj(t, (discovery.PrintPurposeInfo*)(*(int*)_Right), (discovery.PrintPurposeInfo*)(*(int*)((byte*)_Right + 4)), default(forward_iterator_tag));
		}
		return t;
	}

	/// <summary>
	/// Copy-assigns the PrintPurpose list _Right into t through hgk, and skips the case where both
	/// are the same header.
	/// </summary>
	internal unsafe static hl* hfo(hl* t, hl* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.hgk(t, (PrintPurpose*)(*(int*)_Right), (PrintPurpose*)(*(int*)((byte*)_Right + 4)), default(forward_iterator_tag));
		}
		return t;
	}

	/// <summary>
	/// Releases a BorderlessPrintInfo list: destroys its elements with hge, frees the capacity
	/// bytes, then zeroes all three words so a repeated call does nothing. A header whose first
	/// word is zero is left as it is.
	/// </summary>
	internal unsafe static void hfp(hz* t)
	{
		uint num = (uint)(*(int*)t);
		bool flag = num != 0U;
		if (flag)
		{
			Module1.hge((discovery.BorderlessPrintInfo*)num, (discovery.BorderlessPrintInfo*)(*(int*)((byte*)t + 4)), (ia*)t);
			num = (uint)(*(int*)t);
			Module1.gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 36 * 36));
			*(int*)t = 0;
			*(int*)((byte*)t + 4) = 0;
			*(int*)((byte*)t + 8) = 0;
		}
	}

	/// <summary>
	/// Starts t as an empty list with room for _Newcapacity BorderlessPrintInfo elements, so last
	/// equals first and end is first plus capacity times 36. The header is zeroed first, so when
	/// _Newcapacity is 0 the result is a valid empty list and false is returned.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hfq(hz* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		bool flag = _Newcapacity == 0U;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			bool flag2 = _Newcapacity > 119304647U;
			if (flag2)
			{
				// hfc is called for counts above the 36-byte limit, before anything is allocated.
				Module1.hfc();
			}
			discovery.BorderlessPrintInfo* ptr = Module1.hfi((ia*)t, _Newcapacity);
			*(int*)t = (int)((uint)ptr);
			*(int*)((byte*)t + 4) = (int)((uint)ptr);
			*(int*)((byte*)t + 8) = (int)((uint)_Newcapacity * 36U + (uint)((uint)ptr));
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Frees a list of 4-byte elements without destroying them, then zeroes the header. The shift
	/// pair rounds the byte span down to a multiple of 4.
	/// </summary>
	internal unsafe static void hfs(ib* t)
	{
		uint num = (uint)(*(int*)t);
		bool flag = num != 0U;
		if (flag)
		{
			Module1.gnc((void*)num, (uint)((uint)(*(int*)((byte*)t + 8) - (int)num) >> 2 << 2));
			*(int*)t = 0;
			*(int*)((byte*)t + 4) = 0;
			*(int*)((byte*)t + 8) = 0;
		}
	}

	/// <summary>
	/// Works like hfq but for 4-byte BorderlessPrint elements. The limit 1073741823, multiplied by
	/// 4, still fits in 32 bits.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hft(ib* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		bool flag = _Newcapacity == 0U;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			bool flag2 = _Newcapacity > 1073741823U;
			if (flag2)
			{
				Module1.hfr();
			}
			BorderlessPrint* ptr = Module1.hfx((ic*)t, _Newcapacity);
			*(int*)t = (int)((uint)ptr);
			*(int*)((byte*)t + 4) = (int)((uint)ptr);
			*(int*)((byte*)t + 8) = (int)((uint)_Newcapacity * 4U + (uint)((uint)ptr));
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Applies the same growth rule as hfe to 4-byte elements, taking capacity as the byte span
	/// shifted right by 2. Capacity 8 becomes 12, or _Newsize if that is larger.
	/// </summary>
	internal unsafe static uint hfu(ib* t, uint _Newsize)
	{
		uint num = (uint)(*(int*)((byte*)t + 8) - *(int*)t >> 2);
		uint num2 = num >> 1;
		bool flag = num > 1073741823U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Moves BorderlessPrint elements as raw bytes, with overlap allowed, and returns nothing.
	/// </summary>
	internal unsafe static void hfv(ib* t, BorderlessPrint* _First, BorderlessPrint* _Last, BorderlessPrint* _Dest)
	{
		BorderlessPrint* ptr = _First;
		BorderlessPrint* ptr2 = _Last;
		BorderlessPrint* ptr3 = _Dest;
		Module1.memmove((void*)ptr3, (void*)ptr, (uint)((byte*)ptr2 - (byte*)ptr));
	}

	internal unsafe static uint hfw(ib* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Allocates 4-byte elements; the shift by 2 multiplies by 4, with the same null, new and gnf
	/// split at zero and 4096 bytes.
	/// </summary>
	internal unsafe static BorderlessPrint* hfx(ic* t, uint _Count)
	{
		uint num = _Count << 2;
		if (1073741823U < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096U)
		{
			if (num != 0U)
			{
				return (BorderlessPrint*)Module1.@new(num);
			}
			return null;
		}
		return (BorderlessPrint*)Module1.gnf(num);
	}

	internal unsafe static void hfy(ic* t, BorderlessPrint* _Ptr, uint _Count)
	{
		Module1.gnc((void*)_Ptr, _Count << 2);
	}

	internal unsafe static discovery.BorderlessPrintInfo* hfz(discovery.BorderlessPrintInfo* _Ptr)
	{
		return (discovery.BorderlessPrintInfo*)_Ptr;
	}

	/// <summary>
	/// Constructs a BorderlessPrintInfo at _Ptr from the native record t through hcd. If hcd
	/// throws, flag stays false and the finally block passes p to delete before the exception
	/// continues.
	/// </summary>
	internal unsafe static void hga(ia* __unnamed000, discovery.BorderlessPrintInfo* _Ptr, _tagBORDERLESS_PRINT_EX* t)
	{
		discovery.BorderlessPrintInfo* p = _Ptr;
		bool flag = false;
		try
		{
			Module1.hcd(_Ptr, t);
			flag = true;
		}
		finally
		{
			bool flag2 = !flag;
			if (flag2)
			{
				Module1.delete(p, (uint)((uint)((byte*)_Ptr - (byte*)p) / 36U * 36U));
			}
		}
	}

	internal unsafe static BorderlessPrint* hgc(BorderlessPrint* _Ptr)
	{
		return (BorderlessPrint*)_Ptr;
	}

	/// <summary>
	/// Destroying a BorderlessPrint does no work, consistent with these elements being relocated by
	/// memmove.
	/// </summary>
	internal unsafe static void hgd(ic* __unnamed000, BorderlessPrint* _Ptr)
	{
	}

	internal unsafe static BorderlessPrint* hgi(BorderlessPrint* _First, BorderlessPrint* _Last, BorderlessPrint* _Dest, ic* _Al)
	{
		BorderlessPrint* ptr = _First;
		BorderlessPrint* ptr2 = _Last;
		BorderlessPrint* ptr3 = _Dest;
		uint num = (uint)((byte*)ptr2 - (byte*)ptr);
		Module1.memmove((void*)ptr3, (void*)ptr, num);
		return (BorderlessPrint*)((byte*)ptr3 + num);
	}

	/// <summary>
	/// Growth rule for 48-byte PrintPurposeInfo lists; 89478485 is the largest count whose size
	/// times 48 fits in 32 bits.
	/// </summary>
	internal unsafe static uint hgm(hk* t, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 48);
		uint num2 = num >> 1;
		bool flag = num > 89478485U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Growth rule for 4-byte lists of the hl kind, using the same arithmetic as hfu.
	/// </summary>
	internal unsafe static uint hgn(hl* t, uint _Newsize)
	{
		uint num = (uint)(*(int*)((byte*)t + 8) - *(int*)t >> 2);
		uint num2 = num >> 1;
		bool flag = num > 1073741823U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Copy-constructs each 48-byte PrintPurposeInfo in [_First, _Last) into consecutive slots from
	/// _Dest using hgq, and returns one past the last slot written. Two source elements give _Dest
	/// plus 96 bytes.
	/// </summary>
	internal unsafe static discovery.PrintPurposeInfo* hgp(discovery.PrintPurposeInfo* _First, discovery.PrintPurposeInfo* _Last, discovery.PrintPurposeInfo* _Dest)
	{
		discovery.PrintPurposeInfo* ptr = _Dest;
		for (discovery.PrintPurposeInfo* ptr2 = _First; ptr2 != _Last; ptr2 = (discovery.PrintPurposeInfo*)((byte*)ptr2 + 48))
		{
			Module1.hgq((discovery.PrintPurposeInfo*)ptr, (discovery.PrintPurposeInfo*)ptr2);
			ptr = (discovery.PrintPurposeInfo*)((byte*)ptr + 48);
		}
		return (discovery.PrintPurposeInfo*)ptr;
	}

	/// <summary>
	/// Move-constructs a list header: t takes the three pointers of _Right, and _Right is zeroed so
	/// that one header owns the block. Whatever t held before is overwritten, not released.
	/// </summary>
	internal unsafe static hk* ryd(hk* t, hk* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return t;
	}

	/// <summary>
	/// Performs the same header move for hl lists: t takes the pointers, _Right is zeroed, and t's
	/// previous contents are not released.
	/// </summary>
	internal unsafe static hl* rye(hl* t, hl* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return t;
	}

	/// <summary>
	/// Copy-constructs a 48-byte PrintPurposeInfo. It copies the int at 0 and the bool at 4, then
	/// the PrintQualitySet at 8 (PrintQuality list through hgs, int at its offset 12,
	/// PrintQualityInfo list through hgr at its offset 16), then the 8-byte value at 40.
	/// </summary>
	internal unsafe static discovery.PrintPurposeInfo* hgq(discovery.PrintPurposeInfo* t, discovery.PrintPurposeInfo* A_0)
	{
		*(int*)((void*)t) = *(int*)((void*)A_0);
		*(bool*)((byte*)t + 4) = *(bool*)((byte*)A_0 + 4);
		discovery.PrintQualitySet* ptr = (discovery.PrintQualitySet*)((byte*)A_0 + 8);
		discovery.PrintQualitySet* ptr2;
		discovery.PrintQualitySet* ptr3 = ptr2 = (discovery.PrintQualitySet*)((byte*)t + 8);
		Module1.hgs((hn*)ptr2, (hn*)ptr);
		*(int*)((byte*)ptr3 + 12) = *(int*)((byte*)ptr + 12);
		Module1.hgr((hm*)((byte*)ptr3 + 16), (hm*)((byte*)ptr + 16));
		*(long*)((byte*)t + 40) = *(long*)((byte*)A_0 + 40);
		return t;
	}

	/// <summary>
	/// Copy-assigns a PrintQualityInfo list through hgt, and skips the case where both are the same
	/// header.
	/// </summary>
	internal unsafe static hm* hgr(hm* t, hm* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.hgt(t, (discovery.PrintQualityInfo*)(*(int*)_Right), (discovery.PrintQualityInfo*)(*(int*)((byte*)_Right + 4)), default(forward_iterator_tag));
		}
		return t;
	}

	/// <summary>
	/// Copy-assigns a PrintQuality list through hgu, and skips the case where both are the same
	/// header.
	/// </summary>
	internal unsafe static hn* hgs(hn* t, hn* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.hgu(t, (PrintQuality*)(*(int*)_Right), (PrintQuality*)(*(int*)((byte*)_Right + 4)), default(forward_iterator_tag));
		}
		return t;
	}

	/// <summary>
	/// Growth rule for 88-byte PrintQualityInfo lists; the limit 48806446, multiplied by 88, fits
	/// in 32 bits.
	/// </summary>
	internal unsafe static uint hgv(hm* t, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 88);
		uint num2 = num >> 1;
		bool flag = num > 48806446U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Growth rule for 4-byte hn lists, using the same arithmetic as hfu.
	/// </summary>
	internal unsafe static uint hgw(hn* t, uint _Newsize)
	{
		uint num = (uint)(*(int*)((byte*)t + 8) - *(int*)t >> 2);
		uint num2 = num >> 1;
		bool flag = num > 1073741823U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Copy-constructs an 88-byte PrintQualityInfo. It copies the int at 0, assigns the ClearCoat
	/// list at 4 and the uint list of the ResolutionSet at 16 from the source ranges, and copies
	/// the set's int at 28. The two bq values at 32 and 56 go through gqq, followed by a short at
	/// 80 and an int at 84.
	/// </summary>
	internal unsafe static discovery.PrintQualityInfo* hgx(discovery.PrintQualityInfo* t, discovery.PrintQualityInfo* A_0)
	{
		*(int*)((void*)t) = *(int*)((void*)A_0);
		discovery.ClearCoatSet* ptr = (discovery.ClearCoatSet*)((byte*)A_0 + 4);
		discovery.ClearCoatSet* ptr2;
		discovery.ClearCoatSet* ptr3 = ptr2 = (discovery.ClearCoatSet*)((byte*)t + 4);
		// The addresses are compared before range-assigning, so copying a record onto itself
		// leaves its lists untouched.
		bool flag = ptr2 != ptr;
		if (flag)
		{
			Module1.hha((hp*)ptr2, (ClearCoat*)(*(int*)ptr), (ClearCoat*)(*(int*)((byte*)ptr + 4)));
		}
		discovery.ResolutionSet* ptr4 = (discovery.ResolutionSet*)((byte*)A_0 + 16);
		discovery.ResolutionSet* ptr5;
		discovery.ResolutionSet* ptr6 = ptr5 = (discovery.ResolutionSet*)((byte*)t + 16);
		bool flag2 = ptr5 != ptr4;
		if (flag2)
		{
			Module1.hgz((ho*)ptr5, (uint*)(*(int*)ptr4), (uint*)(*(int*)((byte*)ptr4 + 4)));
		}
		*(int*)((byte*)ptr6 + 12) = *(int*)((byte*)ptr4 + 12);
		Module1.gqq((bq*)((byte*)t + 32), (bq*)((byte*)A_0 + 32));
		Module1.gqq((bq*)((byte*)t + 56), (bq*)((byte*)A_0 + 56));
		*(short*)((byte*)t + 80) = *(short*)((byte*)A_0 + 80);
		*(int*)((byte*)t + 84) = *(int*)((byte*)A_0 + 84);
		return t;
	}

	/// <summary>
	/// Copy-assigns a ClearCoat list through hhc, and skips the case where both are the same
	/// header.
	/// </summary>
	internal unsafe static hp* hgy(hp* t, hp* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.hhc(t, (ClearCoat*)(*(int*)_Right), (ClearCoat*)(*(int*)((byte*)_Right + 4)), default(forward_iterator_tag));
		}
		return t;
	}

	/// <summary>
	/// Assigns the uint range [_First, _Last) to an ho list through hhb. There is no self check
	/// here; hgx performs it before calling.
	/// </summary>
	internal unsafe static void hgz(ho* t, uint* _First, uint* _Last)
	{
		Module1.hhb(t, _First, _Last, default(forward_iterator_tag));
	}

	/// <summary>
	/// Assigns a ClearCoat range through hhc, also without a self check.
	/// </summary>
	internal unsafe static void hha(hp* t, ClearCoat* _First, ClearCoat* _Last)
	{
		Module1.hhc(t, _First, _Last, default(forward_iterator_tag));
	}

	/// <summary>
	/// Growth rule for 4-byte ho lists, the same as hfu.
	/// </summary>
	internal unsafe static uint hhd(ho* t, uint _Newsize)
	{
		uint num = (uint)(*(int*)((byte*)t + 8) - *(int*)t >> 2);
		uint num2 = num >> 1;
		bool flag = num > 1073741823U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Growth rule for 4-byte hp lists, the same as hfu.
	/// </summary>
	internal unsafe static uint hhe(hp* t, uint _Newsize)
	{
		uint num = (uint)(*(int*)((byte*)t + 8) - *(int*)t >> 2);
		uint num2 = num >> 1;
		bool flag = num > 1073741823U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Initializes a CalibrationCapabilityInfo by clearing the bool at offset 0; no other bytes are
	/// written.
	/// </summary>
	internal unsafe static discovery.CalibrationCapabilityInfo* hhm(discovery.CalibrationCapabilityInfo* t)
	{
		*(bool*)t = false;
		return (discovery.CalibrationCapabilityInfo*)t;
	}

	/// <summary>
	/// Reads the calibration type stored at offset 0.
	/// </summary>
	internal unsafe static CalibrationInfo.CalibrationType hho(CalibrationInfo* t)
	{
		return *(CalibrationInfo.CalibrationType*)t;
	}

	/// <summary>
	/// Reads the uint stored at offset 4.
	/// </summary>
	internal unsafe static uint hhp(CalibrationInfo* t)
	{
		return *(uint*)((byte*)t + 4);
	}

	/// <summary>
	/// Relocates ClearCoat elements as raw bytes and returns nothing.
	/// </summary>
	internal unsafe static void hhw(hp* t, ClearCoat* _First, ClearCoat* _Last, ClearCoat* _Dest)
	{
		ClearCoat* ptr = _First;
		ClearCoat* ptr2 = _Last;
		ClearCoat* ptr3 = _Dest;
		uint num = (uint)((byte*)ptr2 - (byte*)ptr);
		Module1.memmove((void*)ptr3, (void*)ptr, num);
	}

	internal unsafe static ClearCoat* hhx(ClearCoat* _Ptr)
	{
		return (ClearCoat*)_Ptr;
	}

	/// <summary>
	/// Destroying a ClearCoat does no work, matching their byte-wise relocation.
	/// </summary>
	internal unsafe static void hhy(hx* __unnamed000, ClearCoat* _Ptr)
	{
	}

	internal unsafe static void hib(ComLibWrapperBase* t)
	{
	}

	/// <summary>
	/// Reinterprets the ig pointer as ih without changing the address.
	/// </summary>
	internal unsafe static ih* hil(ig* t)
	{
		return (ih*)t;
	}

	/// <summary>
	/// Growth rule for 48-byte ie lists, with the same limit of 89478485 as hgm.
	/// </summary>
	internal unsafe static uint hio(ie* t, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 48);
		uint num2 = num >> 1;
		bool flag = num > 89478485U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Reserves capacity. It acts only when _Newcapacity exceeds the current capacity, so it never
	/// shrinks a list. Above the limit it calls him, and then it reallocates through hit.
	/// </summary>
	internal unsafe static void hiq(ie* t, uint _Newcapacity)
	{
		bool flag = _Newcapacity > (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 48);
		if (flag)
		{
			bool flag2 = _Newcapacity > 89478485U;
			if (flag2)
			{
				Module1.him();
			}
			Module1.hit(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Allocates 48-byte MacAddressInfo elements, with the same split at zero and 4096 bytes and
	/// the same forced byte count above the limit.
	/// </summary>
	internal unsafe static discovery.MacAddressInfo* hir(ih* t, uint _Count)
	{
		uint num = _Count * 48U;
		if (89478485U < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096U)
		{
			if (num != 0U)
			{
				return (discovery.MacAddressInfo*)Module1.@new(num);
			}
			return null;
		}
		return (discovery.MacAddressInfo*)Module1.gnf(num);
	}

	/// <summary>
	/// Frees _Count 48-byte elements; _Count must be the allocated capacity.
	/// </summary>
	internal unsafe static void his(ih* t, discovery.MacAddressInfo* _Ptr, uint _Count)
	{
		Module1.gnc((void*)_Ptr, _Count * 48U);
	}

	internal unsafe static discovery.MacAddressInfo* hiu(discovery.MacAddressInfo* _Ptr)
	{
		return (discovery.MacAddressInfo*)_Ptr;
	}

	/// <summary>
	/// Releases the iw list at the start of a PopHeaderInfo through hle.
	/// </summary>
	internal unsafe static void hjs(discovery.PopHeaderInfo* t)
	{
		Module1.hle((iw*)t);
	}

	/// <summary>
	/// Fills t from A_0 by moving the lists rather than copying them. The fh at 0, the
	/// PrintColorModeSet lists at 12 and 28, the InputBinSet fh at 40 and the fh at 112 are taken
	/// with the move-assign helpers. Those helpers release t's old lists and zero A_0's, so A_0 is
	/// left with empty lists. The int at 24, the bq values at 52 and 76 (through rxz) and the
	/// 8-byte value at 104 are also carried over.
	/// </summary>
	internal unsafe static discovery.HMIInfo* hjv(discovery.HMIInfo* t, discovery.HMIInfo* A_0)
	{
		Module1.hki((fh*)t, (fh*)A_0);
		discovery.PrintColorModeSet* ptr = (discovery.PrintColorModeSet*)((byte*)A_0 + 12);
		discovery.PrintColorModeSet* ptr2;
		discovery.PrintColorModeSet* ptr3 = ptr2 = (discovery.PrintColorModeSet*)((byte*)t + 12);
		Module1.hkg((iv*)ptr2, (iv*)ptr);
		*(int*)((byte*)ptr3 + 12) = *(int*)((byte*)ptr + 12);
		Module1.hkd((iu*)((byte*)ptr3 + 16), (iu*)((byte*)ptr + 16));
		discovery.InputBinSet* ptr4 = (discovery.InputBinSet*)((byte*)A_0 + 40);
		discovery.InputBinSet* ptr5;
		discovery.InputBinSet* ptr6 = ptr5 = (discovery.InputBinSet*)((byte*)t + 40);
		Module1.hki((fh*)ptr5, (fh*)ptr4);
		Module1.rxz((bq*)((byte*)ptr6 + 12), (bq*)((byte*)ptr4 + 12));
		Module1.rxz((bq*)((byte*)t + 76), (bq*)((byte*)A_0 + 76));
		*(long*)((byte*)t + 104) = *(long*)((byte*)A_0 + 104);
		Module1.hki((fh*)((byte*)t + 112), (fh*)((byte*)A_0 + 112));
		return t;
	}

	internal unsafe static it* hkb(ir* t)
	{
		return (it*)t;
	}

	/// <summary>
	/// Releases a PrintColorModeInfo list through hkz.
	/// </summary>
	internal unsafe static void hkc(iu* t)
	{
		Module1.hkz(t);
	}

	/// <summary>
	/// Move-assigns a list. hkz first releases t's own elements and block so nothing is left
	/// unowned, then t takes _Right's pointers and _Right is zeroed so the block has a single
	/// owner. When both are the same header, nothing happens.
	/// </summary>
	internal unsafe static iu* hkd(iu* t, iu* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.hkz(t);
			*(int*)t = *(int*)_Right;
			*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((byte*)_Right + 4) = 0;
			*(int*)((byte*)_Right + 8) = 0;
		}
		return t;
	}

	/// <summary>
	/// Releases a 4-byte PrintColorMode list through hlb.
	/// </summary>
	internal unsafe static void hkf(iv* t)
	{
		Module1.hlb(t);
	}

	/// <summary>
	/// Move-assigns like hkd, but releases t's old block through hlb.
	/// </summary>
	internal unsafe static iv* hkg(iv* t, iv* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.hlb(t);
			*(int*)t = *(int*)_Right;
			*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((byte*)_Right + 4) = 0;
			*(int*)((byte*)_Right + 8) = 0;
		}
		return t;
	}

	/// <summary>
	/// Move-assigns like hkd, releasing t's old contents through gus before taking _Right's
	/// pointers.
	/// </summary>
	internal unsafe static fh* hki(fh* t, fh* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.gus(t);
			*(int*)t = *(int*)_Right;
			*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((byte*)_Right + 4) = 0;
			*(int*)((byte*)_Right + 8) = 0;
		}
		return t;
	}

	/// <summary>
	/// Releases an iw list through hle.
	/// </summary>
	internal unsafe static void hkj(iw* t)
	{
		Module1.hle(t);
	}

	/// <summary>
	/// Move-assigns like hkd, releasing t's old contents through hle first.
	/// </summary>
	internal unsafe static iw* hkk(iw* t, iw* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			Module1.hle(t);
			*(int*)t = *(int*)_Right;
			*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((byte*)_Right + 4) = 0;
			*(int*)((byte*)_Right + 8) = 0;
		}
		return t;
	}

	/// <summary>
	/// Growth rule for 36-byte ip lists, the same as hfe.
	/// </summary>
	internal unsafe static uint hko(ip* t, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 36);
		uint num2 = num >> 1;
		bool flag = num > 119304647U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Allocates 36-byte OperationFormatInfo elements with the same split and limit as hfi.
	/// </summary>
	internal unsafe static discovery.OperationFormatInfo* hkp(iq* t, uint _Count)
	{
		uint num = _Count * 36U;
		if (119304647U < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096U)
		{
			if (num != 0U)
			{
				return (discovery.OperationFormatInfo*)Module1.@new(num);
			}
			return null;
		}
		return (discovery.OperationFormatInfo*)Module1.gnf(num);
	}

	/// <summary>
	/// Frees _Count 36-byte OperationFormatInfo elements; _Count must be the allocated capacity.
	/// </summary>
	internal unsafe static void hkq(iq* t, discovery.OperationFormatInfo* _Ptr, uint _Count)
	{
		Module1.gnc((void*)_Ptr, _Count * 36U);
	}

	/// <summary>
	/// Works like hfd for 104-byte CalibrationInfo lists. It destroys each element with hjl,
	/// stepping 104 bytes from first to last, frees the old capacity and then installs _Newvec, so
	/// 3 elements with capacity 4 give last = _Newvec + 312.
	/// </summary>
	internal unsafe static void hks(io* t, CalibrationInfo* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		uint num = (uint)(*(int*)t);
		bool flag = num != 0U;
		if (flag)
		{
			CalibrationInfo* ptr = (CalibrationInfo*)(*(int*)((byte*)t + 4));
			bool flag2 = num != (uint)((uint)ptr);
			if (flag2)
			{
				do
				{
					Module1.hjl((CalibrationInfo*)num);
					num += 104U;
				}
				while (num != (uint)((uint)ptr));
				// The loop left num at the last pointer, so first is reloaded because the free
				// needs the block start.
				num = (uint)(*(int*)t);
			}
			Module1.gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 104 * 104));
		}
		*(int*)t = (int)((uint)_Newvec);
		*(int*)((byte*)t + 4) = (int)((uint)_Newsize * 104U + (uint)((uint)_Newvec));
		*(int*)((byte*)t + 8) = (int)((uint)_Newcapacity * 104U + (uint)((uint)_Newvec));
	}

	/// <summary>
	/// Growth rule for 104-byte lists; the limit 41297762, multiplied by 104, fits in 32 bits.
	/// </summary>
	internal unsafe static uint hkt(io* t, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 104);
		uint num2 = num >> 1;
		bool flag = num > 41297762U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			bool flag2 = num3 >= _Newsize;
			if (flag2)
			{
				result = num3;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Clears the list by destroying each element and setting last equal to first. The block and
	/// its capacity are kept for reuse.
	/// </summary>
	internal unsafe static void hku(io* t)
	{
		CalibrationInfo* ptr = (CalibrationInfo*)(*(int*)((byte*)t + 4));
		CalibrationInfo* ptr2 = (CalibrationInfo*)(*(int*)t);
		bool flag = ptr2 != ptr;
		if (flag)
		{
			do
			{
				Module1.hjl(ptr2);
				ptr2 = (CalibrationInfo*)((byte*)ptr2 + 104);
			}
			while (ptr2 != ptr);
		}
		*(int*)((byte*)t + 4) = *(int*)t;
	}

	/// <summary>
	/// Reserve for CalibrationInfo lists: it grows only beyond the current capacity, calls hkr
	/// above the limit, and reallocates through hlg.
	/// </summary>
	internal unsafe static void hkv(io* t, uint _Newcapacity)
	{
		bool flag = _Newcapacity > (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 104);
		if (flag)
		{
			bool flag2 = _Newcapacity > 41297762U;
			if (flag2)
			{
				Module1.hkr();
			}
			Module1.hlg(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Allocates 104-byte CalibrationInfo elements with the same null, new and gnf split.
	/// </summary>
	internal unsafe static CalibrationInfo* hkw(it* t, uint _Count)
	{
		uint num = _Count * 104U;
		if (41297762U < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096U)
		{
			if (num != 0U)
			{
				return (CalibrationInfo*)Module1.@new(num);
			}
			return null;
		}
		return (CalibrationInfo*)Module1.gnf(num);
	}

	internal unsafe static void hkx(it* t, CalibrationInfo* _Ptr, uint _Count)
	{
		Module1.gnc((void*)_Ptr, _Count * 104U);
	}

	internal unsafe static iy* hky(iz* t)
	{
		return (iy*)t;
	}

	/// <summary>
	/// Releases a PrintColorModeInfo list: destroys its 36-byte elements with hlz, frees the
	/// capacity bytes and zeroes the header.
	/// </summary>
	internal unsafe static void hkz(iu* t)
	{
		uint num = (uint)(*(int*)t);
		bool flag = num != 0U;
		if (flag)
		{
			Module1.hlz((PrintColorModeInfo*)num, (PrintColorModeInfo*)(*(int*)((byte*)t + 4)), (ix*)t);
			num = (uint)(*(int*)t);
			Module1.gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 36 * 36));
			*(int*)t = 0;
			*(int*)((byte*)t + 4) = 0;
			*(int*)((byte*)t + 8) = 0;
		}
	}

	/// <summary>
	/// Works like hfq for 36-byte PrintColorModeInfo lists, calling hlh above the limit and
	/// allocating through hli.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hla(iu* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		bool flag = _Newcapacity == 0U;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			bool flag2 = _Newcapacity > 119304647U;
			if (flag2)
			{
				Module1.hlh();
			}
			PrintColorModeInfo* ptr = Module1.hli((ix*)t, _Newcapacity);
			*(int*)t = (int)((uint)ptr);
			*(int*)((byte*)t + 4) = (int)((uint)ptr);
			*(int*)((byte*)t + 8) = (int)((uint)_Newcapacity * 36U + (uint)((uint)ptr));
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Frees a 4-byte PrintColorMode list without per-element destruction and zeroes the header.
	/// </summary>
	internal unsafe static void hlb(iv* t)
	{
		uint num = (uint)(*(int*)t);
		bool flag = num != 0U;
		if (flag)
		{
			Module1.gnc((void*)num, (uint)((uint)(*(int*)((byte*)t + 8) - (int)num) >> 2 << 2));
			*(int*)t = 0;
			*(int*)((byte*)t + 4) = 0;
			*(int*)((byte*)t + 8) = 0;
		}
	}

	/// <summary>
	/// Works like hft for 4-byte PrintColorMode lists, calling hlk above the limit and allocating
	/// through hlm.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hlc(iv* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		bool flag = _Newcapacity == 0U;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			bool flag2 = _Newcapacity > 1073741823U;
			if (flag2)
			{
				Module1.hlk();
			}
			PrintColorMode* ptr = Module1.hlm((iy*)t, _Newcapacity);
			*(int*)t = (int)((uint)ptr);
			*(int*)((byte*)t + 4) = (int)((uint)ptr);
			*(int*)((byte*)t + 8) = (int)((uint)_Newcapacity * 4U + (uint)((uint)ptr));
			result = true;
		}
		return result;
	}

	internal unsafe static ja* hld(jb* t)
	{
		return (ja*)t;
	}

	/// <summary>
	/// Starts an empty list of 32-byte PaperInfo elements. The limit 134217727, multiplied by 32,
	/// still fits in 32 bits; hlo is called above it and hlp allocates.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hlf(iw* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		bool flag = _Newcapacity == 0U;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			bool flag2 = _Newcapacity > 134217727U;
			if (flag2)
			{
				Module1.hlo();
			}
			PaperInfo* ptr = Module1.hlp((ja*)t, _Newcapacity);
			*(int*)t = (int)((uint)ptr);
			*(int*)((byte*)t + 4) = (int)((uint)ptr);
			*(int*)((byte*)t + 8) = (int)((uint)_Newcapacity * 32U + (uint)((uint)ptr));
			result = true;
		}
		return result;
	}
}
