/*
 * Static helpers that manage native memory and teardown for print-setting and job records. The
 * typed Allocate overloads all size a request the same way: the count times the element size,
 * capped on overflow, and split between AllocateAlignedBlock, @new and null. Deallocate, FreeNode
 * and ReleaseHead return blocks through ReleaseBlock with byte sizes that match those products.
 * The Destroy overloads view a record as its base or list core at the same address and pass it to
 * Tidy or DestroyBase. The setting helpers forward construction and update to Initialize and
 * related routines. No state is kept; every method works only through the pointers and values it
 * is given.
 */
using System;
using System.Runtime.InteropServices;
using Interop.Layouts;
using PrinterDriver;
using dp.print;
using Printing.geometry;

internal partial class Module1
{
	/// <summary>
	/// Returns uninitialized storage for _Count elements of 16 bytes each. Every Allocate overload
	/// in this file follows these same steps and differs only in element size and overflow bound.
	/// </summary>
	internal static unsafe _Container_proxy* Allocate(ContainerProxyAllocator* t, ulong _Count)
	{
		ulong num = _Count * 16UL;
		// 1152921504606846975 is ulong.MaxValue / 16. Any larger count would make the product
		// wrap, so the size is pinned to ulong.MaxValue instead of becoming a small, wrong number.
		// Example: a count of 2^60 times 16 is 2^64, which wraps to 0 without this check.
		if (1152921504606846975UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		// Requests of 4096 bytes or more go to AllocateAlignedBlock, and so does the pinned
		// ulong.MaxValue size. For example, 300 × 16 = 4800 bytes takes this branch, while 200 ×
		// 16 = 3200 bytes goes to @new.
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			// A zero count returns null without calling @new, so callers must accept null as the
			// result of an empty request.
			result = ((num == 0UL) ? null : @new(num));
		}
		return (_Container_proxy*)result;
	}

