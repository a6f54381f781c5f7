/*
 * Allocates, frees, copies and resets native buffers of printer setting values, loads and frees a
 * library through a caller-owned handle slot, fills communication retry options and maps protocol
 * result codes onto Result values. Every element allocator follows one pattern: a count above its
 * element limit becomes a request for uint.MaxValue bytes, sizes of 4096 bytes or more go to gnf,
 * smaller non-zero sizes go to @new, and zero yields null. Each matching release passes gnc the
 * byte size recomputed from the count. Three-word structures hold a start, a current position and
 * an end; iif or ijq fill them, ijm sizes their growth and ihs clears them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dp;
using dp.discovery;
using dp.geometry;
using std;

internal partial class Module1
{
	/// <summary>
	/// Releases a Calibration buffer at four bytes per element (_Count &lt;&lt; 2), the same size
	/// the four-byte allocators compute for that count.
	/// </summary>
	internal static unsafe void icr(oc* t, Calibration* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	/// <summary>
	/// 1073741823 is uint.MaxValue / 4 rounded down, the largest count whose four-byte size still
	/// fits in a uint; the four-byte allocators test the same bound.
	/// </summary>
	internal static unsafe uint ict(mu* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Allocates room for _Count four-byte DryingtimeBetweenScans values, or returns null when
	/// _Count is zero; icv is the matching release.
	/// </summary>
	internal static unsafe DryingtimeBetweenScans* icu(oe* t, uint _Count)
	{
		uint num;
		void* result;
		// Above this bound the shift would wrap, e.g. 1073741824 << 2 is 0, so the request becomes
		// uint.MaxValue bytes instead of a small wrong size.
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			// The gnf path starts at exactly 4096 bytes: 1024 elements give 4096 and take it,
			// while 1000 elements give 4000 and go to @new.
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				// A zero count allocates nothing and returns null.
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (DryingtimeBetweenScans*)result;
	}

	internal static unsafe void icv(oe* t, DryingtimeBetweenScans* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	internal static unsafe uint icx(mv* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Same four-byte allocation as icu, for DryingtimeBetweenPages; icz releases it.
	/// </summary>
	internal static unsafe DryingtimeBetweenPages* icy(og* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (DryingtimeBetweenPages*)result;
	}

	internal static unsafe void icz(og* t, DryingtimeBetweenPages* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	internal static unsafe uint idb(mw* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// RollFit buffers use the same four-byte pattern; idd releases them.
	/// </summary>
	internal static unsafe RollFit* idc(oi* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (RollFit*)result;
	}

	internal static unsafe void idd(oi* t, RollFit* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	/// <summary>
	/// Allocates 16-byte ol elements; 268435455 is uint.MaxValue / 16 rounded down, the largest
	/// count whose size does not wrap.
	/// </summary>
	internal static unsafe ol* idf(ok* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 268435455U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			// For example, 255 elements are 4080 bytes and go to @new, while 256 are 4096 bytes
			// and go to gnf.
			num = _Count * 16U;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (ol*)result;
	}

	/// <summary>
	/// Release counterpart of idf, at 16 bytes per element.
	/// </summary>
	internal static unsafe void idg(ok* t, ol* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 16U);
	}

	internal static unsafe uint idi(my* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Four-byte pattern for PaperSizeDetection; idk releases it.
	/// </summary>
	internal static unsafe PaperSizeDetection* idj(op* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (PaperSizeDetection*)result;
	}

	internal static unsafe void idk(op* t, PaperSizeDetection* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	internal static unsafe uint idm(mz* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Four-byte pattern for JobExecutionTiming; ido releases it.
	/// </summary>
	internal static unsafe JobExecutionTiming* idn(os* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (JobExecutionTiming*)result;
	}

	internal static unsafe void ido(os* t, JobExecutionTiming* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	internal static unsafe uint idq(na* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Four-byte pattern for JobExecutionMode; ids releases it.
	/// </summary>
	internal static unsafe JobExecutionMode* idr(ou* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (JobExecutionMode*)result;
	}

	internal static unsafe void ids(ou* t, JobExecutionMode* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	/// <summary>
	/// Allocates 16-byte oo elements under the same bound as idf; idv releases them.
	/// </summary>
	internal static unsafe oo* idu(om* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 268435455U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count * 16U;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (oo*)result;
	}

	internal static unsafe void idv(om* t, oo* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 16U);
	}

	/// <summary>
	/// Four-byte pattern for SupportDataFormat; idz releases it.
	/// </summary>
	internal static unsafe SupportDataFormat* idy(ow* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (SupportDataFormat*)result;
	}

	internal static unsafe void idz(ow* t, SupportDataFormat* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	/// <summary>
	/// Moves the three words of _Right into t. t is first passed to gzw, then takes _Right's words,
	/// and _Right is zeroed so that only t refers to them afterwards.
	/// </summary>
	internal static unsafe gv* iea(gv* t, gv* _Right)
	{
		// Self-assignment is skipped, because here t and _Right are the same memory and zeroing
		// _Right would wipe what was just copied into t.
		bool flag = t != _Right;
		if (flag)
		{
			gzw(t);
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
	/// Runs hac on the structure at offset 4 first, then passes t itself to had with 8.
	/// </summary>
	internal static unsafe void ieb(gu* t)
	{
		hac((gw*)((IntPtr)t + 4));
		had(t, 8U);
	}

	/// <summary>
	/// Allocates 40-byte pc elements; 107374182 is the largest count with count * 40 at most
	/// uint.MaxValue, since 107374183 * 40 would exceed it.
	/// </summary>
	internal static unsafe pc* ied(pb* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 107374182U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			// Here 102 elements are 4080 bytes and use @new, while 103 are 4120 bytes and use gnf.
			num = _Count * 40U;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (pc*)result;
	}

	internal static unsafe void iee(pb* t, pc* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 40U);
	}

	/// <summary>
	/// Allocates 36-byte pa elements; 119304647 * 36 = 4294967292 fits in a uint, and one more
	/// element would not.
	/// </summary>
	internal static unsafe pa* ieg(oy* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 119304647U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count * 36U;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (pa*)result;
	}

	internal static unsafe void ieh(oy* t, pa* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 36U);
	}

	/// <summary>
	/// Allocates 32-byte pf elements, bounded at 134217727 = uint.MaxValue / 32; iek releases them
	/// with the same size.
	/// </summary>
	internal static unsafe pf* iej(pd* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 134217727U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count * 32U;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (pf*)result;
	}

	internal static unsafe void iek(pd* t, pf* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 32U);
	}

	internal static unsafe uint iem(ng* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Four-byte pattern for RollMediaWidth; ieo releases it.
	/// </summary>
	internal static unsafe RollMediaWidth* ien(pg* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (RollMediaWidth*)result;
	}

	internal static unsafe void ieo(pg* t, RollMediaWidth* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	/// <summary>
	/// Limit for 48-byte pk elements, equal to the bound tested in ier: 89478485 * 48 = 4294967280.
	/// </summary>
	internal static unsafe uint ieq(nh* t)
	{
		return 89478485U;
	}

	internal static unsafe pk* ier(pi* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 89478485U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			// 85 elements are 4080 bytes and use @new, while 86 are 4128 bytes and use gnf.
			num = _Count * 48U;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (pk*)result;
	}

	internal static unsafe void ies(pi* t, pk* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 48U);
	}

	/// <summary>
	/// Calls ihj on each 88-byte MarkerInfo from _First up to but not including _Last, and does
	/// nothing for an empty range. _Last must lie a whole number of 88-byte steps past _First, or
	/// the equality test never ends the loop.
	/// </summary>
	internal static unsafe void iev(MarkerInfo* _First, MarkerInfo* _Last, nk* _Al)
	{
		MarkerInfo* ptr = _First;
		bool flag = _First != _Last;
		if (flag)
		{
			// The end test comes after each step, so the empty case has to be excluded first, as
			// it is above.
			while (true)
			{
				ihj(ptr);
				ptr = (MarkerInfo*)((IntPtr)ptr + 88);
				bool flag2 = ptr == _Last;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Walks ol elements in 16-byte steps without acting on any of them; ihb and ihl are likewise
	/// empty for ol, whereas each oo element gets ihs in iey and ihc.
	/// </summary>
	internal static unsafe void iex(ol* _First, ol* _Last, ok* _Al)
	{
		ol* ptr = _First;
		bool flag = _First != _Last;
		if (flag)
		{
			while (true)
			{
				ptr = (ol*)((IntPtr)ptr + 16);
				bool flag2 = ptr == _Last;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Passes each 16-byte oo element to ihs as a pm, so each element's own buffer is released and
	/// its words are zeroed.
	/// </summary>
	internal static unsafe void iey(oo* _First, oo* _Last, om* _Al)
	{
		oo* ptr = _First;
		bool flag = _First != _Last;
		if (flag)
		{
			while (true)
			{
				ihs((pm*)ptr);
				ptr = (oo*)((IntPtr)ptr + 16);
				bool flag2 = ptr == _Last;
				if (flag2)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// After hac runs on t, t and _Right exchange their words at offsets 0 and 4, so _Right ends up
	/// holding what t had after hac.
	/// </summary>
	internal static unsafe gw* ifd(gw* t, gw* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			hac(t);
			ife((gy*)t, (hf*)_Right);
			// The old first word is held in ptr so the swap does not lose it.
			hd* ptr = (hd*)(*(int*)t);
			*(int*)t = *(int*)_Right;
			*(int*)_Right = (int)ptr;
			uint num = (uint)(*(int*)((IntPtr)t + 4));
			*(int*)((IntPtr)t + 4) = *(int*)((IntPtr)_Right + 4);
			*(int*)((IntPtr)_Right + 4) = (int)num;
		}
		return t;
	}

	internal static unsafe void ife(gy* t, hf* _Al)
	{
	}

	/// <summary>
	/// Copies the raw bytes from _First to _Last into _Dest with memmove, which allows the ranges
	/// to overlap, and returns the end of the copy. For example, if _Last is 12 bytes past _First,
	/// 12 bytes are copied and _Dest + 12 is returned.
	/// </summary>
	internal static unsafe PrintHeadWay* ifj(PrintHeadWay* _First, PrintHeadWay* _Last, PrintHeadWay* _Dest, nq* _Al)
	{
		// The byte count comes straight from the pointer difference, so no element size is needed
		// and an empty range copies nothing.
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (PrintHeadWay*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe MediaCenter* ifk(MediaCenter* _First, MediaCenter* _Last, MediaCenter* _Dest, ns* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (MediaCenter*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe PaperSave* ifl(PaperSave* _First, PaperSave* _Last, PaperSave* _Dest, nu* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (PaperSave*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe CutSpeed* ifm(CutSpeed* _First, CutSpeed* _Last, CutSpeed* _Dest, nw* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (CutSpeed*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe CuttingType* ifn(CuttingType* _First, CuttingType* _Last, CuttingType* _Dest, ny* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (CuttingType*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe RollPaperTopMargin* ifo(RollPaperTopMargin* _First, RollPaperTopMargin* _Last, RollPaperTopMargin* _Dest, oa* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (RollPaperTopMargin*)((IntPtr)_Dest + (int)num);
	}

	/// <summary>
	/// Same byte copy as ifj; the elements are moved with no per-element call.
	/// </summary>
	internal static unsafe Calibration* ifp(Calibration* _First, Calibration* _Last, Calibration* _Dest, oc* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (Calibration*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe DryingtimeBetweenScans* ifq(DryingtimeBetweenScans* _First, DryingtimeBetweenScans* _Last, DryingtimeBetweenScans* _Dest, oe* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (DryingtimeBetweenScans*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe DryingtimeBetweenPages* ifr(DryingtimeBetweenPages* _First, DryingtimeBetweenPages* _Last, DryingtimeBetweenPages* _Dest, og* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (DryingtimeBetweenPages*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe RollFit* ifs(RollFit* _First, RollFit* _Last, RollFit* _Dest, oi* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (RollFit*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe PaperSizeDetection* ifu(PaperSizeDetection* _First, PaperSizeDetection* _Last, PaperSizeDetection* _Dest, op* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (PaperSizeDetection*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe JobExecutionTiming* ifv(JobExecutionTiming* _First, JobExecutionTiming* _Last, JobExecutionTiming* _Dest, os* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (JobExecutionTiming*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe JobExecutionMode* ifw(JobExecutionMode* _First, JobExecutionMode* _Last, JobExecutionMode* _Dest, ou* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (JobExecutionMode*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe RollMediaWidth* igb(RollMediaWidth* _First, RollMediaWidth* _Last, RollMediaWidth* _Dest, pg* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (RollMediaWidth*)((IntPtr)_Dest + (int)num);
	}

	/// <summary>
	/// Returns the pointer unchanged; igf through igv do the same for their own element types.
	/// </summary>
	internal static unsafe InputBinStatusInfo* igd(InputBinStatusInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe WasteInkInfo* igf(WasteInkInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe MarkerInfo* igh(MarkerInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe StatusDetailInfo* igj(StatusDetailInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe ol* igl(ol* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe oo* ign(oo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe pc* igp(pc* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe pa* igr(pa* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe pf* igt(pf* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe pk* igv(pk* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Single-element form of iev: ihj on one MarkerInfo.
	/// </summary>
	internal static unsafe void igz(nk* _Al, MarkerInfo* _Ptr)
	{
		ihj(_Ptr);
	}

	internal static unsafe void ihb(ok* _Al, ol* _Ptr)
	{
	}

	/// <summary>
	/// Single-element form of iey for one oo.
	/// </summary>
	internal static unsafe void ihc(om* _Al, oo* _Ptr)
	{
		ihs((pm*)_Ptr);
	}

	internal static unsafe void ihl(ol* t)
	{
	}

	internal static unsafe void ihm(oo* t)
	{
		ihs((pm*)t);
	}

	internal static unsafe void ihq(pl* t)
	{
	}

	internal static unsafe void ihr(pm* t)
	{
		ihs(t);
	}

	/// <summary>
	/// Releases the buffer at the first word, sized from the first word to the third, then zeroes
	/// all three words so that a second call finds zero and does nothing.
	/// </summary>
	internal static unsafe void ihs(pm* t)
	{
		uint num = (uint)(*(int*)t);
		bool flag = num != 0U;
		if (flag)
		{
			// The distance is shifted right and back left by 2, rounding it down to whole
			// four-byte elements. For example, words 0x1000 and 0x1012 release 16 bytes.
			gnc((void*)num, (uint)((int)((uint)(*(int*)((IntPtr)t + 8)) - num) >> 2 << 2));
			*(int*)t = 0;
			*(int*)((IntPtr)t + 4) = 0;
			*(int*)((IntPtr)t + 8) = 0;
		}
	}

	/// <summary>
	/// Reinterprets a pn pointer as a po without changing its address.
	/// </summary>
	internal static unsafe po* iht(pn* t)
	{
		return (po*)t;
	}

	internal static unsafe void ihu(po* t, PrintColorModeIntent* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	/// <summary>
	/// Copies the four 32-bit words (16 bytes) of margin into t and returns t.
	/// </summary>
	[SpecialName]
	internal static unsafe pp* iid(pp* t, pp* margin)
	{
		*(int*)t = *(int*)margin;
		*(int*)((IntPtr)t + 4) = *(int*)((IntPtr)margin + 4);
		*(int*)((IntPtr)t + 8) = *(int*)((IntPtr)margin + 8);
		*(int*)((IntPtr)t + 12) = *(int*)((IntPtr)margin + 12);
		return t;
	}

	/// <summary>
	/// Starts t with all three words zero. For a non-zero capacity, it allocates through iii, sets
	/// the first two words to the buffer start and sets the third to start + capacity * 4, so
	/// capacity 10 ends 40 bytes on. It returns false only for zero capacity.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iif(pm* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
		bool flag = _Newcapacity == 0U;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			// Counts above the four-byte limit call iig before any allocation is tried.
			bool flag2 = _Newcapacity > 1073741823U;
			if (flag2)
			{
				iig();
			}
			PrintColorModeIntent* ptr = iii((po*)t, _Newcapacity);
			*(int*)t = (int)((pn*)ptr);
			*(int*)((IntPtr)t + 4) = (int)((pn*)ptr);
			*(int*)((IntPtr)t + 8) = (int)((IntPtr)ptr + (int)_Newcapacity * 4);
			result = true;
		}
		return result;
	}

	internal static unsafe uint iih(pm* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Four-byte allocation for PrintColorModeIntent, used by iif.
	/// </summary>
	internal static unsafe PrintColorModeIntent* iii(po* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count << 2;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (PrintColorModeIntent*)result;
	}

	internal static unsafe PrintColorModeIntent* iij(PrintColorModeIntent* _First, PrintColorModeIntent* _Last, PrintColorModeIntent* _Dest, po* _Al)
	{
		uint num = (uint)((int)((IntPtr)_Last) - (int)((IntPtr)_First));
		memmove((void*)_Dest, (void*)_First, num);
		return (PrintColorModeIntent*)((IntPtr)_Dest + (int)num);
	}

	internal static unsafe void iik(RetrySetting* t)
	{
	}

	/// <summary>
	/// Loads fileName into the hLibrary slot only when that slot is zero. A slot that is already
	/// filled returns 0 without loading again, and a null fileName returns 6 before the slot is
	/// touched.
	/// </summary>
	internal static unsafe Result iim(ComLibWrapperBase* t, char* fileName, HINSTANCE__** hLibrary)
	{
		bool flag = fileName == null;
		Result result;
		if (flag)
		{
			result = (Result)6;
		}
		else
		{
			bool flag2 = *(int*)hLibrary == 0;
			if (flag2)
			{
				HINSTANCE__* ptr = LoadLibraryW(fileName);
				*(int*)hLibrary = (int)ptr;
				bool flag3 = ptr == null;
				if (flag3)
				{
					return (Result)100001;
				}
			}
			result = (Result)0;
		}
		return result;
	}

	/// <summary>
	/// Frees the handle in the slot and zeroes it; a zero slot is left alone, so a second call does
	/// nothing.
	/// </summary>
	internal static unsafe void iin(ComLibWrapperBase* t, HINSTANCE__** hLibrary)
	{
		uint num = (uint)(*(int*)hLibrary);
		bool flag = num > 0U;
		if (flag)
		{
			FreeLibrary((HINSTANCE__*)num);
			*(int*)hLibrary = 0;
		}
	}

	/// <summary>
	/// If the word at offset 552 is non-zero, it is passed to rua and cleared; the word at offset
	/// 548 is zeroed in either case.
	/// </summary>
	internal static unsafe void iip(ComLibWrapperBase* t, _tagPipsConfig* pipsCommConf)
	{
		uint num = (uint)(*(int*)((IntPtr)pipsCommConf + 552));
		bool flag = num > 0U;
		if (flag)
		{
			rua((void*)num);
			*(int*)((IntPtr)pipsCommConf + 552) = 0;
		}
		*(int*)((IntPtr)pipsCommConf + 548) = 0;
	}

	/// <summary>
	/// Maps a protocol code onto Result. 24, 36 to 3000 and anything above 3010 become 1. 25 to 27
	/// drop by one, so 26 becomes 25. 0 to 23, 28 to 35 and 3001 to 3010 pass through unchanged.
	/// </summary>
	internal static Result iiq(uint pipsResult)
	{
		Result result;
		bool unknown = pipsResult == 24U || (pipsResult > 35U && (pipsResult < 3001U || pipsResult > 3010U));
		if (unknown)
		{
			result = (Result)1;
		}
		else if (pipsResult >= 25U && pipsResult <= 27U)
		{
			// The shift leaves no gap: input 25 yields 24, which an input of 24 can never produce.
			result = (Result)(pipsResult - 1U);
		}
		else
		{
			result = (Result)pipsResult;
		}
		return result;
	}

	internal static unsafe void iir(pr* t)
	{
		iis(t);
	}

	/// <summary>
	/// Releases OptionalRetrySetting storage at 16 bytes per element, matching ijp.
	/// </summary>
	internal static unsafe void iit(ps* t, OptionalRetrySetting* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 16U);
	}

	internal static unsafe OptionalRetrySetting* iiv(OptionalRetrySetting* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Reads the 32-bit word at offset 4 of the option as a pointer; ijb writes that same word.
	/// </summary>
	internal static unsafe void* ija(CommunicationOption* t)
	{
		return (void*)(*(int*)((IntPtr)t + 4));
	}

	internal static unsafe void ijb(CommunicationOption* t, void* value)
	{
		*(int*)((IntPtr)t + 4) = (int)value;
	}

	/// <summary>
	/// Copies the words at offsets 4 and 8 of connectRetry into the option at offsets 12 and 16;
	/// the retry's first word is not copied.
	/// </summary>
	internal static unsafe void ijc(CommunicationOption* t, RetrySetting* connectRetry)
	{
		*(int*)((IntPtr)t + 8 + 4) = *(int*)((IntPtr)connectRetry + 4);
		*(int*)((IntPtr)t + 8 + 8) = *(int*)((IntPtr)connectRetry + 8);
	}

	/// <summary>
	/// Same copy as ijc, taking usbRetry into offsets 24 and 28.
	/// </summary>
	internal static unsafe void ije(CommunicationOption* t, RetrySetting* usbRetry)
	{
		*(int*)((IntPtr)t + 20 + 4) = *(int*)((IntPtr)usbRetry + 4);
		*(int*)((IntPtr)t + 20 + 8) = *(int*)((IntPtr)usbRetry + 8);
	}

	/// <summary>
	/// The optional retry list sits at offset 32 of the option and is handled as a pr; ijh passes
	/// it to iji together with optionalRetry, and ijj passes it to ijn.
	/// </summary>
	internal static unsafe void ijh(CommunicationOption* t, OptionalRetrySetting* optionalRetry)
	{
		iji((pr*)((IntPtr)t + 32), optionalRetry);
	}

	internal static unsafe void ijj(CommunicationOption* t)
	{
		ijn((pr*)((IntPtr)t + 32));
	}

	/// <summary>
	/// Chooses a new capacity: the current capacity (third word minus first, divided by 16) grown
	/// by half, or _Newsize if that is larger. For example, capacity 10 with request 12 gives 15,
	/// and with request 20 gives 20.
	/// </summary>
	internal static unsafe uint ijm(pr* t, uint _Newsize)
	{
		uint num = (uint)(*(int*)((IntPtr)t + 8) - *(int*)t >> 4);
		uint num2 = num >> 1;
		// Written as num > limit - num2 so the test cannot wrap the way num + num2 could; when
		// half-growth would pass 268435455, _Newsize is returned as is.
		bool flag = num > 268435455U - num2;
		uint result;
		if (flag)
		{
			result = _Newsize;
		}
		else
		{
			uint num3 = num2 + num;
			result = ((num3 < _Newsize) ? _Newsize : num3);
		}
		return result;
	}

	/// <summary>
	/// 16-byte allocation for OptionalRetrySetting, used by ijq.
	/// </summary>
	internal static unsafe OptionalRetrySetting* ijp(ps* t, uint _Count)
	{
		uint num;
		void* result;
		if (_Count > 268435455U)
		{
			num = uint.MaxValue;
			result = gnf(num);
		}
		else
		{
			num = _Count * 16U;
			if (num >= 4096U)
			{
				result = gnf(num);
			}
			else
			{
				result = (num != 0U) ? @new(num) : null;
			}
		}
		return (OptionalRetrySetting*)result;
	}

	/// <summary>
	/// Same start-empty-then-allocate steps as iif, for 16-byte OptionalRetrySetting elements.
	/// Capacity 4 sets the third word to start + 64, and zero capacity returns false with all words
	/// zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ijq(pr* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
		bool flag = _Newcapacity == 0U;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			// Counts above 268435455 call ijk before ijp is reached.
			bool flag2 = _Newcapacity > 268435455U;
			if (flag2)
			{
				ijk();
			}
			OptionalRetrySetting* ptr = ijp((ps*)t, _Newcapacity);
			*(int*)t = (int)((IntPtr)ptr);
			*(int*)((IntPtr)t + 4) = (int)((IntPtr)ptr);
			*(int*)((IntPtr)t + 8) = (int)((IntPtr)ptr + (int)_Newcapacity * 16);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Reads the 32-bit value at offset 72 as a RollMediaWidth; ikd reads the value at offset 76.
	/// </summary>
	internal static unsafe RollMediaWidth ikc(CurrentPaperInfo* t)
	{
		return (RollMediaWidth)(*(int*)((IntPtr)t + 72));
	}

	internal static unsafe uint ikd(CurrentPaperInfo* t)
	{
		return (uint)(*(int*)((IntPtr)t + 76));
	}

	/// <summary>
	/// This overload stores 0 in the first word, and the other stores width_100mm there; both
	/// return t.
	/// </summary>
	internal static unsafe CustomRollPaperInfo* ikq(CustomRollPaperInfo* t)
	{
		*(int*)t = 0;
		return t;
	}

	internal static unsafe CustomRollPaperInfo* ikq(CustomRollPaperInfo* t, uint width_100mm)
	{
		*(int*)t = (int)width_100mm;
		return t;
	}
}
