/*
 * Reads fixed-offset fields from native printer, search and ink-status structures, and manages
 * contiguous native arrays laid out as three 32-bit words: buffer start, end of used elements and
 * end of capacity. Allocation helpers turn an element count into a byte size and clamp counts too
 * large for 32 bits. They send blocks of 4096 bytes or more to gnf and smaller ones to @new, and
 * release helpers pass the same count times element size to gnc. Printer records are 160 bytes: a
 * 32-bit id followed by a PrinterInfo at offset 4. Each record's PrinterInfo goes through hrl
 * before its buffer is released, and records move between buffers field by field through lii. Two
 * hash-table helpers grow the bucket count when load passes a stored limit, and a few small
 * functions step or reset PrintQuality values.
 */
using System;
using System.Runtime.InteropServices;
using dp;
using dp.discovery;
using dp.printer_entry;

internal partial class Module1
{
	/// <summary>
	/// Reads the 16-bit value at byte offset 28. lbd through lbg below read the 32-bit values at
	/// offsets 32, 36, 40 and 44 and reinterpret their bits as unsigned, so a negative stored int
	/// comes back as a large uint.
	/// </summary>
	internal unsafe static ushort lbc(SearchPrinterInfo* t)
	{
		return *(ushort*)((IntPtr)t + 28);
	}

	internal unsafe static uint lbd(SearchPrinterInfo* t)
	{
		return (uint)(*(int*)((IntPtr)t + 32));
	}

	internal unsafe static uint lbe(SearchPrinterInfo* t)
	{
		return (uint)(*(int*)((IntPtr)t + 36));
	}

	internal unsafe static uint lbf(SearchPrinterInfo* t)
	{
		return (uint)(*(int*)((IntPtr)t + 40));
	}

	internal unsafe static uint lbg(SearchPrinterInfo* t)
	{
		return (uint)(*(int*)((IntPtr)t + 44));
	}

	/// <summary>
	/// Returns the address of the PrinterInfo embedded 4 bytes into the accessor, so writes through
	/// the result change the accessor itself.
	/// </summary>
	internal unsafe static PrinterInfo* lbj(ServiceAccessorBase* t)
	{
		return (PrinterInfo*)((IntPtr)t + 4);
	}

	/// <summary>
	/// Casts the int at offset 24 straight to InkStatusIcon with no range check; lcp reads the
	/// neighbouring int at offset 28.
	/// </summary>
	internal unsafe static InkStatusIcon lco(WasteInkStatus* t)
	{
		return (InkStatusIcon)(*(int*)((IntPtr)t + 24));
	}

	internal unsafe static int lcp(WasteInkStatus* t)
	{
		return *(int*)((IntPtr)t + 28);
	}

	internal unsafe static void lea(std.agw* t)
	{
		lee(t);
	}

	/// <summary>
	/// Hands the node pointer held in the first word to gnc with a fixed 60 bytes, the node size
	/// lfh and lfi use.
	/// </summary>
	internal unsafe static void led(std.agy* t)
	{
		gnc(*(int*)t, 60u);
	}