	/// <summary>
	/// Same steps for 8-byte pointer elements. 2305843009213693951 is ulong.MaxValue / 8, and 512
	/// elements (exactly 4096 bytes) is the first count routed to AllocateAlignedBlock.
	/// </summary>
	internal static unsafe bool** Allocate(BoolPointerAllocator* t, ulong _Count)
	{
		ulong num = _Count * 8UL;
		if (2305843009213693951UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (bool**)result;
	}

	/// <summary>
	/// Maps input bin type 1 to ForcePaperOut value 1 and every other bin type, including values
	/// outside the enum, to 0.
	/// </summary>
	internal static ForcePaperOut GetForcePaperOut(InputBinType inputBinType)
	{
		int num = ((inputBinType == (InputBinType)1) ? 1 : 0);
		ForcePaperOut forcePaperOut = (ForcePaperOut)num;
		return forcePaperOut;
	}

	internal static unsafe void Destroy(ListOwnerZ* t)
	{
		// The owner is reinterpreted as its list core at the same address, so this relies on the
		// core starting at offset zero of the owner.
		Tidy((ListCoreZ*)t);
	}

	internal static unsafe void Destroy(NativeRecord042* t)
	{
		Tidy(t);
	}

	/// <summary>
	/// Treats the slot's first 8 bytes as the address of a 72-byte node and releases that node. The
	/// slot itself is not cleared, so it still holds the old address afterward.
	/// </summary>
	internal static unsafe void ReleaseHead(Block16Slot15* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	/// <summary>
	/// Returns the fixed limit 4611686018427387903, which is ulong.MaxValue / 4; the record
	/// argument is never read.
	/// </summary>
	internal static unsafe ulong MaxSize(NativeRecord042* t)
	{
		ulong result = 4611686018427387903uL;
		return result;
	}

	internal static unsafe GrayscaleThroughMode* Allocate(GrayscaleModeAllocator* t, ulong _Count)
	{
		ulong num = _Count * 4UL;
		if (4611686018427387903UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (GrayscaleThroughMode*)result;
	}

	/// <summary>
	/// Releases _Count × 4 bytes, the same product Allocate computes for that count. The count
	/// passed here should therefore be the one used when the block was allocated.
	/// </summary>
	internal static unsafe void Deallocate(GrayscaleModeAllocator* t, GrayscaleThroughMode* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 4UL);
	}

	/// <summary>
	/// Stores the node address in the iterator's first 8 bytes and returns t. The list pointer is
	/// accepted but not recorded.
	/// </summary>
	internal static unsafe Block8_049* ConstructIterator(Block8_049* t, Block72_007* _Pnode, Block16_091* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block72_007* Allocate(Block72Allocator007* t, ulong _Count)
	{
		ulong num = _Count * 72UL;
		if (256204778801521550UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block72_007*)result;
	}

	/// <summary>
	/// Frees _Count × 72 bytes; for a single node this equals the 72 bytes FreeNode releases.
	/// </summary>
	internal static unsafe void Deallocate(Block72Allocator007* t, Block72_007* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 72UL);
	}

	/// <summary>
	/// Identity conversion, since the pointer is already a raw address.
	/// </summary>
	internal static unsafe GrayscaleThroughMode* ToAddress(GrayscaleThroughMode* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// No per-element teardown is performed for this 4-byte element type.
	/// </summary>
	internal static unsafe void DestroyElement(GrayscaleModeAllocator* allocator, GrayscaleThroughMode* _Ptr)
	{
	}

	/// <summary>
	/// Releases exactly one 72-byte node; the allocator argument plays no part in the size.
	/// </summary>
	internal static unsafe void FreeNode(Block72Allocator007* _Al, Block72_007* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	/// <summary>
	/// Performs no writes on the list core.
	/// </summary>
	internal static unsafe void ConstructEmpty(ListCoreZ* t, _Not_a_node_tag tag)
	{
	}

	/// <summary>
	/// Performs the same single-node release as the allocator overload, reached through the list
	/// slot instead.
	/// </summary>
	internal static unsafe void FreeNode(Block16Slot15* t, Block72_007* _Pnode)
	{
		ReleaseBlock((void*)_Pnode, 72UL);
	}

	/// <summary>
	/// Passes the five setting pointers to Initialize unchanged and in the order received.
	/// </summary>
	internal static unsafe void Construct(IccProfileSettingData* t, MediaSettingData* mediaSetting, ColorModeSettingData* colorModeSetting, BorderlessPrintSettingData* borderlessSetting, PrintPurposeSettingData* printPurposeSetting, PrintQualitySettingData* qualitySetting)
	{
		Initialize(t, mediaSetting, colorModeSetting, borderlessSetting, printPurposeSetting, qualitySetting);
	}

	internal static unsafe void Destroy(Record64November* t)
	{
		// Reinterprets the record as a session block at the same address before tidying it.
		Tidy((SessionBlockJ*)t);
	}

	/// <summary>
	/// The U1 marshaling makes the bool a single byte at a native boundary; the check itself is
	/// done entirely by CheckInputBinId.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckInputBin(PrintPurposeIterator* inputBinId)
	{
		return CheckInputBinId(inputBinId);
	}

	internal static unsafe InputBinType GetInputBinType(PrintPurposeIterator* inputBinId)
	{
		return ResolveInputBinType(inputBinId);
	}

	internal static unsafe void Destroy(Record64Juliet* t)
	{
		Tidy((SessionBlockF*)t);
	}

	internal static unsafe void Destroy(NativeRecord068* t)
	{
		Tidy(t);
	}

	internal static unsafe void Destroy(NativeRecord060* t)
	{
		Tidy(t);
	}

	internal static unsafe void ReleaseHead(QueueSlotU* t)
	{
		// Releases the 56-byte block whose address is stored at the start of the slot.
		ReleaseBlock(*(void**)t, 56UL);
	}

	internal static unsafe void ReleaseHead(QueueSlotM* t)
	{
		// Releases the 24-byte block whose address is stored at the start of the slot.
		ReleaseBlock(*(void**)t, 24UL);
	}

	internal static unsafe PointerSlotAllocatorB* GetAllocator(Block24Bytes54* t)
	{
		// The allocator is taken from the block's own address, so the allocator occupies offset
		// zero of the 24-byte block.
		return (PointerSlotAllocatorB*)t;
	}

	internal static unsafe void Deallocate(PointerSlotAllocatorB* t, PointerSlotB* _Ptr, ulong _Count)
	{
		// Frees _Count 8-byte pointer slots, matching the product computed by the PointerSlotB
		// Allocate.
		ReleaseBlock((void*)_Ptr, _Count * 8UL);
	}

	internal static unsafe ListIteratorW* ConstructIterator(ListIteratorW* t, Block56Node01* _Pnode, ListValueW* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe PointerSlotAllocatorM* GetAllocator(Block24Bytes46* t)
	{
		return (PointerSlotAllocatorM*)t;
	}

	internal static unsafe void Deallocate(PointerSlotAllocatorM* t, PointerSlotM* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 8UL);
	}

	/// <summary>
	/// Does nothing for each slot, so destroying a range of pointer slots costs the same whatever
	/// _First and _Last are.
	/// </summary>
	internal static unsafe void DestroyRange(PointerSlotB* _First, PointerSlotB* _Last, PointerSlotAllocatorB* _Al)
	{
	}

	internal static unsafe void DestroyRange(PointerSlotM* _First, PointerSlotM* _Last, PointerSlotAllocatorM* _Al)
	{
	}

	internal static unsafe void Destroy(SizeRange* t)
	{
	}

	internal static unsafe void ConstructEmpty(Block16Slot07* t, _Not_a_node_tag tag)
	{
	}

	/// <summary>
	/// Chooses the update routine by whether t reports itself available; prevData goes unchanged to
	/// whichever routine runs.
	/// </summary>
	internal static unsafe void UpdateFromPrevious(JobCopiesSettingData* t, JobCopiesSettingData* prevData)
	{
		if (IsAvailable(t))
		{
			UpdateWhenAvailable(t, prevData);
		}
		else
		{
			UpdateWhenUnavailable(t, prevData);
		}
	}

	internal static unsafe void Destroy(JobDataCreator* t)
	{
		DestroyMembers(t);
	}

	internal static unsafe void Destroy(JobSettingRecord* t)
	{
		// This and the setting-data Destroy overloads below cast to their base type at the same
		// address and leave the teardown to DestroyBase, which assumes the base part is laid out
		// first.
		DestroyBase((JobSettingRecordBase*)t);
	}

	internal static unsafe void Destroy(JobExecutionModeSettingData* t)
	{
		DestroyBase((JobExecutionModeSettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerK* t)
	{
		Tidy((ListCoreK*)t);
	}

	internal static unsafe void Destroy(JobExecutionTimmingSettingData* t)
	{
		DestroyBase((JobExecutionTimmingSettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerJ* t)
	{
		Tidy((ListCoreJ*)t);
	}

	internal static unsafe void Destroy(PrintQualitySettingData* t)
	{
		DestroyBase((PrintQualitySettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerF* t)
	{
		Tidy((ListCoreF*)t);
	}

	internal static unsafe void Destroy(PaperSizeSettingData* t)
	{
		// PaperSizeSettingData and InputBinSettingData share the PaperIdSettingBase teardown.
		DestroyBase((PaperIdSettingBase*)t);
	}

	internal static unsafe void Destroy(InputBinSettingData* t)
	{
		DestroyBase((PaperIdSettingBase*)t);
	}

	internal static unsafe void Destroy(PrintColorModeIntentSettingData* t)
	{
		DestroyBase((PrintColorModeIntentSettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerE* t)
	{
		Tidy((ListCoreE*)t);
	}

	internal static unsafe void Destroy(CalibrationSettingData* t)
	{
		DestroyBase((CalibrationSettingBase*)t);
	}

	internal static unsafe void Destroy(ClearCoatSettingData* t)
	{
		DestroyBase((ClearCoatSettingBase*)t);
	}

	internal static unsafe void Destroy(GrayscaleThroughModeSettingData* t)
	{
		DestroyBase((GrayscaleThroughModeSettingBase*)t);
	}

	internal static unsafe void Destroy(ColorModeSettingData* t)
	{
		DestroyBase((ColorModeSettingBase*)t);
	}

	internal static unsafe void Destroy(DryingtimeBetweenPagesSettingData* t)
	{
		DestroyBase((DryingtimeBetweenPagesSettingBase*)t);
	}

	internal static unsafe void Destroy(DryingtimeBetweenScansSettingData* t)
	{
		DestroyBase((DryingtimeBetweenScansSettingBase*)t);
	}

	internal static unsafe void Destroy(RollPaperTopMarginSettingData* t)
	{
		DestroyBase((RollPaperTopMarginSettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerD* t)
	{
		Tidy((ListCoreD*)t);
	}

	internal static unsafe void Destroy(CuttingTypeSettingData* t)
	{
		DestroyBase((CuttingTypeSettingBase*)t);
	}

	internal static unsafe void Destroy(CutSpeedSettingData* t)
	{
		DestroyBase((CutSpeedSettingBase*)t);
	}

	internal static unsafe void Destroy(PaperSaveSettingData* t)
	{
		DestroyBase((PaperSaveSettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerC* t)
	{
		Tidy((ListCoreC*)t);
	}

	internal static unsafe void Destroy(MediaCenterSettingData* t)
	{
		DestroyBase((MediaCenterSettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerB* t)
	{
		Tidy((ListCoreB*)t);
	}

	internal static unsafe void Destroy(PrintPurposeSettingData* t)
	{
		DestroyBase((PrintPurposeSettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerG* t)
	{
		Tidy((ListCoreG*)t);
	}

	internal static unsafe void Destroy(PrintHeadWaySettingData* t)
	{
		DestroyBase((PrintHeadWaySettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerA* t)
	{
		Tidy((ListCoreA*)t);
	}

	/// <summary>
	/// Each of these slot overloads releases one 72-byte node through the pointer at the slot's
	/// start. That matches the node size the Block72 allocators use.
	/// </summary>
	internal static unsafe void ReleaseHead(Block16Slot23* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot19* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot20* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot27* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot22* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot25* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot24* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot17* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot16* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	/// <summary>
	/// As in the other ConstructIterator overloads, only the node address is kept.
	/// </summary>
	internal static unsafe Block8_057* ConstructIterator(Block8_057* t, Block72_015* _Pnode, Block16_099* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block8_053* ConstructIterator(Block8_053* t, Block72_011* _Pnode, Block16_095* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block8_054* ConstructIterator(Block8_054* t, Block72_012* _Pnode, Block16_096* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block8_061* ConstructIterator(Block8_061* t, Block72_019* _Pnode, Block16_103* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block8_056* ConstructIterator(Block8_056* t, Block72_014* _Pnode, Block16_098* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block8_059* ConstructIterator(Block8_059* t, Block72_017* _Pnode, Block16_101* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block8_058* ConstructIterator(Block8_058* t, Block72_016* _Pnode, Block16_100* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block8_051* ConstructIterator(Block8_051* t, Block72_009* _Pnode, Block16_093* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block8_050* ConstructIterator(Block8_050* t, Block72_008* _Pnode, Block16_092* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	/// <summary>
	/// One 72-byte node is freed whichever Block72 allocator type is passed.
	/// </summary>
	internal static unsafe void FreeNode(Block72Allocator015* _Al, Block72_015* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void FreeNode(Block72Allocator011* _Al, Block72_011* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void FreeNode(Block72Allocator012* _Al, Block72_012* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void FreeNode(Block72Allocator019* _Al, Block72_019* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void FreeNode(Block72Allocator014* _Al, Block72_014* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void FreeNode(Block72Allocator017* _Al, Block72_017* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void FreeNode(Block72Allocator016* _Al, Block72_016* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void FreeNode(Block72Allocator009* _Al, Block72_009* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void FreeNode(Block72Allocator008* _Al, Block72_008* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	/// <summary>
	/// Each DefaultValue method takes no input and always returns the same constant.
	/// </summary>
	internal static ushort DefaultValue1()
	{
		return 0;
	}

	internal static uint DefaultValue2()
	{
		return 2u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DefaultValue3()
	{
		return false;
	}

	internal static uint DefaultValue4()
	{
		return 104965416u;
	}

	internal static short DefaultValue5()
	{
		return 6;
	}

	internal static ushort DefaultValue6()
	{
		return 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DefaultValue7()
	{
		return true;
	}

	internal static ushort DefaultValue8()
	{
		return 0;
	}

	internal static unsafe Block72_008* Allocate(Block72Allocator008* t, ulong _Count)
	{
		ulong num = _Count * 72UL;
		if (256204778801521550UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block72_008*)result;
	}

	internal static unsafe void Deallocate(Block72Allocator008* t, Block72_008* _Ptr, ulong _Count)
	{
		// The byte count must agree with Allocate's _Count × 72 for the same block.
		ReleaseBlock((void*)_Ptr, _Count * 72UL);
	}

	internal static unsafe void FreeNode(Block16Slot16* t, Block72_008* _Pnode)
	{
		ReleaseBlock((void*)_Pnode, 72UL);
	}

	internal static unsafe Block72_009* Allocate(Block72Allocator009* t, ulong _Count)
	{
		ulong num = _Count * 72UL;
		if (256204778801521550UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block72_009*)result;
	}

	internal static unsafe void Deallocate(Block72Allocator009* t, Block72_009* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 72UL);
	}

	internal static unsafe void FreeNode(Block16Slot17* t, Block72_009* _Pnode)
	{
		ReleaseBlock((void*)_Pnode, 72UL);
	}

	internal static unsafe void Destroy(JobOutputOrderInfo* t)
	{
		// The job output order record is torn down as the NativeRecord131 at its address.
		Tidy((NativeRecord131*)t);
	}

	internal static unsafe JobOutputOrderAllocator* GetAllocator(Block24Bytes23* t)
	{
		return (JobOutputOrderAllocator*)t;
	}

	internal static unsafe void Destroy(NativeRecord032* t)
	{
		Tidy(t);
	}

	internal static unsafe JobOutputOrderInfo* Allocate(JobOutputOrderAllocator* t, ulong _Count)
	{
		ulong num = _Count * 24UL;
		if (768614336404564650UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (JobOutputOrderInfo*)result;
	}

	internal static unsafe void Deallocate(JobOutputOrderAllocator* t, JobOutputOrderInfo* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 24UL);
	}

	internal static unsafe JobOutputOrderInfo* ToAddress(JobOutputOrderInfo* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Unlike the empty DestroyElement overloads for 4-byte types, this one tidies the element
	/// through its NativeRecord131 view.
	/// </summary>
	internal static unsafe void DestroyElement(JobOutputOrderAllocator* allocator, JobOutputOrderInfo* _Ptr)
	{
		Tidy((NativeRecord131*)_Ptr);
	}

	internal static unsafe void Destroy(MarginBorderlessLevelSettingData* t)
	{
		DestroyBase((MarginBorderlessLevelSettingBase*)t);
	}

	internal static unsafe void Destroy(ListOwnerH* t)
	{
		Tidy((ListCoreH*)t);
	}

	internal static unsafe void Destroy(NativeRecord065* t)
	{
		Tidy(t);
	}

	/// <summary>
	/// The allocator sits at offset zero of the 24-byte block.
	/// </summary>
	internal static unsafe MarginLevelAllocator* GetAllocator(Block24Bytes33* t)
	{
		return (MarginLevelAllocator*)t;
	}

	/// <summary>
	/// Returns ulong.MaxValue / 4; the record argument is not read.
	/// </summary>
	internal static unsafe ulong MaxSize(NativeRecord045* t)
	{
		ulong result = 4611686018427387903uL;
		return result;
	}

	internal static unsafe void Destroy(NativeRecord045* t)
	{
		Tidy(t);
	}

	/// <summary>
	/// MarginBorderlessLevel elements take 4 bytes each here, so the overflow bound and the
	/// 1024-element switch to AllocateAlignedBlock match the other 4-byte allocator.
	/// </summary>
	internal static unsafe MarginBorderlessLevel* Allocate(MarginLevelAllocator* t, ulong _Count)
	{
		ulong num = _Count * 4UL;
		if (4611686018427387903UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (MarginBorderlessLevel*)result;
	}

	internal static unsafe void Deallocate(MarginLevelAllocator* t, MarginBorderlessLevel* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 4UL);
	}

	/// <summary>
	/// Releases the 56-byte block addressed by the slot's first 8 bytes.
	/// </summary>
	internal static unsafe void ReleaseHead(QueueSlotR* t)
	{
		ReleaseBlock(*(void**)t, 56UL);
	}

	internal static unsafe void ReleaseHead(Block16Slot18* t)
	{
		ReleaseBlock(*(void**)t, 72UL);
	}

	internal static unsafe PointerSlotAllocatorN* GetAllocator(Block24Bytes51* t)
	{
		return (PointerSlotAllocatorN*)t;
	}

	internal static unsafe void Deallocate(PointerSlotAllocatorN* t, PointerSlotN* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 8UL);
	}

	/// <summary>
	/// Returns ulong.MaxValue / 8, the same bound the 8-byte PointerSlot Allocate overloads use.
	/// </summary>
	internal static unsafe ulong MaxSize(NativeRecord065* t)
	{
		ulong result = 2305843009213693951uL;
		return result;
	}

	internal static unsafe ListIteratorN* ConstructIterator(ListIteratorN* t, Block56Node02* _Pnode, ListValueN* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe void MoveElements(NativeRecord065* t, PointerSlotN* _First, PointerSlotN* _Last, PointerSlotN* _Dest)
	{
		// Moves the slots from _First through _Last to _Dest via MoveRange, with t itself serving
		// as the slot allocator. The two default tag values only select the MoveRange overload.
		MoveRange(_First, _Last, _Dest, (PointerSlotAllocatorN*)t, default(_General_ptr_iterator_tag), default(_Unused_parameter));
	}

	/// <summary>
	/// 8-byte slots: a count above ulong.MaxValue / 8 pins the size to ulong.MaxValue instead of
	/// letting the product wrap.
	/// </summary>
	internal static unsafe PointerSlotN* Allocate(PointerSlotAllocatorN* t, ulong _Count)
	{
		ulong num = _Count * 8UL;
		if (2305843009213693951UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (PointerSlotN*)result;
	}

	internal static unsafe Block8_052* ConstructIterator(Block8_052* t, Block72_010* _Pnode, Block16_094* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	internal static unsafe Block72_010* Allocate(Block72Allocator010* t, ulong _Count)
	{
		ulong num = _Count * 72UL;
		if (256204778801521550UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block72_010*)result;
	}

	internal static unsafe void Deallocate(Block72Allocator010* t, Block72_010* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 72UL);
	}

	internal static unsafe MarginBorderlessLevel* ToAddress(MarginBorderlessLevel* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// No teardown is performed for a margin level element.
	/// </summary>
	internal static unsafe void DestroyElement(MarginLevelAllocator* allocator, MarginBorderlessLevel* _Ptr)
	{
	}

	internal static unsafe void DestroyRange(PointerSlotN* _First, PointerSlotN* _Last, PointerSlotAllocatorN* _Al)
	{
	}

	internal static unsafe void FreeNode(Block72Allocator010* _Al, Block72_010* _Ptr)
	{
		ReleaseBlock((void*)_Ptr, 72UL);
	}

	internal static unsafe void ConstructEmpty(ListCoreH* t, _Not_a_node_tag tag)
	{
	}

	internal static unsafe Block56Node02* Allocate(Block56Allocator02* t, ulong _Count)
	{
		ulong num = _Count * 56UL;
		if (329406144173384850UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block56Node02*)result;
	}

	internal static unsafe void Deallocate(Block56Allocator02* t, Block56Node02* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 56UL);
	}

	/// <summary>
	/// The mutable iterator is copied into the const iterator type that EraseAt takes. EraseAt is
	/// given result to fill, and the same pointer is returned to the caller.
	/// </summary>
	internal static unsafe SessionIteratorC* Erase(SessionBlockC* t, SessionIteratorC* result, SessionIteratorC _Plist)
	{
		SessionConstIteratorC plist = _Plist;
		EraseAt(t, result, plist);
		return result;
	}

	internal static unsafe void FreeNode(Block16Slot18* t, Block72_010* _Pnode)
	{
		ReleaseBlock((void*)_Pnode, 72UL);
	}

	internal static unsafe void Construct(MediaCenterSettingData* t, [MarshalAs(UnmanagedType.U1)] bool isApplyBorderlessPrint)
	{
		// The third argument is a null IntPtr converted to long, so Initialize always receives 0
		// there.
		Initialize(t, isApplyBorderlessPrint, (long)new IntPtr(null));
	}

	internal static unsafe Block72_011* Allocate(Block72Allocator011* t, ulong _Count)
	{
		ulong num = _Count * 72UL;
		if (256204778801521550UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block72_011*)result;
	}

	internal static unsafe void Deallocate(Block72Allocator011* t, Block72_011* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 72UL);
	}

	internal static unsafe void ConstructEmpty(ListCoreB* t, _Not_a_node_tag tag)
	{
	}

	internal static unsafe void FreeNode(Block16Slot19* t, Block72_011* _Pnode)
	{
		ReleaseBlock((void*)_Pnode, 72UL);
	}

	internal static unsafe void Destroy(NativeRecord122* t)
	{
		Tidy(t);
	}

	/// <summary>
	/// Uses the same 56-byte sizing as the node allocators, including the ulong.MaxValue / 56
	/// overflow bound.
	/// </summary>
	internal static unsafe Record56Bravo* Allocate(Record56BravoAllocator* t, ulong _Count)
	{
		ulong num = _Count * 56UL;
		if (329406144173384850UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Record56Bravo*)result;
	}

	internal static unsafe void Deallocate(Record56BravoAllocator* t, Record56Bravo* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 56UL);
	}

	internal static unsafe Record56Bravo* ToAddress(Record56Bravo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe Block72_012* Allocate(Block72Allocator012* t, ulong _Count)
	{
		ulong num = _Count * 72UL;
		if (256204778801521550UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block72_012*)result;
	}

	internal static unsafe void Deallocate(Block72Allocator012* t, Block72_012* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 72UL);
	}

	internal static unsafe void ConstructEmpty(ListCoreC* t, _Not_a_node_tag tag)
	{
	}

	internal static unsafe void FreeNode(Block16Slot20* t, Block72_012* _Pnode)
	{
		ReleaseBlock((void*)_Pnode, 72UL);
	}

	internal static unsafe void Destroy(Record64Kilo* t)
	{
		Tidy((SessionBlockG*)t);
	}

	internal static unsafe void Destroy(NativeRecord069* t)
	{
		Tidy(t);
	}

	/// <summary>
	/// Releases the 80-byte block addressed by the slot's first 8 bytes, matching the Block80 node
	/// size.
	/// </summary>
	internal static unsafe void ReleaseHead(QueueSlotV* t)
	{
		ReleaseBlock(*(void**)t, 80UL);
	}

	internal static unsafe PointerSlotAllocatorJ* GetAllocator(Block24Bytes55* t)
	{
		return (PointerSlotAllocatorJ*)t;
	}

	internal static unsafe void Deallocate(PointerSlotAllocatorJ* t, PointerSlotJ* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 8UL);
	}

	internal static unsafe void DestroyRange(PointerSlotJ* _First, PointerSlotJ* _Last, PointerSlotAllocatorJ* _Al)
	{
	}

	internal static unsafe ListIteratorV* ConstructIterator(ListIteratorV* t, Block80Node* _Pnode, ListValueV* _Plist)
	{
		*(long*)t = (long)_Pnode;
		return t;
	}

	/// <summary>
	/// Returns ulong.MaxValue / 8 without reading the record.
	/// </summary>
	internal static unsafe ulong MaxSize(NativeRecord069* t)
	{
		ulong result = 2305843009213693951uL;
		return result;
	}

	internal static unsafe void MoveElements(NativeRecord069* t, PointerSlotJ* _First, PointerSlotJ* _Last, PointerSlotJ* _Dest)
	{
		MoveRange(_First, _Last, _Dest, (PointerSlotAllocatorJ*)t, default(_General_ptr_iterator_tag), default(_Unused_parameter));
	}

	internal static unsafe PointerSlotJ* Allocate(PointerSlotAllocatorJ* t, ulong _Count)
	{
		ulong num = _Count * 8UL;
		if (2305843009213693951UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (PointerSlotJ*)result;
	}

	internal static unsafe SessionIteratorG* Erase(SessionBlockG* t, SessionIteratorG* result, SessionIteratorG _Plist)
	{
		SessionConstIteratorG plist = _Plist;
		EraseAt(t, result, plist);
		return result;
	}

	internal static unsafe void Deallocate(Block80Allocator* t, Block80Node* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 80UL);
	}

	internal static unsafe Block80Node* Allocate(Block80Allocator* t, ulong _Count)
	{
		ulong num = _Count * 80UL;
		if (230584300921369395UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block80Node*)result;
	}

	/// <summary>
	/// Passes all eight inputs straight to Initialize; borderlessMarginLevel goes by value and the
	/// rest as pointers.
	/// </summary>
	internal static unsafe void Construct(PaperSizeSizeSettingData* t, PaperSizeSettingData* currentPapersize, InputBinSettingData* currentInputBin, BorderlessPrintSettingData* currentBorderless, FitRollSettingData* currentFitRoll, RollMediaWidthSizeSettingData* currentRollWidthSize, PaperSizeCustomSizeSettingData* currentCustomPapersize, MarginBorderlessLevel borderlessMarginLevel, Rotate90AngleSettingData* currentRotate90AngleSetting)
	{
		Initialize(t, currentPapersize, currentInputBin, currentBorderless, currentFitRoll, currentRollWidthSize, currentCustomPapersize, borderlessMarginLevel, currentRotate90AngleSetting);
	}

	internal static unsafe ulong MaxSize(NativeRecord068* t)
	{
		ulong result = 2305843009213693951uL;
		return result;
	}

	internal static unsafe void MoveElements(NativeRecord068* t, PointerSlotB* _First, PointerSlotB* _Last, PointerSlotB* _Dest)
	{
		MoveRange(_First, _Last, _Dest, (PointerSlotAllocatorB*)t, default(_General_ptr_iterator_tag), default(_Unused_parameter));
	}

	internal static unsafe PointerSlotB* Allocate(PointerSlotAllocatorB* t, ulong _Count)
	{
		ulong num = _Count * 8UL;
		if (2305843009213693951UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (PointerSlotB*)result;
	}

	internal static unsafe Block56Node01* Allocate(Block56Allocator01* t, ulong _Count)
	{
		ulong num = _Count * 56UL;
		if (329406144173384850UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block56Node01*)result;
	}

	internal static unsafe void Deallocate(Block56Allocator01* t, Block56Node01* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 56UL);
	}

	internal static unsafe SessionIteratorF* Erase(SessionBlockF* t, SessionIteratorF* result, SessionIteratorF _Plist)
	{
		SessionConstIteratorF plist = _Plist;
		EraseAt(t, result, plist);
		return result;
	}

	/// <summary>
	/// Here the paper size and input bin arrive as PrintPurposeIterator pointers, not as
	/// setting-data pointers, and are forwarded unchanged.
	/// </summary>
	internal static unsafe void Construct(PrintAreaSettingData* t, PrintPurposeIterator* currentPapersize, PrintPurposeIterator* currentInputBin, [MarshalAs(UnmanagedType.U1)] bool isApplyBorderlessPrint, MarginBorderlessLevel borderlessMarginLevel, PaperSizeSizeSettingData* currentPaperSizeSize)
	{
		Initialize(t, currentPapersize, currentInputBin, isApplyBorderlessPrint, borderlessMarginLevel, currentPaperSizeSize);
	}

	internal static unsafe Block72_014* Allocate(Block72Allocator014* t, ulong _Count)
	{
		ulong num = _Count * 72UL;
		if (256204778801521550UL < _Count)
		{
			num = ulong.MaxValue;
		}
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else
		{
			result = ((num == 0UL) ? null : @new(num));
		}
		return (Block72_014*)result;
	}

	internal static unsafe void Deallocate(Block72Allocator014* t, Block72_014* _Ptr, ulong _Count)
	{
		ReleaseBlock((void*)_Ptr, _Count * 72UL);
	}

	internal static unsafe void FreeNode(Block16Slot22* t, Block72_014* _Pnode)
	{
		ReleaseBlock((void*)_Pnode, 72UL);
	}

	/// <summary>
	/// Reads the manager's first 4 bytes as an int, so the result depends on an int being laid out
	/// at offset zero.
	/// </summary>
	internal static unsafe int ReadLeadingValue(PrinterManager* t)
	{
		return *(int*)t;
	}

	internal static unsafe void Destroy(NativeRecordQ* t)
	{
		// Tidied through its NativeRecordQBase view at the same address.
		Tidy((NativeRecordQBase*)t);
	}

	internal static unsafe void Destroy(Record64India* t)
	{
		Tidy((SessionBlockE*)t);
	}

	internal static unsafe void Destroy(NativeRecord067* t)
	{
		Tidy(t);
	}
}
