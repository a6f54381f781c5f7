/*
 * Keeps growable lists of 4-byte printer option values. Each list is described by a header of
 * three 32-bit addresses: the first element at offset 0, the end of the stored elements at offset
 * 4, and the end of reserved room at offset 8. A byte span shifted right by two is therefore an
 * element count. For each element type the same routines repeat: a growth rule that picks a larger
 * capacity, a memmove-based shift of an element range, a trim that hands spare room to a per-type
 * helper such as jug, a reserve that only ever enlarges, and a header move that transfers the
 * three addresses and zeroes the source. One allocator sizes ColorAdjustment storage, and the last
 * members pass pointers through or do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using dp;
using System.Runtime;

internal partial class Module1
{
	/// <summary>
	/// The C runtime memmove that every element shift below goes through; it copies correctly when
	/// source and destination overlap, and its size is a uint byte count.
	/// SuppressUnmanagedCodeSecurity drops the runtime's stack walk for unmanaged-code permission
	/// on each call.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Moves a three-word header: the words at offsets 0, 4 and 8 of _Right are copied into t, then
	/// _Right's three words are set to zero so only t refers to the storage afterwards. Returns t
	/// so calls can chain. Because zeroing comes after copying, passing the same header as both
	/// arguments leaves it all zero.
	/// </summary>
	internal unsafe static std.mo* rzd(std.mo* t, std.mo* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Picks the capacity a PaperSave list should grow to when it must hold _Newsize elements:
	/// normally one and a half times the current capacity, raised to _Newsize when that is larger.
	/// </summary>
	internal unsafe static uint jro(std.mp* t, uint _Newsize)
	{
		// Capacity in elements is the reserved span (offset 8 minus offset 0) in bytes divided by
		// four; for example 0x1028 minus 0x1000 is 40 bytes, a capacity of 10.
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		// 1073741823 is the largest count whose byte size, count times four, still fits in a uint;
		// if adding half would pass it, the request is returned as is rather than overflowing.
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			// With capacity 10, half is 5 and the candidate is 15, so a request of 12 gets 15 and
			// a request of 20 gets 20. Capacity 0 or 1 gives half 0, so the request itself wins
			// whenever it is larger.
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts the PaperSave elements in [_First, _Last) so they start at _Dest; t is not read.
	/// Since memmove handles overlap in either direction, the same call can open or close a gap.
	/// </summary>
	internal unsafe static void jrp(std.mp* t, PaperSave* _First, PaperSave* _Last, PaperSave* _Dest)
	{
		// The byte count is the 32-bit difference of the two addresses, so _Last must not be below
		// _First; equal pointers move nothing.
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims the spare capacity of a PaperSave list.
	/// </summary>
	internal unsafe static void jrq(std.mp* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		// Offset 8 equal to offset 4 means there are no unused slots, so a full list is left
		// untouched.
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			// When the list has no elements but still holds reserved room, hyx handles it instead
			// of jug.
			if (first == last)
			{
				hyx(t);
			}
			else
			{
				// Otherwise jug receives the element count as the target capacity; for first
				// 0x1000, last 0x1010 and end 0x1020, that is 16 bytes divided by 4, so 4.
				jug(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserves room for at least _Newcapacity PaperSave elements; it only grows, so a request at
	/// or below the current capacity does nothing.
	/// </summary>
	internal unsafe static void jrr(std.mp* t, uint _Newcapacity)
	{
		// Current capacity uses the same formula as jro: reserved bytes divided by four.
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			// Requests beyond the uint byte-size limit call iby before control reaches jug.
			if (_Newcapacity > 1073741823u)
			{
				iby();
			}
			jug(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for the PaperSave list: the three source words go into t, then the source is
	/// cleared to zero.
	/// </summary>
	internal unsafe static std.mp* rzf(std.mp* t, std.mp* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// CutSpeed copy of the jro growth rule: 1.5 times the capacity, at least _Newsize, or _Newsize
	/// alone once growth would pass 1073741823.
	/// </summary>
	internal unsafe static uint jrs(std.mq* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts CutSpeed elements in [_First, _Last) to _Dest through memmove; t is unused and the
	/// range must be ordered.
	/// </summary>
	internal unsafe static void jrt(std.mq* t, CutSpeed* _First, CutSpeed* _Last, CutSpeed* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a CutSpeed list: does nothing when full, calls hza when empty, and otherwise calls juh
	/// with the current count as the capacity.
	/// </summary>
	internal unsafe static void jru(std.mq* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hza(t);
			}
			else
			{
				juh(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Raises CutSpeed capacity to _Newcapacity only when that is larger than now; above 1073741823
	/// it calls icc before juh.
	/// </summary>
	internal unsafe static void jrv(std.mq* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				icc();
			}
			juh(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for the CutSpeed list: copies the three words into t, then zeroes _Right.
	/// </summary>
	internal unsafe static std.mq* rzh(std.mq* t, std.mq* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for CuttingType lists; for example capacity 4 gives half 2, so a request of 5
	/// yields 6.
	/// </summary>
	internal unsafe static uint jrw(std.mr* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts CuttingType elements; the byte count is _Last minus _First, so a range of 3 elements
	/// moves 12 bytes.
	/// </summary>
	internal unsafe static void jrx(std.mr* t, CuttingType* _First, CuttingType* _Last, CuttingType* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a CuttingType list: a full list is skipped, hzd runs for an empty list with reserved
	/// room, and jui gets the count otherwise.
	/// </summary>
	internal unsafe static void jry(std.mr* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hzd(t);
			}
			else
			{
				jui(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for CuttingType lists that only ever grows; ick-style limit handling here goes
	/// through icg before jui.
	/// </summary>
	internal unsafe static void jrz(std.mr* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				icg();
			}
			jui(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for CuttingType lists; afterwards _Right has zero first, last and end, so it
	/// reads as an empty list.
	/// </summary>
	internal unsafe static std.mr* rzj(std.mr* t, std.mr* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for RollPaperTopMargin lists, matching jro: grow by half the capacity, but never
	/// below _Newsize.
	/// </summary>
	internal unsafe static uint jsa(std.ms* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts RollPaperTopMargin elements in [_First, _Last) to _Dest; memmove keeps overlapping
	/// ranges intact.
	/// </summary>
	internal unsafe static void jsb(std.ms* t, RollPaperTopMargin* _First, RollPaperTopMargin* _Last, RollPaperTopMargin* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a RollPaperTopMargin list: nothing when last equals end, hzg when first equals last,
	/// otherwise juj with (last minus first) shifted right by two.
	/// </summary>
	internal unsafe static void jsc(std.ms* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hzg(t);
			}
			else
			{
				juj(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for RollPaperTopMargin lists: acts only above the current capacity, calling ick
	/// first when the request exceeds 1073741823.
	/// </summary>
	internal unsafe static void jsd(std.ms* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				ick();
			}
			juj(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for RollPaperTopMargin lists: t takes the three addresses and _Right is zeroed.
	/// </summary>
	internal unsafe static std.ms* rzl(std.ms* t, std.ms* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for Calibration lists; at capacity 1 half is 0, so the result is the larger of 1
	/// and _Newsize.
	/// </summary>
	internal unsafe static uint jse(std.mt* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts Calibration elements by memmove from _First to _Dest; t plays no part.
	/// </summary>
	internal unsafe static void jsf(std.mt* t, Calibration* _First, Calibration* _Last, Calibration* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a Calibration list, choosing between hzj for an empty list and juk with the element
	/// count for a non-empty one; a list with no spare room is skipped.
	/// </summary>
	internal unsafe static void jsg(std.mt* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hzj(t);
			}
			else
			{
				juk(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for Calibration lists; a request equal to the current capacity does nothing, and one
	/// over 1073741823 calls ico before juk.
	/// </summary>
	internal unsafe static void jsh(std.mt* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				ico();
			}
			juk(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for Calibration lists, transferring the addresses to t and leaving _Right
	/// zeroed.
	/// </summary>
	internal unsafe static std.mt* rzn(std.mt* t, std.mt* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for DryingtimeBetweenScans lists: capacity 8 and a request of 9 give 12.
	/// </summary>
	internal unsafe static uint jsi(std.mu* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts DryingtimeBetweenScans elements over an ordered range to _Dest.
	/// </summary>
	internal unsafe static void jsj(std.mu* t, DryingtimeBetweenScans* _First, DryingtimeBetweenScans* _Last, DryingtimeBetweenScans* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a DryingtimeBetweenScans list: hzm runs when it is empty but has room, jul runs with
	/// the count when it has elements, and a full list is left alone.
	/// </summary>
	internal unsafe static void jsk(std.mu* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hzm(t);
			}
			else
			{
				jul(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for DryingtimeBetweenScans lists that only enlarges; ics is called for requests past
	/// the limit, before jul.
	/// </summary>
	internal unsafe static void jsl(std.mu* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				ics();
			}
			jul(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for DryingtimeBetweenScans lists: copy, then zero the source.
	/// </summary>
	internal unsafe static std.mu* rzp(std.mu* t, std.mu* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for DryingtimeBetweenPages lists, the same 1.5-times-or-request choice as jro.
	/// </summary>
	internal unsafe static uint jsm(std.mv* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts DryingtimeBetweenPages elements; the element count moved is (_Last minus _First)
	/// divided by four.
	/// </summary>
	internal unsafe static void jsn(std.mv* t, DryingtimeBetweenPages* _First, DryingtimeBetweenPages* _Last, DryingtimeBetweenPages* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a DryingtimeBetweenPages list through hzp when it is empty or jum with the count
	/// otherwise, but only when offset 8 differs from offset 4.
	/// </summary>
	internal unsafe static void jso(std.mv* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hzp(t);
			}
			else
			{
				jum(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for DryingtimeBetweenPages lists; icw is called for requests above 1073741823, then
	/// jum.
	/// </summary>
	internal unsafe static void jsp(std.mv* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				icw();
			}
			jum(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for DryingtimeBetweenPages lists; t ends up with _Right's addresses and _Right
	/// with zeros.
	/// </summary>
	internal unsafe static std.mv* rzr(std.mv* t, std.mv* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Shifts RollMediaWidth elements in [_First, _Last) to _Dest with memmove.
	/// </summary>
	internal unsafe static void jsq(std.ng* t, RollMediaWidth* _First, RollMediaWidth* _Last, RollMediaWidth* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a RollMediaWidth list: iau runs when it is empty, jun runs with the element count when
	/// it is not, and nothing happens when it is full.
	/// </summary>
	internal unsafe static void jsr(std.ng* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				iau(t);
			}
			else
			{
				jun(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for RollMediaWidth lists: acts only above the current capacity, with iel called for
	/// oversized requests before jun.
	/// </summary>
	internal unsafe static void jss(std.ng* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				iel();
			}
			jun(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Growth rule for RollFit lists; for example capacity 6, half 3 and request 7 give 9.
	/// </summary>
	internal unsafe static uint jst(std.mw* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts RollFit elements to _Dest; the range must run from lower to higher addresses.
	/// </summary>
	internal unsafe static void jsu(std.mw* t, dp.discovery.RollFit* _First, dp.discovery.RollFit* _Last, dp.discovery.RollFit* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a RollFit list: hzs runs for an empty list with room, and juo runs with the count for
	/// a non-empty one.
	/// </summary>
	internal unsafe static void jsv(std.mw* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hzs(t);
			}
			else
			{
				juo(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for RollFit lists; ida is called first when the request exceeds 1073741823, then
	/// juo.
	/// </summary>
	internal unsafe static void jsw(std.mw* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				ida();
			}
			juo(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for RollFit lists, copying the three words and clearing the source.
	/// </summary>
	internal unsafe static std.mw* rzt(std.mw* t, std.mw* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for ColorAdjustment lists, identical to jro.
	/// </summary>
	internal unsafe static uint jsy(std.ui* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts ColorAdjustment elements through memmove; t is not used.
	/// </summary>
	internal unsafe static void jsz(std.ui* t, dp.discovery.ColorAdjustment* _First, dp.discovery.ColorAdjustment* _Last, dp.discovery.ColorAdjustment* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a ColorAdjustment list: jes runs when first equals last, and jup runs with the element
	/// count otherwise; a full list is skipped.
	/// </summary>
	internal unsafe static void jta(std.ui* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				jes(t);
			}
			else
			{
				jup(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for ColorAdjustment lists: grows only, calling jsx before jup for requests above the
	/// limit.
	/// </summary>
	internal unsafe static void jtb(std.ui* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				jsx();
			}
			jup(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Gets uninitialized storage for _Count ColorAdjustment elements of four bytes each; t is not
	/// read.
	/// </summary>
	internal unsafe static dp.discovery.ColorAdjustment* jtc(std.xs* t, uint _Count)
	{
		// Shifting left by two gives the byte size; for counts above 1073741823 this wraps, which
		// is why that case is checked first.
		uint size = _Count << 2;
		void* pNode;
		if (_Count > 1073741823u)
		{
			// An oversized count passes uint.MaxValue to gnf rather than the wrapped size.
			pNode = gnf(uint.MaxValue);
		}
		else if (size >= 4096u)
		{
			// Blocks of 4096 bytes or more, which means 1024 elements and up, go to gnf; for
			// example 1024 elements is exactly 4096 bytes.
			pNode = gnf(size);
		}
		else
		{
			// Smaller non-zero sizes go to @new, so 3 elements ask for 12 bytes, while a count of
			// zero returns null without allocating.
			pNode = ((size != 0u) ? @new(size) : null);
		}
		return (dp.discovery.ColorAdjustment*)pNode;
	}

	/// <summary>
	/// Growth rule for PrintColorMode lists: 1.5 times the capacity, at least _Newsize.
	/// </summary>
	internal unsafe static uint jtd(std.iv* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts PrintColorMode elements in [_First, _Last) to _Dest.
	/// </summary>
	internal unsafe static void jte(std.iv* t, PrintColorMode* _First, PrintColorMode* _Last, PrintColorMode* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a PrintColorMode list: hlb runs when it is empty, and juq runs with the count when it
	/// has elements.
	/// </summary>
	internal unsafe static void jtf(std.iv* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hlb(t);
			}
			else
			{
				juq(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for PrintColorMode lists; hlk is called for requests past 1073741823 before juq.
	/// </summary>
	internal unsafe static void jtg(std.iv* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				hlk();
			}
			juq(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Growth rule for PrintColorModeIntent lists; for example capacity 2 and request 3 give 3.
	/// </summary>
	internal unsafe static uint jth(std.pm* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts PrintColorModeIntent elements by memmove; overlapping ranges are allowed.
	/// </summary>
	internal unsafe static void jti(std.pm* t, PrintColorModeIntent* _First, PrintColorModeIntent* _Last, PrintColorModeIntent* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a PrintColorModeIntent list through ihs when it is empty or jur with the count
	/// otherwise, and skips a full list.
	/// </summary>
	internal unsafe static void jtj(std.pm* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				ihs(t);
			}
			else
			{
				jur(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for PrintColorModeIntent lists: grows only, with iig called before jur for oversized
	/// requests.
	/// </summary>
	internal unsafe static void jtk(std.pm* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				iig();
			}
			jur(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for PrintColorModeIntent lists: t takes the addresses and _Right is zeroed.
	/// </summary>
	internal unsafe static std.pm* sah(std.pm* t, std.pm* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Shifts PrintPurpose elements in [_First, _Last) to _Dest.
	/// </summary>
	internal unsafe static void jtl(std.hl* t, PrintPurpose* _First, PrintPurpose* _Last, PrintPurpose* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a PrintPurpose list: hcv runs when it is empty, and jus runs with the element count
	/// otherwise.
	/// </summary>
	internal unsafe static void jtm(std.hl* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hcv(t);
			}
			else
			{
				jus(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for PrintPurpose lists; hdk is called for requests past the limit, then jus.
	/// </summary>
	internal unsafe static void jtn(std.hl* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				hdk();
			}
			jus(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Growth rule for PaperSizeDetection lists, the same as jro.
	/// </summary>
	internal unsafe static uint jto(std.my* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts PaperSizeDetection elements; the byte count is the address difference.
	/// </summary>
	internal unsafe static void jtp(std.my* t, PaperSizeDetection* _First, PaperSizeDetection* _Last, PaperSizeDetection* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a PaperSizeDetection list through hzx when it is empty or jut with the count
	/// otherwise.
	/// </summary>
	internal unsafe static void jtq(std.my* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				hzx(t);
			}
			else
			{
				jut(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for PaperSizeDetection lists: grows only, with idh called before jut for oversized
	/// requests.
	/// </summary>
	internal unsafe static void jtr(std.my* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				idh();
			}
			jut(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for PaperSizeDetection lists, copying into t and zeroing _Right.
	/// </summary>
	internal unsafe static std.my* rzv(std.my* t, std.my* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for JobExecutionTiming lists; for example capacity 20 and request 21 give 30.
	/// </summary>
	internal unsafe static uint jts(std.mz* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts JobExecutionTiming elements from _First to _Dest.
	/// </summary>
	internal unsafe static void jtt(std.mz* t, JobExecutionTiming* _First, JobExecutionTiming* _Last, JobExecutionTiming* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a JobExecutionTiming list: iaa runs when it is empty, and juu runs with the element
	/// count otherwise.
	/// </summary>
	internal unsafe static void jtu(std.mz* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				iaa(t);
			}
			else
			{
				juu(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for JobExecutionTiming lists; idl is called before juu when the request exceeds
	/// 1073741823.
	/// </summary>
	internal unsafe static void jtv(std.mz* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				idl();
			}
			juu(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for JobExecutionTiming lists: transfer the addresses, then zero the source.
	/// </summary>
	internal unsafe static std.mz* rzx(std.mz* t, std.mz* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for JobExecutionMode lists, matching jro.
	/// </summary>
	internal unsafe static uint jtw(std.na* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts JobExecutionMode elements in [_First, _Last) to _Dest.
	/// </summary>
	internal unsafe static void jtx(std.na* t, JobExecutionMode* _First, JobExecutionMode* _Last, JobExecutionMode* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a JobExecutionMode list through iad when it is empty or juv with the count otherwise,
	/// and only when spare room exists.
	/// </summary>
	internal unsafe static void jty(std.na* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				iad(t);
			}
			else
			{
				juv(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for JobExecutionMode lists: grows only, calling idp before juv for oversized
	/// requests.
	/// </summary>
	internal unsafe static void jtz(std.na* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				idp();
			}
			juv(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Header move for JobExecutionMode lists; _Right reads as empty afterwards.
	/// </summary>
	internal unsafe static std.na* rzz(std.na* t, std.na* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)(checked(unchecked((nuint)t + 4u))) = *(int*)(checked(unchecked((nuint)_Right + 4u)));
		*(int*)(checked(unchecked((nuint)t + 8u))) = *(int*)(checked(unchecked((nuint)_Right + 8u)));
		*(int*)_Right = 0;
		*(int*)(checked(unchecked((nuint)_Right + 4u))) = 0;
		*(int*)(checked(unchecked((nuint)_Right + 8u))) = 0;
		return t;
	}

	/// <summary>
	/// Growth rule for SupportDataFormat lists, the same as jro.
	/// </summary>
	internal unsafe static uint jua(std.nc* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)(checked(unchecked((nuint)t + 8u))) - *(int*)t) >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823u - half)
		{
			result = _Newsize;
		}
		else
		{
			result = half + capacity;
			result = ((result >= _Newsize) ? result : _Newsize);
		}
		return result;
	}

	/// <summary>
	/// Shifts SupportDataFormat elements through memmove to _Dest.
	/// </summary>
	internal unsafe static void jub(std.nc* t, dp.discovery.SupportDataFormat* _First, dp.discovery.SupportDataFormat* _Last, dp.discovery.SupportDataFormat* _Dest)
	{
		memmove(_Dest, _First, (uint)(checked(unchecked((int)_Last - (int)_First))));
	}

	/// <summary>
	/// Trims a SupportDataFormat list: iai runs when it is empty, and juw runs with the element
	/// count otherwise.
	/// </summary>
	internal unsafe static void juc(std.nc* t)
	{
		uint last = (uint)(*(int*)(checked(unchecked((nuint)t + 4u))));
		if (*(int*)(checked(unchecked((nuint)t + 8u))) != (int)last)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				iai(t);
			}
			else
			{
				juw(t, (uint)((int)(last - first) >> 2));
			}
		}
	}

	/// <summary>
	/// Reserve for SupportDataFormat lists; idw is called for requests over 1073741823, then juw.
	/// </summary>
	internal unsafe static void jud(std.nc* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)(checked(unchecked((nuint)t + 8u)))) - (*(int*)t) >> 2))
		{
			if (_Newcapacity > 1073741823u)
			{
				idw();
			}
			juw(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Returns _Ptr unchanged, so the address given is the address used.
	/// </summary>
	internal unsafe static dp.discovery.SupportDataFormat* jux(dp.discovery.SupportDataFormat* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Has an empty body; neither argument is read and the SupportDataFormat value at _Ptr is left
	/// as it was.
	/// </summary>
	internal unsafe static void juy(std.ow* _, dp.discovery.SupportDataFormat* _Ptr)
	{
	}

	/// <summary>
	/// Returns the JobExecutionMode pointer unchanged.
	/// </summary>
	internal unsafe static JobExecutionMode* juz(JobExecutionMode* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Has an empty body; the JobExecutionMode value at _Ptr is not touched.
	/// </summary>
	internal unsafe static void jva(std.ou* _, JobExecutionMode* _Ptr)
	{
	}
}
