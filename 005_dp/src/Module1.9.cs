/*
 * Manages native growable arrays of printer data (print quality, ink and waste-ink status,
 * detailed status, paper size, paper type, current paper, input bins and markers), each held as
 * three 32-bit words at offsets 0, 4 and 8: start of storage, end of used elements and end of
 * capacity. Allocate methods turn an element count into a byte size and get memory from gnf for
 * large requests or @new for small ones, while Deallocate and Change methods release through gnc
 * using the same element sizes. Calculate…Growth methods pick a new capacity, and Reserve methods
 * grow an array only when needed. Change…Array destroys the old elements, frees the old block and
 * installs a new one that is taken to already hold _Newsize elements. Assign methods copy status
 * records member by member, and the last three methods read the retry and search settings.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using dp;
using dp.discovery;
using std;

internal unsafe partial class Module1
{
	/// <summary>
	/// memmove copies a byte count between native blocks and stays correct when source and
	/// destination overlap, so the Move helpers below work even on overlapping ranges.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", SetLastError = true), SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Starts an afk array of 28-byte entries with room for _Newcapacity entries and no used
	/// entries; returns false when asked for no room.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BuyAfkEntries(afl* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		// The three words are zeroed before this check, so a zero request leaves a valid empty
		// array with no leftover pointers.
		if (_Newcapacity == 0)
		{
			return false;
		}
		// 153391689 is the largest count whose byte size, 153391689 × 28 = 4294967292, still fits
		// in 32 bits; krs runs for larger counts.
		if (_Newcapacity > 153391689)
		{
			krs();
		}

		// Start and end of used both get the new block, so the array is empty, and capacity end is
		// start plus count × 28; for example, 4 entries put it 112 bytes past start.
		var num = (int)AllocateAfkEntries((afm*)t, _Newcapacity);
		*(int*)t = num;
		*(int*)((byte*)t + 4) = num;
		*(int*)((byte*)t + 8) = (int)(_Newcapacity * (uint)28 + (uint)num);
		return true;
	}

	internal unsafe static afk* AllocateAfkEntries(afm* t, uint _Count)
	{
		// Byte size is count × 28; a count above the limit would wrap, so the size is forced to
		// uint.MaxValue rather than a small wrapped value.
		var num = _Count * (uint)28;
		if (153391689U < _Count)
		{
			num = uint.MaxValue;
		}

		void* result;
		// Requests of 4096 bytes or more go through gnf and smaller ones through @new; a zero size
		// returns null without calling either. The other Allocate methods follow the same pattern.
		if (num >= 4096U)
		{
			result = gnf(num);
		}
		else
		{
			result = ((num != 0) ? @new(num) : null);
		}

		return (afk*)result;
	}

	/// <summary>
	/// Destroys and frees the current PrintQualityInfo storage, then points the array at _Newvec,
	/// with end of used at _Newsize × 88 bytes and capacity end at _Newcapacity × 88 bytes past it.
	/// </summary>
	internal unsafe static void ChangePrintQualityInfoArray(hm* t, PrintQualityInfo* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		var num = (uint)(*(int*)t);
		// A zero start means no block is held, so there is nothing to destroy or free, and only
		// the new words are written.
		if (num != 0)
		{
			var num2 = (PrintQualityInfo*)(*(int*)((byte*)t + 4));
			var ptr = (PrintQualityInfo*)num;
			if ((long)ptr != (long)num2)
			{
				// Each used 88-byte element, from start up to end of used, is destroyed through
				// hev before its block is freed.
				do
				{
					hev(ptr);
					ptr = (PrintQualityInfo*)((byte*)ptr + 88);
				} while ((long)ptr != (long)num2);
			}

			num = (uint)(*(int*)t);
			// The size given to gnc is rebuilt from capacity as (capacity end − start) / 88 × 88;
			// for example, 10 slots give 880 bytes, the amount allocated for 10 elements.
			gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 88 * 88));
		}

		*(int*)t = (int)_Newvec;
		*(int*)((byte*)t + 4) = (int)(_Newsize * 88 + (uint)_Newvec);
		*(int*)((byte*)t + 8) = (int)(_Newcapacity * 88 + (uint)_Newvec);
	}

	/// <summary>
	/// Grows only: ksd runs when the request exceeds the current slot count, (capacity end − start)
	/// / 88, and a smaller or equal request leaves the array unchanged.
	/// </summary>
	internal unsafe static void ReservePrintQualityInfo(hm* t, uint _Newcapacity)
	{
		if (_Newcapacity > (*(int*)((byte*)t + 8) - *(int*)t) / 88)
		{
			// 48806446 × 88 = 4294967248 is the largest 88-byte total that fits in 32 bits; hdp
			// runs for counts above it.
			if (_Newcapacity > 48806446)
			{
				hdp();
			}

			ksd(t, _Newcapacity);
		}
	}

	internal unsafe static void MovePrintQualities(hn* t, PrintQuality* _First, PrintQuality* _Last, PrintQuality* _Dest)
	{
		// The length is the byte distance from _First to _Last, so an empty range copies nothing
		// and elements are moved as raw bytes.
		memmove(_Dest, _First, (uint)((long)_Last - (long)_First));
	}

	/// <summary>
	/// Unfancy helpers return the pointer unchanged, because these arrays hold plain native
	/// pointers.
	/// </summary>
	internal unsafe static PrintQuality* UnfancyPrintQuality(PrintQuality* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// PrintQuality elements need no per-element cleanup, so destroying one does nothing.
	/// </summary>
	internal unsafe static void DestroyPrintQuality(hv* __unnamed000, PrintQuality* _Ptr)
	{
	}

	/// <summary>
	/// Takes over the three words of _Right and then zeroes them, so afterwards only t refers to
	/// the buffer and _Right is an empty array.
	/// </summary>
	internal unsafe static ho* MoveAssignUIntVector(ho* t, ho* _Right)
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
	/// Same transfer as MoveAssignUIntVector, applied to hp arrays.
	/// </summary>
	internal unsafe static hp* MoveAssignHpVector(hp* t, hp* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return t;
	}

	internal unsafe static void DestroyPrintServiceAccessor(PrintServiceAccessor* t)
	{
		// The PrinterInfo member sits 4 bytes into the accessor, and that member is what hrl
		// receives.
		hrl((PrinterInfo*)((byte*)t + 4));
	}

	/// <summary>
	/// Copies a PrintStatusInfo member by member: the first word directly, then each array member
	/// through its own assign helper, so the target arrays keep their own storage.
	/// </summary>
	internal unsafe static PrintStatusInfo* AssignPrintStatusInfo(PrintStatusInfo* t, PrintStatusInfo* A_0)
	{
		*(int*)t = *(int*)A_0;
		AssignStatusDetailInfoVector((mm*)((byte*)t + 4), (mm*)((byte*)A_0 + 4));
		AssignNhVector((nh*)((byte*)t + 16), (nh*)((byte*)A_0 + 16));
		AssignNhVector((nh*)((byte*)t + 28), (nh*)((byte*)A_0 + 28));
		// ptr is the source input-bin array at offset 40 and ptr2 the target one; the range copy
		// runs only when the two differ.
		var ptr = (mh*)((byte*)A_0 + 40);
		var ptr2 = (mh*)((byte*)t + 40);
		if ((long)ptr2 != (long)ptr)
		{
			// The source's start and end-of-used words bound the range that is copied.
			AssignInputBinStatusInfoRange((mj*)ptr2, (InputBinStatusInfo*)(*(int*)ptr), (InputBinStatusInfo*)(*(int*)((byte*)ptr + 4)));
		}

		*(byte*)((byte*)ptr2 + 12) = *(byte*)((byte*)ptr + 12);
		AssignNhVector((nh*)((byte*)t + 56), (nh*)((byte*)A_0 + 56));
		// The array at offset 68 is assigned, and then the byte just after its three words, at
		// offset 80, is copied too, as was done at offset 52 after the input-bin array.
		var ptr3 = (nh*)((byte*)t + 68);
		var ptr4 = (nh*)((byte*)A_0 + 68);
		AssignNhVector(ptr3, ptr4);
		*(byte*)((byte*)ptr3 + 12) = *(byte*)((byte*)ptr4 + 12);
		// The marker array at 84 and the mk array at 96 each have their own assign helper, and
		// offset 108 holds the last nh array.
		AssignMarkerInfoVector((ml*)((byte*)t + 84), (ml*)((byte*)A_0 + 84));
		AssignMkVector((mk*)((byte*)t + 96), (mk*)((byte*)A_0 + 96));
		AssignNhVector((nh*)((byte*)t + 108), (nh*)((byte*)A_0 + 108));
		return t;
	}

	internal unsafe static afz* GetWasteInkStatusAllocator(afy* t)
	{
		// Each allocator getter reinterprets the container's own address as its allocator type, so
		// no separate allocator object is read.
		return (afz*)t;
	}

	internal unsafe static agb* GetInkStatusAllocator(aga* t)
	{
		return (agb*)t;
	}

	internal unsafe static agd* GetPrinterDetailStatusAllocator(agc* t)
	{
		return (agd*)t;
	}

	internal unsafe static agf* GetPaperSizeInfoAllocator(age* t)
	{
		return (agf*)t;
	}

	internal unsafe static agh* GetCustomPaperTypeInfoAllocator(agg* t)
	{
		return (agh*)t;
	}

	internal unsafe static agj* GetCurrentPaperInfoAllocator(agi* t)
	{
		return (agj*)t;
	}

	internal unsafe static agl* GetInputBinStatusAllocator(agk* t)
	{
		return (agl*)t;
	}

	internal unsafe static mk* AssignMkVector(mk* t, mk* _Right)
	{
		// Self-assignment is skipped; otherwise the source's start and end-of-used words go to kxr
		// as a forward range.
		if ((long)t != (long)_Right)
		{
			kxr(t, *(int*)_Right, *(int*)((byte*)_Right + 4), default(forward_iterator_tag));
		}

		return t;
	}

	internal unsafe static ml* AssignMarkerInfoVector(ml* t, ml* _Right)
	{
		// Same pattern as AssignMkVector, with kxs for MarkerInfo arrays.
		if ((long)t != (long)_Right)
		{
			kxs(t, *(int*)_Right, *(int*)((byte*)_Right + 4), default(forward_iterator_tag));
		}

		return t;
	}

	internal unsafe static mm* AssignStatusDetailInfoVector(mm* t, mm* _Right)
	{
		// Same pattern, with kxt for StatusDetailInfo arrays.
		if ((long)t != (long)_Right)
		{
			kxt(t, *(int*)_Right, *(int*)((byte*)_Right + 4), default(forward_iterator_tag));
		}

		return t;
	}

	internal unsafe static nh* AssignNhVector(nh* t, nh* _Right)
	{
		// Same pattern, with kxu for nh arrays.
		if ((long)t != (long)_Right)
		{
			kxu(t, *(int*)_Right, *(int*)((byte*)_Right + 4), default(forward_iterator_tag));
		}

		return t;
	}

	internal unsafe static uint CalculateWasteInkStatusGrowth(afx* t, uint _Newsize)
	{
		// The current slot count is (capacity end − start) >> 5, since WasteInkStatus entries are
		// 32 bytes, and growth adds half again.
		var num = (uint)(*(int*)((byte*)t + 8) - *(int*)t >> 5);
		var num2 = num >> 1;
		// If adding half would pass 134217727, the largest count whose size × 32 fits in 32 bits,
		// the requested size is returned unchanged.
		if (num > 134217727 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		// For example, 10 slots grow to 15, but a _Newsize of 20 wins because 15 falls short. The
		// other Growth methods trace the same way.
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static void ReserveWasteInkStatus(afx* t, uint _Newcapacity)
	{
		// Reserve grows only past current capacity, and kuk runs above the 32-byte limit before
		// kwg.
		if (_Newcapacity > (*(int*)((byte*)t + 8) - *(int*)t >> 5))
		{
			if (_Newcapacity > 134217727)
			{
				kuk();
			}

			kwg(t, _Newcapacity);
		}
	}

	internal unsafe static WasteInkStatus* AllocateWasteInkStatus(afz* t, uint _Count)
	{
		var num = _Count * (uint)32;
		if (134217727U < _Count)
		{
			num = uint.MaxValue;
		}

		void* result;
		if (num >= 4096U)
		{
			result = gnf(num);
		}
		else
		{
			result = ((num != 0) ? @new(num) : null);
		}

		return (WasteInkStatus*)result;
	}

	/// <summary>
	/// The byte size for gnc is rebuilt as count × 32, matching what AllocateWasteInkStatus
	/// requested for the same count.
	/// </summary>
	internal unsafe static void DeallocateWasteInkStatus(afz* t, WasteInkStatus* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * (uint)32);
	}

	/// <summary>
	/// Same sequence as ChangePrintQualityInfoArray, using 88-byte InkStatus elements destroyed
	/// through kts.
	/// </summary>
	internal unsafe static void ChangeInkStatusArray(afw* t, InkStatus* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		var num = (uint)(*(int*)t);
		if (num != 0)
		{
			var num2 = (InkStatus*)(*(int*)((byte*)t + 4));
			var ptr = (InkStatus*)num;
			if ((long)ptr != (long)num2)
			{
				do
				{
					kts(ptr);
					ptr = (InkStatus*)((byte*)ptr + 88);
				} while ((long)ptr != (long)num2);
			}

			num = (uint)(*(int*)t);
			gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 88 * 88));
		}

		*(int*)t = (int)_Newvec;
		*(int*)((byte*)t + 4) = (int)(_Newsize * 88 + (uint)_Newvec);
		*(int*)((byte*)t + 8) = (int)(_Newcapacity * 88 + (uint)_Newvec);
	}

	internal unsafe static uint CalculateInkStatusGrowth(afw* t, uint _Newsize)
	{
		// Slot count is capacity bytes divided by 88; for example, 8 slots grow to 12.
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 88);
		var num2 = num >> 1;
		if (num > 48806446 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static uint MaxInkStatusCount(afw* t)
	{
		// A fixed limit that matches the bound used in CalculateInkStatusGrowth and
		// AllocateInkStatus.
		return 48806446U;
	}

	/// <summary>
	/// Destroys every used element with kts, then moves end of used back to start; the block and
	/// its capacity are kept for later reuse.
	/// </summary>
	internal unsafe static void ClearInkStatus(afw* t)
	{
		var num = (InkStatus*)(*(int*)((byte*)t + 4));
		var ptr = (InkStatus*)(*(int*)t);
		if ((long)ptr != (long)num)
		{
			do
			{
				kts(ptr);
				ptr = (InkStatus*)((byte*)ptr + 88);
			} while ((long)ptr != (long)num);
		}

		*(int*)((byte*)t + 4) = *(int*)t;
	}

	internal unsafe static InkStatus* AllocateInkStatus(agb* t, uint _Count)
	{
		var num = _Count * (uint)88;
		if (48806446U < _Count)
		{
			num = uint.MaxValue;
		}

		void* result;
		if (num >= 4096U)
		{
			result = gnf(num);
		}
		else
		{
			result = ((num != 0) ? @new(num) : null);
		}

		return (InkStatus*)result;
	}

	internal unsafe static void DeallocateInkStatus(agb* t, InkStatus* _Ptr, uint _Count)
	{
		// The byte size is count × 88, the same size AllocateInkStatus uses.
		gnc(_Ptr, _Count * (uint)88);
	}

	internal unsafe static uint CalculatePrinterDetailStatusGrowth(afv* t, uint _Newsize)
	{
		// PrinterDetailStatus entries are 12 bytes; 357913941 × 12 = 4294967292 is the 32-bit
		// bound.
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 12);
		var num2 = num >> 1;
		if (num > 357913941 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static void MovePrinterDetailStatuses(afv* t, PrinterDetailStatus* _First, PrinterDetailStatus* _Last, PrinterDetailStatus* _Dest)
	{
		// Moving is handed to kxx, with t viewed as its allocator.
		kxx(_First, _Last, _Dest, (agd*)t, default(_General_ptr_iterator_tag), default(_Unused_parameter));
	}

	internal unsafe static void ReservePrinterDetailStatus(afv* t, uint _Newcapacity)
	{
		// kuy runs above the 12-byte limit, and kwi performs the growth.
		if (_Newcapacity > (*(int*)((byte*)t + 8) - *(int*)t) / 12)
		{
			if (_Newcapacity > 357913941)
			{
				kuy();
			}

			kwi(t, _Newcapacity);
		}
	}

	internal unsafe static PrinterDetailStatus* AllocatePrinterDetailStatus(agd* t, uint _Count)
	{
		var num = _Count * (uint)12;
		if (357913941U < _Count)
		{
			num = uint.MaxValue;
		}

		void* result;
		if (num >= 4096U)
		{
			result = gnf(num);
		}
		else
		{
			result = ((num != 0) ? @new(num) : null);
		}

		return (PrinterDetailStatus*)result;
	}

	internal unsafe static void DeallocatePrinterDetailStatus(agd* t, PrinterDetailStatus* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * (uint)12);
	}

	internal unsafe static uint CalculatePaperSizeInfoGrowth(afu* t, uint _Newsize)
	{
		// Paper-size entries are 48 bytes; 89478485 × 48 = 4294967280 fits in 32 bits.
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 48);
		var num2 = num >> 1;
		if (num > 89478485 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static uint MaxPaperSizeInfoCount(afu* t)
	{
		return 89478485U;
	}

	internal unsafe static CurrentPaperSizeInfo* AllocatePaperSizeInfo(agf* t, uint _Count)
	{
		var num = _Count * (uint)48;
		if (89478485U < _Count)
		{
			num = uint.MaxValue;
		}

		void* result;
		if (num >= 4096U)
		{
			result = gnf(num);
		}
		else
		{
			result = ((num != 0) ? @new(num) : null);
		}

		return (CurrentPaperSizeInfo*)result;
	}

	internal unsafe static void DeallocatePaperSizeInfo(agf* t, CurrentPaperSizeInfo* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * (uint)48);
	}

	internal unsafe static uint CalculateCustomPaperTypeInfoGrowth(aft* t, uint _Newsize)
	{
		// Custom paper-type entries share the 48-byte size and the same limit.
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 48);
		var num2 = num >> 1;
		if (num > 89478485 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static uint MaxCustomPaperTypeInfoCount(aft* t)
	{
		return 89478485U;
	}

	internal unsafe static CurrentCustomPaperTypeInfo* AllocateCustomPaperTypeInfo(agh* t, uint _Count)
	{
		var num = _Count * (uint)48;
		if (89478485U < _Count)
		{
			num = uint.MaxValue;
		}

		void* result;
		if (num >= 4096U)
		{
			result = gnf(num);
		}
		else
		{
			result = ((num != 0) ? @new(num) : null);
		}

		return (CurrentCustomPaperTypeInfo*)result;
	}

	internal unsafe static void DeallocateCustomPaperTypeInfo(agh* t, CurrentCustomPaperTypeInfo* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * (uint)48);
	}

	/// <summary>
	/// Same sequence as ChangePrintQualityInfoArray, using 104-byte CurrentPaperInfo elements
	/// destroyed through kth.
	/// </summary>
	internal unsafe static void ChangeCurrentPaperInfoArray(afs* t, CurrentPaperInfo* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		var num = (uint)(*(int*)t);
		if (num != 0)
		{
			var num2 = (CurrentPaperInfo*)(*(int*)((byte*)t + 4));
			var ptr = (CurrentPaperInfo*)num;
			if ((long)ptr != (long)num2)
			{
				do
				{
					kth(ptr);
					ptr = (CurrentPaperInfo*)((byte*)ptr + 104);
				} while ((long)ptr != (long)num2);
			}

			num = (uint)(*(int*)t);
			gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 104 * 104));
		}

		*(int*)t = (int)_Newvec;
		*(int*)((byte*)t + 4) = (int)(_Newsize * 104 + (uint)_Newvec);
		*(int*)((byte*)t + 8) = (int)(_Newcapacity * 104 + (uint)_Newvec);
	}

	internal unsafe static uint CalculateCurrentPaperInfoGrowth(afs* t, uint _Newsize)
	{
		// For 104-byte entries the limit is 41297762, since 41297762 × 104 = 4294967248.
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 104);
		var num2 = num >> 1;
		if (num > 41297762 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static uint MaxCurrentPaperInfoCount(afs* t)
	{
		return 41297762U;
	}

	/// <summary>
	/// Destroys the used elements with kth and resets end of used to start, keeping the block.
	/// </summary>
	internal unsafe static void ClearCurrentPaperInfo(afs* t)
	{
		var num = (CurrentPaperInfo*)(*(int*)((byte*)t + 4));
		var ptr = (CurrentPaperInfo*)(*(int*)t);
		if ((long)ptr != (long)num)
		{
			do
			{
				kth(ptr);
				ptr = (CurrentPaperInfo*)((byte*)ptr + 104);
			} while ((long)ptr != (long)num);
		}

		*(int*)((byte*)t + 4) = *(int*)t;
	}

	internal unsafe static CurrentPaperInfo* AllocateCurrentPaperInfo(agj* t, uint _Count)
	{
		var num = _Count * (uint)104;
		if (41297762U < _Count)
		{
			num = uint.MaxValue;
		}

		void* result;
		if (num >= 4096U)
		{
			result = gnf(num);
		}
		else
		{
			result = ((num != 0) ? @new(num) : null);
		}

		return (CurrentPaperInfo*)result;
	}

	internal unsafe static void DeallocateCurrentPaperInfo(agj* t, CurrentPaperInfo* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * (uint)104);
	}

	internal unsafe static uint CalculateInputBinStatusGrowth(afr* t, uint _Newsize)
	{
		// Input-bin entries are 36 bytes; 119304647 × 36 = 4294967292.
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 36);
		var num2 = num >> 1;
		if (num > 119304647 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static uint MaxInputBinStatusCount(afr* t)
	{
		return 119304647U;
	}

	internal unsafe static InputBinStatus* AllocateInputBinStatus(agl* t, uint _Count)
	{
		var num = _Count * (uint)36;
		if (119304647U < _Count)
		{
			num = uint.MaxValue;
		}

		void* result;
		if (num >= 4096U)
		{
			result = gnf(num);
		}
		else
		{
			result = ((num != 0) ? @new(num) : null);
		}

		return (InputBinStatus*)result;
	}

	internal unsafe static void DeallocateInputBinStatus(agl* t, InputBinStatus* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * (uint)36);
	}

	internal unsafe static InputBinStatus* UnfancyInputBinStatus(InputBinStatus* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static CurrentPaperInfo* UnfancyCurrentPaperInfo(CurrentPaperInfo* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DestroyCurrentPaperInfo(agj* __unnamed000, CurrentPaperInfo* _Ptr)
	{
		// Unlike PrinterDetailStatus, whose destroy is empty, CurrentPaperInfo needs kth run on
		// each element.
		kth(_Ptr);
	}

	internal unsafe static CurrentCustomPaperTypeInfo* UnfancyCustomPaperTypeInfo(CurrentCustomPaperTypeInfo* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static CurrentPaperSizeInfo* UnfancyPaperSizeInfo(CurrentPaperSizeInfo* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static PrinterDetailStatus* UnfancyPrinterDetailStatus(PrinterDetailStatus* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DestroyPrinterDetailStatus(agd* __unnamed000, PrinterDetailStatus* _Ptr)
	{
	}

	internal unsafe static InkStatus* UnfancyInkStatus(InkStatus* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DestroyInkStatus(agb* __unnamed000, InkStatus* _Ptr)
	{
		kts(_Ptr);
	}

	internal unsafe static WasteInkStatus* UnfancyWasteInkStatus(WasteInkStatus* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void AssignInputBinStatusInfoRange(mj* t, InputBinStatusInfo* _First, InputBinStatusInfo* _Last)
	{
		// The input-bin range is assigned through kxq as a forward range.
		kxq(t, _First, _Last, default(forward_iterator_tag));
	}

	/// <summary>
	/// Steps from _First to _Last in 88-byte strides and calls kts on each element; _Al is not
	/// read, and an empty range skips the loop.
	/// </summary>
	internal unsafe static void DestroyInkStatusRange(InkStatus* _First, InkStatus* _Last, agb* _Al)
	{
		var ptr = _First;
		if ((long)_First != (long)_Last)
		{
			do
			{
				kts(ptr);
				ptr = (InkStatus*)((byte*)ptr + 88);
			} while ((long)ptr != (long)_Last);
		}
	}

	/// <summary>
	/// PrinterDetailStatus elements need no cleanup, so destroying a range does nothing.
	/// </summary>
	internal unsafe static void DestroyPrinterDetailStatusRange(PrinterDetailStatus* _First, PrinterDetailStatus* _Last, agd* _Al)
	{
	}

	internal unsafe static void DestroyCurrentPaperInfoRange(CurrentPaperInfo* _First, CurrentPaperInfo* _Last, agj* _Al)
	{
		var ptr = _First;
		if ((long)_First != (long)_Last)
		{
			do
			{
				kth(ptr);
				ptr = (CurrentPaperInfo*)((byte*)ptr + 104);
			} while ((long)ptr != (long)_Last);
		}
	}

	internal unsafe static uint CalculateInputBinStatusInfoGrowth(mj* t, uint _Newsize)
	{
		// InputBinStatusInfo arrays use the same 36-byte size and limit as InputBinStatus.
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 36);
		var num2 = num >> 1;
		if (num > 119304647 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static uint CalculateMkGrowth(mk* t, uint _Newsize)
	{
		var num = (uint)(*(int*)((byte*)t + 8) - *(int*)t >> 5);
		var num2 = num >> 1;
		if (num > 134217727 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	internal unsafe static uint CalculateMarkerInfoGrowth(ml* t, uint _Newsize)
	{
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 88);
		var num2 = num >> 1;
		if (num > 48806446 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	/// <summary>
	/// StatusDetailInfo entries are 52 bytes; 82595524 × 52 = 4294967248.
	/// </summary>
	internal unsafe static uint CalculateStatusDetailInfoGrowth(mm* t, uint _Newsize)
	{
		var num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 52);
		var num2 = num >> 1;
		if (num > 82595524 - num2)
		{
			return _Newsize;
		}

		var num3 = num2 + num;
		uint num4;
		if (num3 >= _Newsize)
		{
			num4 = num3;
		}
		else
		{
			num4 = _Newsize;
		}

		return num4;
	}

	/// <summary>
	/// Copies 36-byte InputBinStatusInfo elements onto existing destination elements and returns
	/// one past the last written element; for example, 3 elements return _Dest + 108 bytes.
	/// </summary>
	internal unsafe static InputBinStatusInfo* CopyInputBinStatusInfoRange(InputBinStatusInfo* _First, InputBinStatusInfo* _Last, InputBinStatusInfo* _Dest)
	{
		var ptr = _Dest;
		var ptr2 = _First;
		if ((long)_First != (long)_Last)
		{
			// num is the fixed byte distance from destination to source, so ptr + num addresses
			// the current source element; the words at 24, 28 and 32 all come from the source.
			var num = (int)((long)_First - (long)_Dest);
			do
			{
				gqq((bq*)ptr, (bq*)ptr2);
				*(int*)((byte*)ptr + 24) = *(int*)((byte*)ptr + (uint)num + 24);
				*(int*)((byte*)ptr + 28) = *(int*)((byte*)ptr2 + 32 - 4);
				*(int*)((byte*)ptr + 32) = *(int*)((byte*)ptr2 + 32);
				ptr = (InputBinStatusInfo*)((byte*)ptr + 36);
				ptr2 = (InputBinStatusInfo*)((byte*)ptr2 + 36);
			} while ((long)ptr2 != (long)_Last);
		}

		return ptr;
	}

	/// <summary>
	/// Copies 32-byte WasteInkInfo elements: the first member goes through gqq, then the words at
	/// 24 and 28 are copied.
	/// </summary>
	internal unsafe static WasteInkInfo* CopyWasteInkInfoRange(WasteInkInfo* _First, WasteInkInfo* _Last, WasteInkInfo* _Dest)
	{
		var ptr = _Dest;
		var ptr2 = _First;
		if ((long)_First != (long)_Last)
		{
			var num = (int)((long)_First - (long)_Dest);
			do
			{
				gqq((bq*)ptr, (bq*)ptr2);
				*(int*)((byte*)ptr + 24) = *(int*)((byte*)ptr + (uint)num + 24);
				*(int*)((byte*)ptr + 28) = *(int*)((byte*)ptr2 + 28);
				ptr = (WasteInkInfo*)((byte*)ptr + 32);
				ptr2 = (WasteInkInfo*)((byte*)ptr2 + 32);
			} while ((long)ptr2 != (long)_Last);
		}

		return ptr;
	}

	/// <summary>
	/// Each 48-byte pk element has two members copied through gqq, at offsets 0 and 24, with the
	/// second source reached through ptr + num.
	/// </summary>
	internal unsafe static pk* CopyPkRange(pk* _First, pk* _Last, pk* _Dest)
	{
		var ptr = _Dest;
		var ptr2 = _First;
		if ((long)_First != (long)_Last)
		{
			var num = (int)((long)_First - (long)_Dest);
			do
			{
				gqq((bq*)ptr, (bq*)ptr2);
				gqq((bq*)((byte*)ptr + 24), (bq*)((byte*)ptr + (uint)num + 24));
				ptr = (pk*)((byte*)ptr + 48);
				ptr2 = (pk*)((byte*)ptr2 + 48);
			} while ((long)ptr2 != (long)_Last);
		}

		return ptr;
	}

	/// <summary>
	/// Copies through gqq the members at 0, 24 and 60, plus the words at 48, 52, 56 and 84, which
	/// make up the 88-byte MarkerInfo stride.
	/// </summary>
	internal unsafe static MarkerInfo* AssignMarkerInfo(MarkerInfo* t, MarkerInfo* A_0)
	{
		gqq((bq*)t, (bq*)A_0);
		gqq((bq*)((byte*)t + 24), (bq*)((byte*)A_0 + 24));
		*(int*)((byte*)t + 48) = *(int*)((byte*)A_0 + 48);
		*(int*)((byte*)t + 52) = *(int*)((byte*)A_0 + 52);
		*(int*)((byte*)t + 56) = *(int*)((byte*)A_0 + 56);
		gqq((bq*)((byte*)t + 60), (bq*)((byte*)A_0 + 60));
		*(int*)((byte*)t + 84) = *(int*)((byte*)A_0 + 84);
		return t;
	}

	/// <summary>
	/// The words at 0 and 4, the member at 8 through gqq, the words at 32 and 36, and the fh array
	/// at 40 fill 52 bytes, matching the element size.
	/// </summary>
	internal unsafe static StatusDetailInfo* AssignStatusDetailInfo(StatusDetailInfo* t, StatusDetailInfo* A_0)
	{
		*(int*)t = *(int*)A_0;
		*(int*)((byte*)t + 4) = *(int*)((byte*)A_0 + 4);
		gqq((bq*)((byte*)t + 8), (bq*)((byte*)A_0 + 8));
		*(int*)((byte*)t + 32) = *(int*)((byte*)A_0 + 32);
		*(int*)((byte*)t + 36) = *(int*)((byte*)A_0 + 36);
		AssignFhVector((fh*)((byte*)t + 40), (fh*)((byte*)A_0 + 40));
		return t;
	}

	internal unsafe static fh* AssignFhVector(fh* t, fh* _Right)
	{
		if ((long)t != (long)_Right)
		{
			// Self-assignment is skipped; otherwise the source range goes to kyl.
			kyl(t, *(int*)_Right, *(int*)((byte*)_Right + 4), default(forward_iterator_tag));
		}

		return t;
	}

	/// <summary>
	/// Grows only past current capacity; ibe runs above the 32-byte limit before lad.
	/// </summary>
	internal unsafe static void ReserveMkVector(mk* t, uint _Newcapacity)
	{
		if (_Newcapacity > (*(int*)((byte*)t + 8) - *(int*)t >> 5))
		{
			if (_Newcapacity > 134217727)
			{
				ibe();
			}

			lad(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Same sequence as ChangePrintQualityInfoArray, with MarkerInfo elements destroyed through
	/// ihj.
	/// </summary>
	internal unsafe static void ChangeMarkerInfoArray(ml* t, MarkerInfo* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		var num = (uint)(*(int*)t);
		if (num != 0)
		{
			var num2 = (MarkerInfo*)(*(int*)((byte*)t + 4));
			var ptr = (MarkerInfo*)num;
			if ((long)ptr != (long)num2)
			{
				do
				{
					ihj(ptr);
					ptr = (MarkerInfo*)((byte*)ptr + 88);
				} while ((long)ptr != (long)num2);
			}

			num = (uint)(*(int*)t);
			gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 88 * 88));
		}

		*(int*)t = (int)_Newvec;
		*(int*)((byte*)t + 4) = (int)(_Newsize * 88 + (uint)_Newvec);
		*(int*)((byte*)t + 8) = (int)(_Newcapacity * 88 + (uint)_Newvec);
	}

	internal unsafe static void ReserveMarkerInfo(ml* t, uint _Newcapacity)
	{
		// ibi runs above 48806446, and lae performs the growth.
		if (_Newcapacity > (*(int*)((byte*)t + 8) - *(int*)t) / 88)
		{
			if (_Newcapacity > 48806446)
			{
				ibi();
			}

			lae(t, _Newcapacity);
		}
	}

	internal unsafe static void ChangeStatusDetailInfoArray(mm* t, StatusDetailInfo* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		var num = (uint)(*(int*)t);
		if (num != 0)
		{
			// The whole used range is destroyed by one call to iew instead of an element loop.
			iew((StatusDetailInfo*)num, (StatusDetailInfo*)(*(int*)((byte*)t + 4)), (nn*)t);
			num = (uint)(*(int*)t);
			gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 52 * 52));
		}

		*(int*)t = (int)_Newvec;
		*(int*)((byte*)t + 4) = (int)(_Newsize * 52 + (uint)_Newvec);
		*(int*)((byte*)t + 8) = (int)(_Newcapacity * 52 + (uint)_Newvec);
	}

	internal unsafe static void ReserveStatusDetailInfo(mm* t, uint _Newcapacity)
	{
		if (_Newcapacity > (*(int*)((byte*)t + 8) - *(int*)t) / 52)
		{
			// ibm runs above 82595524, and lag performs the growth.
			if (_Newcapacity > 82595524)
			{
				ibm();
			}

			lag(t, _Newcapacity);
		}
	}

	internal unsafe static void MoveUInts(ho* t, uint* _First, uint* _Last, uint* _Dest)
	{
		// Same raw byte move as MovePrintQualities, for uint elements.
		memmove(_Dest, _First, (uint)((long)_Last - (long)_First));
	}

	internal unsafe static uint* UnfancyUInt(uint* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// uint elements need no cleanup.
	/// </summary>
	internal unsafe static void DestroyUInt(hw* __unnamed000, uint* _Ptr)
	{
	}

	internal unsafe static uint GetRetryCount(RetrySetting* t)
	{
		// The retry count is the word at offset 4 and the interval the word at offset 8; the word
		// at 0 is not read here.
		return (uint)(*(int*)((byte*)t + 4));
	}

	internal unsafe static uint GetRetryInterval(RetrySetting* t)
	{
		return (uint)(*(int*)((byte*)t + 8));
	}

	internal unsafe static SearchType GetSearchType(SearchPrinterInfo* t)
	{
		// The search type is read from the first field of SearchPrinterInfo.
		return *(SearchType*)t;
	}
}
