/*
 * Forwards single print settings from the editor to a native settings handle, and supplies the
 * buffer, list-node and record helpers that the native containers use. Every setter reads a 32-bit
 * handle from offset 4 of the PrinterManager block. When that handle is zero the setter returns
 * false; otherwise it calls a matching native function and usually returns that function's result.
 * Fit-roll mode, force-on, finest quality and rotation also keep state at fixed offsets inside the
 * PrinterManager block, which must stay in step with the native side. The buffer helpers share one
 * layout of three pointers (first, last, end of capacity) stored as 32-bit ints, so they assume a
 * 32-bit process: Allocate* sets all three, Reserve* grows the buffer and Tidy* frees it and
 * zeroes them.
 */
using System.Runtime.InteropServices;
using dp;
using dp.discovery;
using dp.geometry;
using dp.print;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetJobExecutionMode(PrinterManager* self, JobExecutionMode setting)
	{
		// The handle at offset 4 is read again on every call rather than cached, so a handle
		// swapped in later is picked up at once.
		int handle = *(int*)((byte*)self + 4);
		// A zero handle means there is nothing to send to, so the call reports failure without
		// touching native code; every setter below follows this same guard.
		if (handle == 0) return false;
		return rfc(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetJobExecutionTiming(PrinterManager* self, JobExecutionTiming setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfd(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetCuttingType(PrinterManager* self, CuttingType setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfe(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetPaperSave(PrinterManager* self, PaperSave setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rff(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetRollMediaWidth(PrinterManager* self, RollMediaWidth setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfg(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetCalibration(PrinterManager* self, Calibration setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfh(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetCutSpeed(PrinterManager* self, CutSpeed setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfi(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetDryingTimeBetweenPages(PrinterManager* self, DryingtimeBetweenPages setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfj(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetDryingTimeBetweenScans(PrinterManager* self, DryingtimeBetweenScans setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfk(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetRollPaperTopMargin(PrinterManager* self, RollPaperTopMargin setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfl(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetClearCoat(PrinterManager* self, ClearCoat setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfn(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetPrintColorMode(PrinterManager* self, PrintColorMode setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfo(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetMediaCenter(PrinterManager* self, MediaCenter setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfp(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetNumericSettingA(PrinterManager* self, ushort setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfq(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetNumericSettingB(PrinterManager* self, ushort setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfr(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetBorderlessPrint(PrinterManager* self, BorderlessPrint setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfs(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetTextSettingA(PrinterManager* self, std.bq* setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rft(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetTextSettingB(PrinterManager* self, std.bq* setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfu(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetPrintColorModeIntent(PrinterManager* self, PrintColorModeIntent setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfv(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetGrayscaleThroughMode(PrinterManager* self, GrayscaleThroughMode setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfw(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetFlagSetting(PrinterManager* self, [MarshalAs(UnmanagedType.U1)] bool setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rfx(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetFitRollMode(PrinterManager* self, FitRollMode fitRollMode)
	{
		// Offset 24 holds the last fit-roll mode this method accepted, and a repeat of that value
		// returns false with no native call.
		if (*(int*)((byte*)self + 24) == (int)fitRollMode) return false;
		*(int*)((byte*)self + 24) = (int)fitRollMode;
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		// The result of rfy is ignored, and the method returns true whenever the value changed and
		// a handle exists.
		rfy(handle, fitRollMode);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ApplyStoredGeometry(PrinterManager* self)
	{
		// Passes the pq record stored at offset 28 of the PrinterManager block to oyq and returns
		// oyq's result, so this method reads no handle itself.
		return oyq(self, (pq*)((byte*)self + 28));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetForceOn(PrinterManager* self, [MarshalAs(UnmanagedType.U1)] bool isForceON)
	{
		// Offset 20 holds the cached force-on flag as one byte (1 or 0), and an unchanged value
		// returns false with no native call.
		if (*((byte*)self + 20) == (isForceON ? 1 : 0)) return false;
		*(bool*)((byte*)self + 20) = isForceON;
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		rga(handle, isForceON);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetCollatePrint(PrinterManager* self, [MarshalAs(UnmanagedType.U1)] bool isCollatePrint)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rgi(handle, isCollatePrint);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetJobCreatePerPage(PrinterManager* self, [MarshalAs(UnmanagedType.U1)] bool isJobCreatePerPage)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rgj(handle, isJobCreatePerPage);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetPrintQuality(PrinterManager* self, PrintQuality setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rgb(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetTextSettingC(PrinterManager* self, std.bq* setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rgc(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetTextSettingD(PrinterManager* self, std.bq* setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rgd(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetTextSettingE(PrinterManager* self, std.bq* setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rge(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetGeometrySetting(PrinterManager* self, pq* setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		// The pq record is passed by pointer, unlike the stored one at offset 28, so the caller
		// owns its lifetime.
		return rgg(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetUseFinestQuality(PrinterManager* self, [MarshalAs(UnmanagedType.U1)] bool useFinestQuality)
	{
		*(bool*)((byte*)self + 44) = useFinestQuality;
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		// The result of rgl is ignored, so true only means a handle existed.
		rgl(handle, useFinestQuality);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetPrintHeadWay(PrinterManager* self, PrintHeadWay setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rgk(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetBitDepthPrinting(PrinterManager* self, BitDepthPrinting setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		return rgm(handle, setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetRotation(PrinterManager* self, [MarshalAs(UnmanagedType.U1)] bool setting)
	{
		int handle = *(int*)((byte*)self + 4);
		if (handle == 0) return false;
		// Nothing changes when rhb already reports the requested orientation; the stored width and
		// height at offset 36 are left untouched.
		if (rhb(handle) == setting) return false;
		pq* size = (pq*)((byte*)self + 36);
		// The first two ints at offset 36 are read as unsigned width and height.
		uint width = (uint)*(int*)size;
		uint height = (uint)*(int*)((byte*)size + 4);
		// Setting true swaps when width is less than height, and false swaps when width is greater
		// than height, so the longer side ends up first or second as requested; equal sides never
		// swap.
		bool swap = setting ? width < height : width > height;
		if (swap)
		{
			*(int*)size = (int)height;
			*(int*)((byte*)size + 4) = (int)width;
			// The ratio uses the values from before the swap: width 100 and height 200 with
			// setting true become 200 by 100, and rfz receives 2.0. A zero width sends 0.0 instead
			// of an infinite ratio.
			double ratio = width == 0u ? 0.0 : (double)height / (double)width;
			rfz(*(int*)((byte*)self + 4), ratio);
		}
		// rgw is called whether or not a swap happened, and its result is the return value.
		return rgw(*(int*)((byte*)self + 4), setting);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocateMarginLevelBuffer(std.bio* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		// The three pointers are zeroed first, so a zero capacity leaves an empty buffer and
		// returns false.
		if (_Newcapacity == 0u) return false;
		// 1073741823 times 4 bytes is the largest multiple of 4 that fits in a uint, so larger
		// counts go to ogt instead of wrapping the byte size.
		if (_Newcapacity > 1073741823u) ogt();
		MarginBorderlessLevel* buffer = ogz((std.bjc*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)buffer;
		*(int*)((byte*)self + 8) = (int)buffer + (int)(_Newcapacity * 4u);
		return true;
	}

	internal unsafe static void DestroyPrintSettingManagerHolder(std.bml* self)
	{
		// The PrintSettingManager is held at offset 12 of the holder block and is handed to rcm,
		// which leaves the holder's own memory in place.
		rcm((PrintSettingManager*)((byte*)self + 12));
	}

	internal unsafe static void DestroyPrinterSpecHolder(std.bmm* self)
	{
		paa((PrinterSpec*)((byte*)self + 12));
	}

	internal unsafe static void ReleaseContainerA(std.bmn* self)
	{
		pag((std.bms*)self);
	}

	internal unsafe static void ReleaseContainerB(std.bmo* self)
	{
		pad((std.bmp*)self);
	}

	internal unsafe static void ReleaseVectorA(std.bmq* self)
	{
		TidyVectorA(self);
	}

	internal unsafe static void FreeNode16A(std.bmt* self)
	{
		// Frees the block whose address sits in the first int of the node holder, giving gnc a
		// size of 16 bytes.
		gnc((void*)*(int*)self, 16u);
	}

	internal unsafe static void TidyVectorA(std.bmq* self)
	{
		uint begin = (uint)*(int*)self;
		if (begin != 0u)
		{
			// The byte span from first to end of capacity is rounded down to a multiple of 4 and
			// passed to gnc; for example, first 0x1000 and end 0x1010 free 16 bytes.
			gnc((void*)begin, (uint)((int)((uint)*(int*)((byte*)self + 8) - begin) >> 2 << 2));
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
	}

	internal unsafe static void FreeNode16B(std.bmu* self)
	{
		gnc((void*)*(int*)self, 16u);
	}

	internal unsafe static void FreeNode64(std.bmv* self)
	{
		gnc((void*)*(int*)self, 64u);
	}

	internal unsafe static std.bmy* GetAllocatorA(std.bmw* self)
	{
		return (std.bmy*)self;
	}

	internal unsafe static void DeallocateArrayA(std.bmy* self, std.bmx* _Ptr, uint _Count)
	{
		// The count is in 4-byte elements, so 5 elements free 20 bytes.
		gnc((void*)_Ptr, _Count << 2);
	}

	internal unsafe static std.bng* InitListIteratorA(std.bng* self, std.bna* _Pnode, std.bne* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static MarginBorderlessLevel* CopyMarginLevels(MarginBorderlessLevel* _First, MarginBorderlessLevel* _Last, MarginBorderlessLevel* _Dest, std.bjc* _Al)
	{
		// The byte count comes straight from the pointer difference, so an empty range (equal
		// pointers) copies nothing and returns _Dest.
		uint byteCount = (uint)((byte*)_Last - (byte*)_First);
		// memmove is used instead of memcpy so that source and destination may overlap.
		memmove((void*)_Dest, (void*)_First, byteCount);
		return (MarginBorderlessLevel*)((byte*)_Dest + byteCount);
	}

	internal unsafe static void DestroyRangeA(std.bmx* _First, std.bmx* _Last, std.bmy* _Al)
	{
	}

	internal unsafe static void FreeListNode16(std.bnd* _Al, std.bmz* _Ptr)
	{
		gnc((void*)_Ptr, 16u);
	}

	internal unsafe static void FreeListNode64(std.bnf* _Al, std.bna* _Ptr)
	{
		gnc((void*)_Ptr, 64u);
	}

	internal unsafe static PopHeaderInfo* GetPopHeaderInfo(PrinterSpec* self)
	{
		// These accessors return interior pointers at fixed offsets into the PrinterSpec, not
		// copies, so writes through them change the spec and they must not outlive it.
		return (PopHeaderInfo*)((byte*)self + 184);
	}

	internal unsafe static PrintCapabilityInfo* GetPrintCapabilityInfo(PrinterSpec* self)
	{
		return (PrintCapabilityInfo*)((byte*)self + 196);
	}

	internal unsafe static PrintStatusInfo* GetPrintStatusInfo(PrinterSpec* self)
	{
		return (PrintStatusInfo*)((byte*)self + 760);
	}

	internal unsafe static HMNInfo* InitHMNInfo(HMNInfo* self)
	{
		// The HMNInfo is passed to gmo as a std.bq, so it must begin with that record.
		gmo((std.bq*)self);
		return self;
	}

	internal unsafe static SizeRange* CopySizeRange(SizeRange* self, SizeRange* source)
	{
		*(int*)((byte*)self + 4) = *(int*)((byte*)source + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)source + 8);
		*(int*)((byte*)self + 12 + 4) = *(int*)((byte*)source + 12 + 4);
		*(int*)((byte*)self + 12 + 8) = *(int*)((byte*)source + 12 + 8);
		return self;
	}

	internal unsafe static void ReleaseContainerC(std.bny* self)
	{
		pcr((std.bnz*)self);
	}

	internal unsafe static void ReleaseVectorB(std.bod* self)
	{
		TidyVectorB(self);
	}

	internal unsafe static void DestroyAndFree(std.bmp* self)
	{
		// The record at offset 4 goes to pao before the 8-byte block itself is released by peh, so
		// it must not be used afterward.
		pao((std.bmr*)((byte*)self + 4));
		peh(self, 8u);
	}

	internal unsafe static std.bmn* InitNodeContainerA(std.bmn* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)pfp((std.bmv*)self);
		return self;
	}

	internal unsafe static CustomRollPaperInfo* GetCustomRollPaperInfoAt(std.gb* self, uint _Pos)
	{
		int begin = *(int*)self;
		// The element count is the byte span from first to last divided by 4, and an index equal
		// to or past it calls pej; with 3 elements, index 3 calls pej.
		if ((uint)(*(int*)((byte*)self + 4) - begin >> 2) <= _Pos) pej();
		return (CustomRollPaperInfo*)((int)(_Pos * 4u) + begin);
	}

	internal unsafe static uint CalculateGrowth(std.bki* self, uint _Newsize)
	{
		// Capacity is counted in 36-byte elements from first to end of capacity.
		uint capacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 36);
		uint half = capacity >> 1;
		// 119304647 is uint.MaxValue divided by 36, rounded down; if adding half the capacity
		// would pass it, the requested size is returned unchanged.
		if (capacity > 119304647u - half) return _Newsize;
		uint grown = half + capacity;
		// Capacity grows by half: a capacity of 10 gives 15, so a request for 12 returns 15 and a
		// request for 20 returns 20.
		return grown >= _Newsize ? grown : _Newsize;
	}

	internal unsafe static void FreeNode32(std.bof* self)
	{
		gnc((void*)*(int*)self, 32u);
	}

	internal unsafe static void TidyVectorB(std.bod* self)
	{
		uint begin = (uint)*(int*)self;
		if (begin != 0u)
		{
			gnc((void*)begin, (uint)((int)((uint)*(int*)((byte*)self + 8) - begin) >> 2 << 2));
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
	}

	internal unsafe static std.boo* GetAllocatorB(std.bon* self)
	{
		return (std.boo*)self;
	}

	internal unsafe static void DeallocateArrayB(std.boo* self, std.bnt* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	internal unsafe static void ReserveA(std.bay* self, uint _Newcapacity)
	{
		// Reserve only grows a buffer: a request at or below the current capacity (in 4-byte
		// elements) does nothing.
		if (_Newcapacity > (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2))
		{
			// Requests above the element limit go to pez before any reallocation.
			if (_Newcapacity > 1073741823u) pez();
			pfc(self, _Newcapacity);
		}
	}

	internal unsafe static std.bbk* InitListIteratorB(std.bbk* self, std.bbm* _Pnode, std.bbo* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static void ReserveB(std.bmq* self, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2))
		{
			if (_Newcapacity > 1073741823u) pfd();
			pfg(self, _Newcapacity);
		}
	}

	internal unsafe static std.bnu* InitListIteratorC(std.bnu* self, std.bmz* _Pnode, std.bnc* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static void ReserveC(std.bod* self, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2))
		{
			if (_Newcapacity > 1073741823u) pfh();
			pfk(self, _Newcapacity);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocateBufferA(std.bay* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		if (_Newcapacity == 0u) return false;
		if (_Newcapacity > 1073741823u) pez();
		std.bbk* buffer = AllocateElementsA((std.bbl*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)buffer;
		*(int*)((byte*)self + 8) = (int)buffer + (int)(_Newcapacity * 4u);
		return true;
	}

	internal unsafe static uint MaxSizeA(std.bay* self)
	{
		// This limit matches the one checked by AllocateBufferA and ReserveA, so they refuse the
		// same counts.
		return 1073741823u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocateBufferB(std.bmq* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		if (_Newcapacity == 0u) return false;
		if (_Newcapacity > 1073741823u) pfd();
		std.bmx* buffer = AllocateElementsB((std.bmy*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)buffer;
		*(int*)((byte*)self + 8) = (int)buffer + (int)(_Newcapacity * 4u);
		return true;
	}

	internal unsafe static uint MaxSizeB(std.bmq* self)
	{
		return 1073741823u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocateBufferC(std.bod* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		if (_Newcapacity == 0u) return false;
		if (_Newcapacity > 1073741823u) pfh();
		std.bnt* buffer = AllocateElementsC((std.boo*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((byte*)self + 4) = (int)buffer;
		*(int*)((byte*)self + 8) = (int)buffer + (int)(_Newcapacity * 4u);
		return true;
	}

	internal unsafe static uint MaxSizeC(std.bod* self)
	{
		return 1073741823u;
	}

	internal unsafe static void MoveRangeA(std.bay* self, std.bbk* _First, std.bbk* _Last, std.bbk* _Dest)
	{
		std._Unused_parameter unused = default(std._Unused_parameter);
		std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
		// Default tag and placeholder values are passed along with the range and the allocator
		// view of self; pgz receives them as they are.
		pgz(_First, _Last, _Dest, (std.bbl*)self, tag, unused);
	}

	internal unsafe static std.bbk* AllocateElementsA(std.bbl* self, uint _Count)
	{
		// The byte size is the count times 4; for counts above 1073741823 this would wrap, so size
		// is replaced with uint.MaxValue.
		uint size = _Count << 2;
		void* block;
		if (_Count > 1073741823u)
		{
			size = uint.MaxValue;
			block = gnf(size);
		}
		else if (size >= 4096u) block = gnf(size);
		else if (size != 0u) block = @new(size);
		else block = null;
		return (std.bbk*)block;
	}

	internal unsafe static void MoveRangeB(std.bmq* self, std.bmx* _First, std.bmx* _Last, std.bmx* _Dest)
	{
		std._Unused_parameter unused = default(std._Unused_parameter);
		std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
		pha(_First, _Last, _Dest, (std.bmy*)self, tag, unused);
	}

	internal unsafe static std.bmx* AllocateElementsB(std.bmy* self, uint _Count)
	{
		uint size = _Count << 2;
		void* block;
		if (_Count > 1073741823u)
		{
			size = uint.MaxValue;
			block = gnf(size);
		}
		else if (size >= 4096u) block = gnf(size);
		else if (size != 0u) block = @new(size);
		else block = null;
		return (std.bmx*)block;
	}

	internal unsafe static void MoveRangeC(std.bod* self, std.bnt* _First, std.bnt* _Last, std.bnt* _Dest)
	{
		std._Unused_parameter unused = default(std._Unused_parameter);
		std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
		phb(_First, _Last, _Dest, (std.boo*)self, tag, unused);
	}

	internal unsafe static std.bnt* AllocateElementsC(std.boo* self, uint _Count)
	{
		uint size = _Count << 2;
		void* block;
		if (_Count > 1073741823u)
		{
			size = uint.MaxValue;
			block = gnf(size);
		}
		else if (size >= 4096u) block = gnf(size);
		else if (size != 0u) block = @new(size);
		else block = null;
		return (std.bnt*)block;
	}

	internal unsafe static std.bnt* InitListIteratorD(std.bnt* self, std.bop* _Pnode, std.boq* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static std.bna* AllocateNodes64(std.bnf* self, uint _Count)
	{
		// Nodes are 64 bytes each; 67108863 is the largest count whose byte size still fits in a
		// uint, and larger counts use uint.MaxValue instead.
		uint size = _Count * 64u;
		void* block;
		if (_Count > 67108863u)
		{
			size = uint.MaxValue;
			block = gnf(size);
		}
		else if (size >= 4096u) block = gnf(size);
		else if (size != 0u) block = @new(size);
		else block = null;
		return (std.bna*)block;
	}

	internal unsafe static void DeallocateNodes64(std.bnf* self, std.bna* _Ptr, uint _Count)
	{
		// The size passed to gnc must match the one used in AllocateNodes64, 64 bytes per node.
		gnc((void*)_Ptr, _Count * 64u);
	}

	internal unsafe static void DestroyRangeB(std.bnt* _First, std.bnt* _Last, std.boo* _Al)
	{
	}

	internal unsafe static void DestroyHMIInfoHolder(std.bpa* self)
	{
		// The HMIInfo sits at offset 16 of this holder, unlike the offset 12 used by the other
		// holders above.
		hju((HMIInfo*)((byte*)self + 16));
	}

	internal unsafe static std.bmu* InitNodeContainerB(std.bmu* self, std.bom* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)pie(self, 0, 0);
		return self;
	}
}