	/// <summary>
	/// Word 0 is the buffer start, word 4 the used end and word 8 the capacity end. A null start
	/// means nothing was allocated, so the call does nothing. Otherwise the capacity in bytes, (end
	/// - start) rounded down to whole 4-byte slots, goes to gnc. All three words are then cleared,
	/// so a repeated call finds a null start and returns.
	/// </summary>
	internal unsafe static void lee(std.agw* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, (uint)((*(int*)((IntPtr)t + 8) - (int)num) / 4 * 4));
			*(int*)t = 0;
			*(int*)((IntPtr)t + 4) = 0;
			*(int*)((IntPtr)t + 8) = 0;
		}
	}

	internal unsafe static std.ahd* leg(std.ahc* t)
	{
		return (std.ahd*)t;
	}

	internal unsafe static void leh(std.ahd* t, std.agq* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 4);
	}

	/// <summary>
	/// Only grows: a request not above the current capacity, such as 8 against a 40-byte buffer of
	/// 10 slots, returns at once. Counts above 1073741823, the largest whose 4-byte size fits in 32
	/// bits, first go to leq before leu.
	/// </summary>
	internal unsafe static void lem(std.agw* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)((IntPtr)t + 8) - *(int*)t) / 4))
		{
			if (_Newcapacity > 1073741823u)
			{
				leq();
			}
			leu(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Runs lfb on the value 8 bytes into the node before the 60-byte node goes to gnc, so that
	/// value is handled while the node memory is still valid.
	/// </summary>
	internal unsafe static void lep(std.agy* t, std.ahe* _Pnode)
	{
		lfb((std.agt*)((IntPtr)_Pnode + 8), 0u);
		gnc(_Pnode, 60u);
	}

	/// <summary>
	/// Every path starts with all three words zeroed, so a zero request leaves a valid empty array
	/// and returns false. Otherwise the start and used end both point at the new buffer, giving
	/// size zero, and the capacity end lies count*4 bytes later, for example 16 bytes past the
	/// start for a count of 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ler(std.agw* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		if (_Newcapacity > 1073741823u)
		{
			leq();
		}
		std.agq* ptr = lex((std.ahd*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((IntPtr)t + 4) = (int)ptr;
		*(int*)((IntPtr)t + 8) = (int)((IntPtr)ptr + (int)_Newcapacity * 4);
		return true;
	}

	/// <summary>
	/// Reports 1073741823, the same count limit that lem, ler and lex enforce.
	/// </summary>
	internal unsafe static uint les(std.agw* t)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Stores only the node pointer; the list pointer is accepted but not kept.
	/// </summary>
	internal unsafe static std.agp* lev(std.agp* t, std.ahe* _Pnode, std.ahf* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	internal unsafe static void lew(std.agw* t, std.agq* _First, std.agq* _Last, std.agq* _Dest)
	{
		std._Unused_parameter _Unused_parameter = default(std._Unused_parameter);
		std._General_ptr_iterator_tag _General_ptr_iterator_tag = default(std._General_ptr_iterator_tag);
		lff(_First, _Last, _Dest, (std.ahd*)t, _General_ptr_iterator_tag, _Unused_parameter);
	}

	internal unsafe static std.agq* lex(std.ahd* t, uint _Count)
	{
		uint num = _Count * 4;
		if (_Count > 1073741823u)
		{
			num = uint.MaxValue;
		}
		void* a;
		if (num >= 4096)
		{
			a = gnf(num);
		}
		else if (num != 0)
		{
			a = @new(num);
		}
		else
		{
			a = null;
		}
		return (std.agq*)a;
	}

	internal unsafe static void ley(std.agq* _First, std.agq* _Last, std.ahd* _Al)
	{
	}

	/// <summary>
	/// FNV-1a over the key's four bytes in memory order: it starts from the offset basis
	/// 0x811C9DC5, and for each byte it XORs the byte in and then multiplies by the prime 16777619,
	/// wrapping at 32 bits.
	/// </summary>
	internal unsafe static uint lez(LanguageType* _Keyval)
	{
		return ((uint)((((*(byte*)_Keyval ^ 0x811C9DC5) * 16777619 ^ *(byte*)((IntPtr)_Keyval + 1)) * 16777619 ^ *(byte*)((IntPtr)_Keyval + 2)) * 16777619 ^ *(byte*)((IntPtr)_Keyval + 3))) * 16777619u;
	}

	/// <summary>
	/// Both words are cleared before the first receives lfg's result, so the second word stays
	/// zero.
	/// </summary>
	internal unsafe static std.agz* lfd(std.agz* t, std.ahb* _Al)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)t = (int)lfg(t, 0, 0);
		return t;
	}

	/// <summary>
	/// Uses the same sizing rule as lex for 60-byte nodes; 71582788 is the largest count whose
	/// size, 4294967280 bytes, fits in 32 bits.
	/// </summary>
	internal unsafe static std.ahe* lfh(std.ahg* t, uint _Count)
	{
		uint num = _Count * 60;
		if (_Count > 71582788u)
		{
			num = uint.MaxValue;
		}
		void* a;
		if (num >= 4096)
		{
			a = gnf(num);
		}
		else if (num != 0)
		{
			a = @new(num);
		}
		else
		{
			a = null;
		}
		return (std.ahe*)a;
	}

	/// <summary>
	/// Needs the same count used when the block was obtained, because the byte size passed on is
	/// recomputed as count*60.
	/// </summary>
	internal unsafe static void lfi(std.ahg* t, std.ahe* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 60);
	}

	/// <summary>
	/// Grows when the ratio of the count at offset 8 to the value at offset 28 exceeds the float at
	/// offset 0. The new value is eight times the old one below 512, double the old one below
	/// 536870911, and unchanged above that. Example: 100 against 64 gives 1.5625, which exceeds a
	/// limit of 1.0, so lej receives 512 and lfp then runs.
	/// </summary>
	internal unsafe static void lfl(std.agv* t)
	{
		uint value = *(uint*)((IntPtr)t + 28);
		if (*(float*)t < (float)(uint)(*(int*)((IntPtr)t + 8)) / (float)value)
		{
			uint num = value;
			if (num < 512)
			{
				num *= 8;
			}
			else if (num < 536870911)
			{
				num *= 2;
			}
			lej(t, num);
			lfp(t);
		}
	}

	/// <summary>
	/// Copies the passed value into a local before lfs writes into _Result.
	/// </summary>
	internal unsafe static std.agr* lfr(std.agv* t, std.agr* _Result, std.agr _Plist)
	{
		std.ags al = _Plist;
		lfs(t, _Result, al);
		return _Result;
	}

	/// <summary>
	/// Fills four consecutive ints in left, top, right, bottom order, each taken from gni called
	/// with 0 and 10.
	/// </summary>
	internal unsafe static dp.geometry.pp* iid(dp.geometry.pp* t, std.bq* left, std.bq* top, std.bq* right, std.bq* bottom)
	{
		*(int*)t = gni(left, 0, 10);
		*(int*)((IntPtr)t + 4) = gni(top, 0, 10);
		*(int*)((IntPtr)t + 8) = gni(right, 0, 10);
		*(int*)((IntPtr)t + 12) = gni(bottom, 0, 10);
		return t;
	}

	internal unsafe static void lgd(dp.geometry.ahl* t)
	{
	}

	/// <summary>
	/// Returns null for every type_info.
	/// </summary>
	internal unsafe static void* lgi(std._Ref_count_base* t, type_info* typeInfo)
	{
		return null;
	}

	/// <summary>
	/// Accessors return addresses inside AdditionalPrinterInfo at offsets 0, 24, 32, 56, 68, 92 and
	/// 116. lnq reads the first word at offset 24 as a PrinterInfo pointer and passes the rest to
	/// lkd.
	/// </summary>
	internal unsafe static std.bq* lgl(AdditionalPrinterInfo* t)
	{
		return (std.bq*)t;
	}

	internal unsafe static std.ahm* lgm(AdditionalPrinterInfo* t)
	{
		return (std.ahm*)((IntPtr)t + 24);
	}

	internal unsafe static std.bq* lgn(AdditionalPrinterInfo* t)
	{
		return (std.bq*)((IntPtr)t + 32);
	}

	internal unsafe static std.fh* lgo(AdditionalPrinterInfo* t)
	{
		return (std.fh*)((IntPtr)t + 56);
	}

	internal unsafe static std.bq* lgp(AdditionalPrinterInfo* t)
	{
		return (std.bq*)((IntPtr)t + 68);
	}

	internal unsafe static std.bq* lgq(AdditionalPrinterInfo* t)
	{
		return (std.bq*)((IntPtr)t + 92);
	}

	internal unsafe static std.bq* lgr(AdditionalPrinterInfo* t)
	{
		return (std.bq*)((IntPtr)t + 116);
	}

	/// <summary>
	/// Passes the second word to lgh only when it is nonzero, so an empty holder makes no call;
	/// lok, lom and lon repeat this pattern.
	/// </summary>
	internal unsafe static void lgt(std.ahm* t)
	{
		uint num = (uint)(*(int*)((IntPtr)t + 4));
		if (num != 0)
		{
			lgh(num);
		}
	}

	/// <summary>
	/// Runs hrl on the PrinterInfo 12 bytes in, the same per-record step lhx applies at offset 4 of
	/// each 160-byte record.
	/// </summary>
	internal unsafe static void lgw(std.ahn* t)
	{
		hrl((PrinterInfo*)((IntPtr)t + 12));
	}

	internal unsafe static void lhe(EntryFilePrinterData* t)
	{
		hrl((PrinterInfo*)((IntPtr)t + 4));
	}

	internal unsafe static std.aht* lhl(std.ahs* t)
	{
		return (std.aht*)t;
	}

	/// <summary>
	/// Replaces the buffer in three steps. First, each old record from start to used end has its
	/// PrinterInfo at offset 4 passed to hrl. Next, the old capacity bytes go to gnc. Last, the
	/// three words are pointed at the new buffer: 3 records in a capacity of 6 put the used end 480
	/// bytes and the capacity end 960 bytes past the start. With no old buffer, only the last step
	/// runs.
	/// </summary>
	internal unsafe static void lhn(std.ahq* t, EntryFilePrinterData* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			EntryFilePrinterData* ptr = (EntryFilePrinterData*)(*(int*)((IntPtr)t + 4));
			EntryFilePrinterData* ptr2 = (EntryFilePrinterData*)num;
			if ((void*)ptr2 != ptr)
			{
				do
				{
					hrl((PrinterInfo*)((IntPtr)ptr2 + 4));
					ptr2 = (EntryFilePrinterData*)((IntPtr)ptr2 + 160);
				} while ((void*)ptr2 != ptr);
			}
			num = (uint)(*(int*)t);
			gnc(num, (uint)((*(int*)((IntPtr)t + 8) - (int)num) / 160 * 160));
		}
		*(int*)t = (int)_Newvec;
		*(int*)((IntPtr)t + 4) = (int)((IntPtr)_Newvec + (int)_Newsize * 160);
		*(int*)((IntPtr)t + 8) = (int)((IntPtr)_Newvec + (int)_Newcapacity * 160);
	}

	/// <summary>
	/// The next capacity is the current one plus half of it, but never less than the request:
	/// capacity 10 with request 11 gives 15, and with request 20 gives 20. If adding the half would
	/// pass 26843545, the request itself is returned.
	/// </summary>
	internal unsafe static uint lho(std.ahq* t, uint _Newsize)
	{
		uint num = (uint)(((byte*)(*(int*)((IntPtr)t + 8)) - (byte*)(*(int*)t)) / 160);
		uint num2 = num >> 1;
		if (num > 26843545 - num2)
		{
			return _Newsize;
		}
		uint num3 = num2 + num;
		uint result;
		if (num3 >= _Newsize)
		{
			result = num3;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// 26843545 is the largest count of 160-byte records whose byte size, 4294967200, fits in 32
	/// bits; lhr, lhu and lhy use the same limit.
	/// </summary>
	internal unsafe static uint lhp(std.ahq* t)
	{
		return 26843545u;
	}

	/// <summary>
	/// Uses the same grow-only rule as lem for 160-byte records; counts above the limit first go to
	/// lhm before lia.
	/// </summary>
	internal unsafe static void lhr(std.ahq* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)((IntPtr)t + 8) - *(int*)t) / 160))
		{
			if (_Newcapacity > 26843545)
			{
				lhm();
			}
			lia(t, _Newcapacity);
		}
	}

	internal unsafe static void lhs(std.ahq* t)
	{
		lhx(t);
	}

	internal unsafe static EntryFilePrinterData* lhu(std.aht* t, uint _Count)
	{
		uint num = _Count * 160;
		if (_Count > 26843545u)
		{
			num = uint.MaxValue;
		}
		void* a;
		if (num >= 4096)
		{
			a = gnf(num);
		}
		else if (num != 0)
		{
			a = @new(num);
		}
		else
		{
			a = null;
		}
		return (EntryFilePrinterData*)a;
	}

	internal unsafe static void lhv(std.aht* t, EntryFilePrinterData* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 160);
	}

	/// <summary>
	/// Passes every used record's PrinterInfo to hrl in order and returns the whole capacity to
	/// gnc. It then zeroes the three words, so the list reads as empty and a repeated call returns
	/// at once.
	/// </summary>
	internal unsafe static void lhx(std.ahq* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			EntryFilePrinterData* ptr = (EntryFilePrinterData*)(*(int*)((IntPtr)t + 4));
			EntryFilePrinterData* ptr2 = (EntryFilePrinterData*)num;
			if ((void*)ptr2 != ptr)
			{
				do
				{
					hrl((PrinterInfo*)((IntPtr)ptr2 + 4));
					ptr2 = (EntryFilePrinterData*)((IntPtr)ptr2 + 160);
				} while ((void*)(ptr2) != ptr);
			}
			num = (uint)(*(int*)t);
			gnc(num, (uint)((*(int*)((IntPtr)t + 8) - (int)num) / 160 * 160));
			*(int*)t = 0;
			*(int*)((IntPtr)t + 4) = 0;
			*(int*)((IntPtr)t + 8) = 0;
		}
	}

	/// <summary>
	/// Follows the same empty-start and zero-count rule as ler, with 160-byte records and lhm for
	/// oversized counts.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool lhy(std.ahq* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		if (_Newcapacity > 26843545)
		{
			lhm();
		}
		EntryFilePrinterData* ptr = lhu((std.aht*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((IntPtr)t + 4) = (int)ptr;
		*(int*)((IntPtr)t + 8) = (int)((IntPtr)ptr + (int)_Newcapacity * 160);
		return true;
	}

	/// <summary>
	/// Runs hrl on each record from _First up to but excluding _Last; an equal pair does nothing.
	/// </summary>
	internal unsafe static void lhz(std.ahq* t, EntryFilePrinterData* _First, EntryFilePrinterData* _Last)
	{
		EntryFilePrinterData* ptr = _First;
		if ((void*)_First != (void*)_Last)
		{
			do
			{
				hrl((PrinterInfo*)((IntPtr)ptr + 4));
				ptr = (EntryFilePrinterData*)((IntPtr)ptr + 160);
			} while ((void*)ptr != _Last);
		}
	}

	internal unsafe static EntryFilePrinterData* lib(EntryFilePrinterData* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies the id word, then copies the PrinterInfo into the slot through hsy. flag turns true
	/// only after hsy returns, so if hsy throws, the finally block passes the slot to delete before
	/// the exception continues.
	/// </summary>
	internal unsafe static void lic(std.aht* al, EntryFilePrinterData* _Ptr, EntryFilePrinterData* source)
	{
		EntryFilePrinterData* ptr = _Ptr;
		bool flag = false;
		try
		{
			*(int*)_Ptr = *(int*)source;
			hsy((PrinterInfo*)((IntPtr)_Ptr + 4), (PrinterInfo*)((IntPtr)source + 4));
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Only the PrinterInfo needs cleanup; the id word has none.
	/// </summary>
	internal unsafe static void lid(std.aht* al, EntryFilePrinterData* _Ptr)
	{
		hrl((PrinterInfo*)((IntPtr)_Ptr + 4));
	}

	/// <summary>
	/// Each destination record gets the source's id word and a PrinterInfo moved through lii. num
	/// is the fixed byte distance from destination to source, so ptr + num always addresses the
	/// current source record. Walking upward is only correct when the destination does not start
	/// above the source inside an overlapping range. Returns one past the last record written.
	/// </summary>
	internal unsafe static EntryFilePrinterData* lie(EntryFilePrinterData* _First, EntryFilePrinterData* _Last, EntryFilePrinterData* _Dest)
	{
		EntryFilePrinterData* ptr = _Dest;
		EntryFilePrinterData* ptr2 = _First;
		if ((void*)_First != (void*)_Last)
		{
			int num = (int)((byte*)_First - (byte*)_Dest);
			do
			{
				*(int*)ptr = *(int*)ptr2;
				lii((PrinterInfo*)((IntPtr)ptr + 4), (PrinterInfo*)((IntPtr)ptr + num + 4));
				ptr = (EntryFilePrinterData*)((IntPtr)ptr + 160);
				ptr2 = (EntryFilePrinterData*)((IntPtr)ptr2 + 160);
			} while ((void*)ptr2 != _Last);
		}
		return ptr;
	}

	internal unsafe static void lig(EntryFilePrinterData* _First, EntryFilePrinterData* _Last, std.aht* _Al)
	{
		EntryFilePrinterData* ptr = _First;
		if ((void*)_First != (void*)_Last)
		{
			do
			{
				hrl((PrinterInfo*)((IntPtr)ptr + 4));
				ptr = (EntryFilePrinterData*)((IntPtr)ptr + 160);
			} while ((void*)ptr != _Last);
		}
	}

	/// <summary>
	/// Move-assigns field by field: the five members at offsets 0 to 96, 24 bytes apart, go through
	/// rxz, and the six ints from 120 to 140 are copied directly. The member at 144 goes through
	/// lij, which empties the source's buffer.
	/// </summary>
	internal unsafe static PrinterInfo* lii(PrinterInfo* t, PrinterInfo* right)
	{
		rxz((std.bq*)t, (std.bq*)right);
		rxz((std.bq*)((IntPtr)t + 24), (std.bq*)((IntPtr)right + 24));
		rxz((std.bq*)((IntPtr)t + 48), (std.bq*)((IntPtr)right + 48));
		rxz((std.bq*)((IntPtr)t + 72), (std.bq*)((IntPtr)right + 72));
		rxz((std.bq*)((IntPtr)t + 96), (std.bq*)((IntPtr)right + 96));
		*(int*)((IntPtr)t + 120) = *(int*)((IntPtr)right + 120);
		*(int*)((IntPtr)t + 124) = *(int*)((IntPtr)right + 124);
		*(int*)((IntPtr)t + 128) = *(int*)((IntPtr)right + 128);
		*(int*)((IntPtr)t + 132) = *(int*)((IntPtr)right + 132);
		*(int*)((IntPtr)t + 136) = *(int*)((IntPtr)right + 136);
		*(int*)((IntPtr)t + 140) = *(int*)((IntPtr)right + 140);
		lij((std.fo*)((IntPtr)t + 144), (std.fo*)((IntPtr)right + 144));
		return t;
	}

	/// <summary>
	/// Skips self-assignment, because gwi would otherwise clear the very buffer about to be taken.
	/// In every other case the three words are taken from _Right and zeroed there, so only t holds
	/// the buffer afterwards.
	/// </summary>
	internal unsafe static std.fo* lij(std.fo* t, std.fo* _Right)
	{
		if ((void*)t != (void*)_Right)
		{
			gwi(t);
			*(int*)t = *(int*)_Right;
			*(int*)((IntPtr)t + 4) = *(int*)((IntPtr)_Right + 4);
			*(int*)((IntPtr)t + 8) = *(int*)((IntPtr)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((IntPtr)_Right + 4) = 0;
			*(int*)((IntPtr)_Right + 8) = 0;
		}
		return t;
	}

	/// <summary>
	/// Backward counterpart of lie: it walks from _Last down to _First, so a destination above an
	/// overlapping source is filled without overwriting records not yet moved. _Dest marks the end
	/// of the destination. The result is _Dest minus 160 bytes per record moved.
	/// </summary>
	internal unsafe static EntryFilePrinterData* lik(EntryFilePrinterData* _First, EntryFilePrinterData* _Last, EntryFilePrinterData* _Dest)
	{
		EntryFilePrinterData* ptr = _Dest;
		EntryFilePrinterData* ptr2 = _Last;
		if ((void*)_First != (void*)_Last)
		{
			int num = (int)((byte*)_Last - (byte*)_Dest);
			do
			{
				ptr2 = (EntryFilePrinterData*)((IntPtr)ptr2 - 160);
				ptr = (EntryFilePrinterData*)((IntPtr)ptr - 160);
				*(int*)ptr = *(int*)ptr2;
				lii((PrinterInfo*)((IntPtr)ptr + 4), (PrinterInfo*)((IntPtr)ptr + num + 4));
			} while ((void*)ptr2 != _First);
		}
		return ptr;
	}

	/// <summary>
	/// The record list sits at offset 0 of EntryFileData, so lhx clears it in place; lng does the
	/// same for EntryFileManager.
	/// </summary>
	internal unsafe static void ljx(EntryFileData* t)
	{
		lhx((std.ahq*)t);
	}

	internal unsafe static std.ahx* lkm(std.ahw* t)
	{
		return (std.ahx*)t;
	}

	/// <summary>
	/// Uses the same half-again growth as lho for 4-byte pointer slots, capped at 1073741823:
	/// capacity 8 with request 9 gives 12.
	/// </summary>
	internal unsafe static uint lko(std.ahv* t, uint _Newsize)
	{
		uint num = (uint)(((byte*)(*(int*)((IntPtr)t + 8)) - (byte*)(*(int*)t)) / 4);
		uint num2 = num >> 1;
		if (num > 1073741823 - num2)
		{
			return _Newsize;
		}
		uint num3 = num2 + num;
		uint result;
		if (num3 >= _Newsize)
		{
			result = num3;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// memmove copies correctly even when the ranges overlap; the byte count is _Last - _First, so
	/// 3 pointers move 12 bytes.
	/// </summary>
	internal unsafe static void lkp(std.ahv* t, EntryFilePrinterData** _First, EntryFilePrinterData** _Last, EntryFilePrinterData** _Dest)
	{
		memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
	}

	internal unsafe static void lkq(std.ahv* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)((IntPtr)t + 8) - *(int*)t) / 4))
		{
			if (_Newcapacity > 1073741823)
			{
				lkn();
			}
			lkw(t, _Newcapacity);
		}
	}

	internal unsafe static void lkr(std.ahv* t)
	{
		lkv(t);
	}

	/// <summary>
	/// Uses the same sizing rule as lex for arrays of record pointers.
	/// </summary>
	internal unsafe static EntryFilePrinterData** lks(std.ahx* t, uint _Count)
	{
		uint num = _Count * 4;
		if (_Count > 1073741823u)
		{
			num = uint.MaxValue;
		}
		void* a;
		if (num >= 4096)
		{
			a = gnf(num);
		}
		else if (num != 0)
		{
			a = @new(num);
		}
		else
		{
			a = null;
		}
		return (EntryFilePrinterData**)a;
	}

	internal unsafe static void lkt(std.ahx* t, EntryFilePrinterData** _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 4);
	}

	/// <summary>
	/// Unless both arguments are the same list, lhx first clears t's records. t then takes _Right's
	/// three words, and _Right is zeroed into a valid empty list.
	/// </summary>
	internal unsafe static std.ahq* lku(std.ahq* t, std.ahq* _Right)
	{
		if ((void*)t != (void*)_Right)
		{
			lhx(t);
			*(int*)t = *(int*)_Right;
			*(int*)((IntPtr)t + 4) = *(int*)((IntPtr)_Right + 4);
			*(int*)((IntPtr)t + 8) = *(int*)((IntPtr)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((IntPtr)_Right + 4) = 0;
			*(int*)((IntPtr)_Right + 8) = 0;
		}
		return t;
	}

	/// <summary>
	/// Uses the same release as lee for the pointer array; the records the pointers refer to are
	/// not touched.
	/// </summary>
	internal unsafe static void lkv(std.ahv* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, (uint)((*(int*)((IntPtr)t + 8) - (int)num) / 4 * 4));
			*(int*)t = 0;
			*(int*)((IntPtr)t + 4) = 0;
			*(int*)((IntPtr)t + 8) = 0;
		}
	}

	internal unsafe static dp.printer_entry.EntryFilePrinterData** lkx(dp.printer_entry.EntryFilePrinterData** _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void lky(std.ahx* al, EntryFilePrinterData** _Ptr)
	{
	}

	/// <summary>
	/// Picks a pivot from pointer slots _First, _Mid and _Last. Up to 40 slots, llg works on those
	/// three directly. Above 40, llg runs on three evenly spaced triples and then on their middles.
	/// For 100 slots, num2 is (101 &gt;&gt; 3) &lt;&lt; 1 = 24 and num3 is 12. The triples are
	/// 0/12/24, _Mid-12/_Mid/_Mid+12 and _Last-24/_Last-12/_Last, and the final call takes 12, _Mid
	/// and _Last-12.
	/// </summary>
	internal unsafe static void lld(dp.printer_entry.EntryFilePrinterData** _First, dp.printer_entry.EntryFilePrinterData** _Mid, dp.printer_entry.EntryFilePrinterData** _Last, dp.printer_entry.ai.__l2.ahu _Pred)
	{
		int num = (int)(((byte*)_Last - (byte*)_First) >> 2);
		if (num > 40)
		{
			int num2 = (num + 1) >> 3 << 1;
			int num3 = num2 >> 1;
			dp.printer_entry.EntryFilePrinterData** ptr = (dp.printer_entry.EntryFilePrinterData**)((IntPtr)_First + num3 * 4);
			llg(_First, ptr, (dp.printer_entry.EntryFilePrinterData**)((IntPtr)_First + num2 * 4), _Pred);
			llg((dp.printer_entry.EntryFilePrinterData**)((IntPtr)_Mid - num3 * 4), _Mid, (dp.printer_entry.EntryFilePrinterData**)((IntPtr)_Mid + num3 * 4), _Pred);
			dp.printer_entry.EntryFilePrinterData** ptr2 = (dp.printer_entry.EntryFilePrinterData**)((IntPtr)_Last - num3 * 4);
			llg((dp.printer_entry.EntryFilePrinterData**)((IntPtr)_Last - num2 * 4), ptr2, _Last, _Pred);
			llg(ptr, _Mid, ptr2, _Pred);
		}
		else
		{
			llg(_First, _Mid, _Last, _Pred);
		}
	}

	/// <summary>
	/// Writes the id into the first word, then copies printerInfo into offset 4 through hsy.
	/// </summary>
	internal unsafe static EntryFilePrinterData* lmm(EntryFilePrinterData* t, uint uniqueId, PrinterInfo* printerInfo)
	{
		*(int*)t = (int)uniqueId;
		hsy((PrinterInfo*)((IntPtr)t + 4), printerInfo);
		return t;
	}

	internal unsafe static void lng(EntryFileManager* t)
	{
		lhx((std.ahq*)t);
	}

	/// <summary>
	/// Counts the 160-byte records between the start and the used end: a 480-byte span gives 3.
	/// </summary>
	internal unsafe static uint lnj(EntryPrinterManager* t)
	{
		return (uint)((*(int*)((IntPtr)t + 4) - *(int*)t) / 160);
	}

	/// <summary>
	/// Appends by passing the current record count to lnq as the insertion index.
	/// </summary>
	internal unsafe static void lnp(EntryPrinterManager* t, std.aif* additionalPrinterInfo)
	{
		lnq(t, (uint)((*(int*)((IntPtr)t + 4) - *(int*)t) / 160), additionalPrinterInfo);
	}

	/// <summary>
	/// Does nothing when the holder's first word is null. Otherwise it passes lkd the index, the
	/// PrinterInfo pointer stored at offset 24 of the AdditionalPrinterInfo, and the addresses of
	/// its fields at 32, 56, 68, 92 and 116.
	/// </summary>
	internal unsafe static void lnq(EntryPrinterManager* t, uint index, std.aif* additionalPrinterInfo)
	{
		int value = *(int*)additionalPrinterInfo;
		if (value != 0)
		{
			AdditionalPrinterInfo* ptr = (AdditionalPrinterInfo*)value;
			lkd((EntryFileManager*)t, index, (PrinterInfo*)(*(int*)lgm(ptr)), lgn(ptr), lgo(ptr), lgp(ptr), lgq(ptr), lgr(ptr));
		}
	}

	internal unsafe static void lnt(PrinterAddProgress* t)
	{
		kqa((std.aff*)t);
	}

	internal unsafe static void lnu(MediaInfo* t)
	{
		ity((std.ru*)t);
	}

	internal unsafe static void lnv(EntryPrinterManager* t, uint index)
	{
		lkf((EntryFileManager*)t, index);
	}

	internal unsafe static void lod(std.aih* t)
	{
		lof((std.aii*)t);
	}

	internal unsafe static void loh(std.aij* t)
	{
		lop(t);
	}

	internal unsafe static void lok(std.aie* t)
	{
		uint num = (uint)(*(int*)((IntPtr)t + 4));
		if (num != 0)
		{
			lgh(num);
		}
	}

	/// <summary>
	/// Acts only when the capacity end differs from the used end. If elements are present, iua
	/// receives the current count of 48-byte elements, so 96 bytes give 2; if none are present, ity
	/// is called instead.
	/// </summary>
	internal unsafe static void lol(std.ru* t)
	{
		uint num = (uint)(*(int*)((IntPtr)t + 4));
		if (*(int*)((IntPtr)t + 8) != (int)num)
		{
			uint num2 = (uint)(*(int*)t);
			if (num2 != num)
			{
				iua(t, (uint)((int)(num - num2) / 48));
			}
			else
			{
				ity(t);
			}
		}
	}

	internal unsafe static void lom(std.aif* t)
	{
		uint num = (uint)(*(int*)((IntPtr)t + 4));
		if (num != 0)
		{
			lgh(num);
		}
	}

	internal unsafe static void lon(std.aid* t)
	{
		uint num = (uint)(*(int*)((IntPtr)t + 4));
		if (num != 0)
		{
			lgh(num);
		}
	}

	/// <summary>
	/// Hands the node in the first word to gnc with a fixed 56 bytes, the node size lqe and lqf
	/// use.
	/// </summary>
	internal unsafe static void loo(std.ail* t)
	{
		gnc(*(int*)t, 56u);
	}

	internal unsafe static void lop(std.aij* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, (uint)((*(int*)((IntPtr)t + 8) - (int)num) / 4 * 4));
			*(int*)t = 0;
			*(int*)((IntPtr)t + 4) = 0;
			*(int*)((IntPtr)t + 8) = 0;
		}
	}

	internal unsafe static std.aiq* lot(std.aip* t)
	{
		return (std.aiq*)t;
	}

	internal unsafe static void lou(std.aiq* t, std.aib* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 4);
	}

	/// <summary>
	/// Copies only the first word of t into result.
	/// </summary>
	internal unsafe static std.ahz* low(std.aik* t, std.ahz* result)
	{
		*(int*)result = *(int*)t;
		return result;
	}

	/// <summary>
	/// Grow-only rule like lem, using lpd for counts over 1073741823 and lpg for the growth.
	/// </summary>
	internal unsafe static void lpa(std.aij* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)((IntPtr)t + 8) - *(int*)t) / 4))
		{
			if (_Newcapacity > 1073741823)
			{
				lpd();
			}
			lpg(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Same as ler, with lpj for allocation and lpd for oversized counts.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool lpe(std.aij* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		if (_Newcapacity > 1073741823)
		{
			lpd();
		}
		std.aib* ptr = lpj((std.aiq*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((IntPtr)t + 4) = (int)ptr;
		*(int*)((IntPtr)t + 8) = (int)((IntPtr)ptr + (int)_Newcapacity * 4);
		return true;
	}

	internal unsafe static uint lpf(std.aij* t)
	{
		return 1073741823u;
	}

	internal unsafe static std.aia* lph(std.aia* t, std.air* _Pnode, std.ais* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	/// <summary>
	/// Supplies default tag and unused-parameter values so lpy gets its full argument list.
	/// </summary>
	internal unsafe static void lpi(std.aij* t, std.aib* _First, std.aib* _Last, std.aib* _Dest)
	{
		std._Unused_parameter _Unused_parameter = default(std._Unused_parameter);
		std._General_ptr_iterator_tag _General_ptr_iterator_tag = default(std._General_ptr_iterator_tag);
		lpy(_First, _Last, _Dest, (std.aiq*)t, _General_ptr_iterator_tag, _Unused_parameter);
	}

	internal unsafe static std.aib* lpj(std.aiq* t, uint _Count)
	{
		uint num = _Count * 4;
		if (_Count > 1073741823u)
		{
			num = uint.MaxValue;
		}
		void* a;
		if (num >= 4096)
		{
			a = gnf(num);
		}
		else if (num != 0)
		{
			a = @new(num);
		}
		else
		{
			a = null;
		}
		return (std.aib*)a;
	}

	internal unsafe static void lpp(std.aib* _First, std.aib* _Last, std.aiq* _Al)
	{
	}

	internal unsafe static void lpr(std.aiv* t)
	{
		lgs((AdditionalPrinterInfo*)((IntPtr)t + 12));
	}

	internal unsafe static void lpt(std.aiw* t)
	{
		// The CreateHelper at offset 12 has the record-list layout, so lhx clears it.
		dp.printer_entry.aj.__l2.CreateHelper* t2 = (dp.printer_entry.aj.__l2.CreateHelper*)((IntPtr)t + 12);
		lhx((std.ahq*)t2);
	}

	internal unsafe static std.aim* lpw(std.aim* t, std.aio* _Al)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)t = (int)lqd(t, 0, 0);
		return t;
	}

	/// <summary>
	/// Uses the same sizing rule as lex for 56-byte nodes; 76695844 is the largest count whose
	/// size, 4294967264 bytes, fits in 32 bits.
	/// </summary>
	internal unsafe static std.air* lqe(std.ait* t, uint _Count)
	{
		uint num = _Count * 56;
		if (_Count > 76695844u)
		{
			num = uint.MaxValue;
		}
		void* a;
		if (num >= 4096)
		{
			a = gnf(num);
		}
		else if (num != 0)
		{
			a = @new(num);
		}
		else
		{
			a = null;
		}
		return (std.air*)a;
	}

	internal unsafe static void lqf(std.ait* t, std.air* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 56);
	}

	/// <summary>
	/// Applies the same growth rule as lfl, ending with lox and then lqm.
	/// </summary>
	internal unsafe static void lqi(std.aii* t)
	{
		uint value = *(uint*)((IntPtr)t + 28);
		if (*(float*)t < (float)(uint)(*(int*)((IntPtr)t + 8)) / (float)value)
		{
			uint num = value;
			if (num < 512)
			{
				num *= 8;
			}
			else if (num < 536870911)
			{
				num *= 2;
			}
			lox(t, num);
			lqm(t);
		}
	}

	internal unsafe static std.aic* lqo(std.aii* t, std.aic* _Result, std.aic _Plist)
	{
		std.ahz al = _Plist;
		lqp(t, _Result, al);
		return _Result;
	}

	/// <summary>
	/// Returns Unset whatever the argument; lqs likewise always returns NoInformation, and lqt
	/// returns its argument unchanged.
	/// </summary>
	internal static PrintQuality lqr(PrintQuality printQuality)
	{
		return PrintQuality.Unset;
	}

	internal static PrintQuality lqs(PrintQuality printQuality)
	{
		return PrintQuality.NoInformation;
	}

	internal static PrintQuality lqt(PrintQuality printQuality)
	{
		return printQuality;
	}

	/// <summary>
	/// Prefix increment: adds one to the stored int, writes it back and returns the new value, so 3
	/// becomes 4 both in memory and in the result. At the top of the uint range the addition wraps
	/// to 0 instead of throwing.
	/// </summary>
	internal unsafe static PrintQuality lqu(PrintQuality* printQuality)
	{
		uint num = unchecked((uint)(*(int*)printQuality)) + 1;
		*(int*)printQuality = (int)num;
		return (PrintQuality)num;
	}

	internal unsafe static void lrc(std.ajc* t)
	{
		lrd((std.ajd*)t);
	}
}
