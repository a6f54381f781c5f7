/*
 * Gives each element kind its own typed allocation entry point, and every one of them goes through
 * AllocateCountedBlock with a fixed per-element size of 8, 40, 56, 64 or 72 bytes. The matching
 * deallocators recompute the byte total as count times that same size and pass it to hvh, so a
 * block should be returned with the count it was allocated with. Iterator and proxy initializers
 * write one pointer into the first eight bytes of a caller-owned block and return that block.
 * Release routines either forward to a helper after reinterpreting the pointer type or have empty
 * bodies, and two command runners report a Result.
 */
using Interop.Layouts;
using PrinterDriver;
using dp.print;

internal static partial class Module1
{
    /// <summary>
    /// Reserves room for count elements of elementSize bytes; large or overflowing
    /// requests go to the aligned allocator, empty requests yield null.
    /// </summary>
    private static unsafe void* AllocateCountedBlock(ulong count, ulong elementSize)
    {
        // Catches counts whose product would wrap past 64 bits: with elementSize 8 the bound is
        // 2305843009213693951, so a count one higher takes this branch. elementSize must be
        // nonzero; every caller here passes a constant 8, 40, 56, 64 or 72.
        if (count > ulong.MaxValue / elementSize)
        {
            // Asks for ulong.MaxValue bytes instead of the wrapped product, so an overflowing
            // count is never turned into a small request.
            return hvk(ulong.MaxValue);
        }
        // The check above guarantees this product fits; for example, 511 elements of 8 bytes give
        // 4088.
        ulong size = count * elementSize;
        // 512 elements of 8 bytes (exactly 4096) or 60 nodes of 72 bytes (4320) go to hvk, while
        // 56 nodes of 72 bytes (4032) stay with @new.
        if (size >= 4096ul)
        {
            return hvk(size);
        }
        // Only a size of exactly zero reaches null; any nonzero size below 4096 goes to @new.
        return size != 0ul ? @new(size) : null;
    }

    /// <summary>
    /// Empty body: first, last and the allocator are never read, and the elements and their memory
    /// are left untouched.
    /// </summary>
    internal static unsafe void DestroyNodeRange01(OpaqueBlock8Type60* first, OpaqueBlock8Type60* last, NodeAllocatorA* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange02(OpaqueBlock8Type73* first, OpaqueBlock8Type73* last, NodeAllocatorB* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange03(OpaqueBlock8Type57* first, OpaqueBlock8Type57* last, NodeAllocatorC* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange04(OpaqueBlock8Type71* first, OpaqueBlock8Type71* last, NodeAllocatorD* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange05(OpaqueBlock8Type72* first, OpaqueBlock8Type72* last, NodeAllocatorE* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange06(OpaqueBlock8Type64* first, OpaqueBlock8Type64* last, NodeAllocatorF* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange07(OpaqueBlock8Type68* first, OpaqueBlock8Type68* last, NodeAllocatorG* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange08(OpaqueBlock8Type69* first, OpaqueBlock8Type69* last, NodeAllocatorH* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange09(OpaqueBlock8Type63* first, OpaqueBlock8Type63* last, NodeAllocatorI* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange10(OpaqueBlock8Type66* first, OpaqueBlock8Type66* last, NodeAllocatorJ* allocator)
    {
    }

    internal static unsafe void DestroyNodeRange11(OpaqueBlock8Type65* first, OpaqueBlock8Type65* last, NodeAllocatorK* allocator)
    {
    }

    /// <summary>
    /// The self allocator is ignored, and the result depends only on count at 8 bytes per element.
    /// AllocateArray01 through AllocateArray09 differ only in the pointer type they return.
    /// </summary>
    internal static unsafe OpaqueBlock8Type58* AllocateArray01(ArrayAllocatorA* self, ulong count)
    {
        return (OpaqueBlock8Type58*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type74* AllocateArray02(ArrayAllocatorB* self, ulong count)
    {
        return (OpaqueBlock8Type74*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type67* AllocateArray03(ArrayAllocatorC* self, ulong count)
    {
        return (OpaqueBlock8Type67*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type55* AllocateArray04(ArrayAllocatorD* self, ulong count)
    {
        return (OpaqueBlock8Type55*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type62* AllocateArray05(ArrayAllocatorE* self, ulong count)
    {
        return (OpaqueBlock8Type62*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type61* AllocateArray06(ArrayAllocatorF* self, ulong count)
    {
        return (OpaqueBlock8Type61*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type70* AllocateArray07(ArrayAllocatorG* self, ulong count)
    {
        return (OpaqueBlock8Type70*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type56* AllocateArray08(ArrayAllocatorH* self, ulong count)
    {
        return (OpaqueBlock8Type56*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type59* AllocateArray09(ArrayAllocatorI* self, ulong count)
    {
        return (OpaqueBlock8Type59*)AllocateCountedBlock(count, 8ul);
    }

    /// <summary>
    /// Same 8-byte path as the array allocators; its pointer type and NodeAllocatorA match
    /// DestroyNodeRange01.
    /// </summary>
    internal static unsafe OpaqueBlock8Type60* AllocateNodeArray01(NodeAllocatorA* self, ulong count)
    {
        return (OpaqueBlock8Type60*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type73* AllocateNodeArray02(NodeAllocatorB* self, ulong count)
    {
        return (OpaqueBlock8Type73*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type57* AllocateNodeArray03(NodeAllocatorC* self, ulong count)
    {
        return (OpaqueBlock8Type57*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type71* AllocateNodeArray04(NodeAllocatorD* self, ulong count)
    {
        return (OpaqueBlock8Type71*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type72* AllocateNodeArray05(NodeAllocatorE* self, ulong count)
    {
        return (OpaqueBlock8Type72*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type64* AllocateNodeArray06(NodeAllocatorF* self, ulong count)
    {
        return (OpaqueBlock8Type64*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type68* AllocateNodeArray07(NodeAllocatorG* self, ulong count)
    {
        return (OpaqueBlock8Type68*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type69* AllocateNodeArray08(NodeAllocatorH* self, ulong count)
    {
        return (OpaqueBlock8Type69*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type63* AllocateNodeArray09(NodeAllocatorI* self, ulong count)
    {
        return (OpaqueBlock8Type63*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type66* AllocateNodeArray10(NodeAllocatorJ* self, ulong count)
    {
        return (OpaqueBlock8Type66*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type65* AllocateNodeArray11(NodeAllocatorK* self, ulong count)
    {
        return (OpaqueBlock8Type65*)AllocateCountedBlock(count, 8ul);
    }

    /// <summary>
    /// Empty body; the command is not read or changed.
    /// </summary>
    internal static unsafe void ReleasePrintCommand(Command* self)
    {
    }

    /// <summary>
    /// Calls nxz with the DumpCapture call-function id, a zero argument and capPos, and returns
    /// nxz's Result unchanged.
    /// </summary>
    internal static unsafe Result RunCallFuncCommand(CommandIS* self, DumpPoint* capPos)
    {
        return nxz(self, CIS_SGRLIB_CALLFUNC_ID.DumpCapture, 0, capPos);
    }

    /// <summary>
    /// Reports success without reading self, so a caller checking this Result never sees a failure
    /// from this step.
    /// </summary>
    internal static unsafe Result RunCompressCommand(Compress* self)
    {
        return Result.Success;
    }

    internal static unsafe void ReleaseCompressSlicvCommand(CompressSlicv* self)
    {
    }

    /// <summary>
    /// Passes self straight to nzf and does nothing else.
    /// </summary>
    internal static unsafe void ReleaseSlotHolder(NativeRecord031* self)
    {
        nzf(self);
    }

    /// <summary>
    /// Each BandSizeInfo takes 64 bytes, so 64 entries reach 4096 bytes and switch to hvk.
    /// </summary>
    internal static unsafe BandSizeInfo* AllocateBandSizeInfo(BandSizeAllocator* self, ulong count)
    {
        return (BandSizeInfo*)AllocateCountedBlock(count, 64ul);
    }

    /// <summary>
    /// Recomputes the total the same way AllocateBandSizeInfo does; for 10 entries hvh receives 640
    /// bytes.
    /// </summary>
    internal static unsafe void DeallocateBandSizeInfo(BandSizeAllocator* self, BandSizeInfo* ptr, ulong count)
    {
        hvh(ptr, count * 64ul);
    }

    /// <summary>
    /// Stores arg in the first eight bytes of self and ignores vector; returning self lets the call
    /// sit inside an expression.
    /// </summary>
    internal static unsafe Block8Bytes09* InitListProxy(Block8Bytes09* self, BandSizeInfo* arg, _Container_base0* vector)
    {
        *(BandSizeInfo**)self = arg;
        return self;
    }

    /// <summary>
    /// Returns ptr unchanged, with no offset applied and no null check.
    /// </summary>
    internal static unsafe BandSizeInfo* GetBandSizeInfoPointer(BandSizeInfo* ptr)
    {
        return ptr;
    }

    internal static unsafe void ReleaseBandSizeInfoSlot(BandSizeAllocator* allocator, BandSizeInfo* ptr)
    {
    }

    /// <summary>
    /// Empty body; the range between first and last is left as it is.
    /// </summary>
    internal static unsafe void DestroyBandSizeInfoRange(BandSizeInfo* first, BandSizeInfo* last, BandSizeAllocator* allocator)
    {
    }

    /// <summary>
    /// Reinterprets the holder as its ListNodeBaseA part before calling oas, which relies on that
    /// part starting at offset zero of ListHolderA.
    /// </summary>
    internal static unsafe void ReleaseListHolder(ListHolderA* self)
    {
        oas((ListNodeBaseA*)self);
    }

    /// <summary>
    /// Reads the pointer kept in the first eight bytes of self and passes it to hvh with 72 bytes,
    /// the per-node size AllocateListNodes uses.
    /// </summary>
    internal static unsafe void FreeListHolderBuffer(Block16Slot11* self)
    {
        hvh(*(void**)self, 72ul);
    }

    internal static unsafe Block8_045* InitListIterator(Block8_045* self, Block72_003* node, Block16_087* list)
    {
        *(Block72_003**)self = node;
        return self;
    }

    internal static unsafe Block72_003* AllocateListNodes(ListNodeAllocatorA* self, ulong count)
    {
        return (Block72_003*)AllocateCountedBlock(count, 72ul);
    }

    /// <summary>
    /// Counterpart of AllocateListNodes: hvh receives count times 72, so 3 nodes give 216 bytes.
    /// </summary>
    internal static unsafe void DeallocateListNodes(ListNodeAllocatorA* self, Block72_003* ptr, ulong count)
    {
        hvh(ptr, count * 72ul);
    }

    /// <summary>
    /// Single-node form of DeallocateListNodes, always 72 bytes; the allocator is not read.
    /// </summary>
    internal static unsafe void DeallocateListNode(ListNodeAllocatorA* allocator, Block72_003* ptr)
    {
        hvh(ptr, 72ul);
    }

    /// <summary>
    /// Reached through the holder, but only node and the fixed 72-byte size are used.
    /// </summary>
    internal static unsafe void FreeListNode(Block16Slot11* self, Block72_003* node)
    {
        hvh(node, 72ul);
    }

    /// <summary>
    /// Same reinterpret-and-forward pattern as ReleaseListHolder, here handing the ListNodeBaseB
    /// part to ocg.
    /// </summary>
    internal static unsafe void ReleaseListHolderC(ListHolderC* self)
    {
        ocg((ListNodeBaseB*)self);
    }

    internal static unsafe void ReleaseTreeHolder(NativeRecord063* self)
    {
        ocj(self);
    }

    /// <summary>
    /// Passes the pointer held in the first eight bytes to hvh with 56 bytes, the block size
    /// AllocateTreeNodeBlocks uses.
    /// </summary>
    internal static unsafe void FreeTreeHolderBuffer(QueueSlotP* self)
    {
        hvh(*(void**)self, 56ul);
    }

    /// <summary>
    /// 72 bytes matches the Block72_004 size used by AllocateTreeNodes.
    /// </summary>
    internal static unsafe void FreeTreeHolderC(Block16Slot12* self)
    {
        hvh(*(void**)self, 72ul);
    }

    /// <summary>
    /// A pure reinterpretation, so the returned allocator has the same address as self.
    /// </summary>
    internal static unsafe TreeAllocatorA* CastToTreeAllocator(Block24Bytes49* self)
    {
        return (TreeAllocatorA*)self;
    }

    /// <summary>
    /// Slots are 8 bytes each, so 100 slots give hvh 800 bytes.
    /// </summary>
    internal static unsafe void DeallocateTreeSlots(TreeAllocatorA* self, TreeNodeA* ptr, ulong count)
    {
        hvh(ptr, count * 8ul);
    }

    /// <summary>
    /// Same single-pointer store as InitListProxy; vector is ignored.
    /// </summary>
    internal static unsafe Block8Bytes12* InitCuttingTypeHolder(Block8Bytes12* self, CuttingType* arg, _Container_base0* vector)
    {
        *(CuttingType**)self = arg;
        return self;
    }

    /// <summary>
    /// 2305843009213693951 is the largest count whose 8-byte product stays below the overflow
    /// branch in AllocateCountedBlock; self is not read.
    /// </summary>
    internal static unsafe ulong GetTreeMaxCount(NativeRecord063* self)
    {
        return ulong.MaxValue / 8ul;
    }

    internal static unsafe TreeIteratorA* InitTreeIterator(TreeIteratorA* self, TreeNodeB* node, TreeHeadA* list)
    {
        *(TreeNodeB**)self = node;
        return self;
    }

    /// <summary>
    /// Fills the tag and unused-parameter arguments with default values and treats self as the
    /// TreeAllocatorA that odx takes, forwarding first, last and dest unchanged.
    /// </summary>
    internal static unsafe void CopyTreeSlots(NativeRecord063* self, TreeNodeA* first, TreeNodeA* last, TreeNodeA* dest)
    {
        var unused = default(_Unused_parameter);
        var tag = default(_General_ptr_iterator_tag);
        odx(first, last, dest, (TreeAllocatorA*)self, tag, unused);
    }

    /// <summary>
    /// 8-byte slots, so 512 slots are the first count to reach hvk.
    /// </summary>
    internal static unsafe TreeNodeA* AllocateTreeSlots(TreeAllocatorA* self, ulong count)
    {
        return (TreeNodeA*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe Block8_046* InitTreeIteratorB(Block8_046* self, Block72_004* node, Block16_088* list)
    {
        *(Block72_004**)self = node;
        return self;
    }

    internal static unsafe Block72_004* AllocateTreeNodes(TreeNodeAllocatorA* self, ulong count)
    {
        return (Block72_004*)AllocateCountedBlock(count, 72ul);
    }

    /// <summary>
    /// Counterpart of AllocateTreeNodes, with count times 72 bytes.
    /// </summary>
    internal static unsafe void DeallocateTreeNodes(TreeNodeAllocatorA* self, Block72_004* ptr, ulong count)
    {
        hvh(ptr, count * 72ul);
    }

    /// <summary>
    /// Empty body; the slot range is not read or changed.
    /// </summary>
    internal static unsafe void DestroyTreeSlotRange(TreeNodeA* first, TreeNodeA* last, TreeAllocatorA* allocator)
    {
    }

    internal static unsafe void DeallocateTreeNode(TreeNodeAllocatorA* allocator, Block72_004* ptr)
    {
        hvh(ptr, 72ul);
    }

    internal static unsafe void ReleaseTreeNodeBase(ListNodeBaseB* self, _Not_a_node_tag tag)
    {
    }

    internal static unsafe TreeNodeB* AllocateTreeNodeBlocks(TreeNodeAllocatorB* self, ulong count)
    {
        return (TreeNodeB*)AllocateCountedBlock(count, 56ul);
    }

    /// <summary>
    /// Uses the same 56-byte size as AllocateTreeNodeBlocks, so the count must match the one used
    /// at allocation.
    /// </summary>
    internal static unsafe void DeallocateTreeNodeBlocks(TreeNodeAllocatorB* self, TreeNodeB* ptr, ulong count)
    {
        hvh(ptr, count * 56ul);
    }

    /// <summary>
    /// Converts list to TreeNodePtrB by implicit conversion and lets oen fill result. The method
    /// returns the same result pointer the caller passed in.
    /// </summary>
    internal static unsafe TreeNodePtrA* InitTreeNodePtr(SessionBlock* self, TreeNodePtrA* result, TreeNodePtrA list)
    {
        TreeNodePtrB converted = list;
        oen(self, result, converted);
        return result;
    }

    internal static unsafe void FreeTreeNode(Block16Slot12* self, Block72_004* node)
    {
        hvh(node, 72ul);
    }

    /// <summary>
    /// Both RGB variants reinterpret themselves as DataConvert and share oeu, so each must keep its
    /// DataConvert part at offset zero.
    /// </summary>
    internal static unsafe void ReleaseDataConvertRgb(DataConvertRGB* self)
    {
        oeu((DataConvert*)self);
    }

    internal static unsafe void ReleaseDataConvertSlicvRgb(DataConvertSlicvRGB* self)
    {
        oeu((DataConvert*)self);
    }

    /// <summary>
    /// Like the other DestroySlotRange and DestroyPairRange routines, this has an empty body and
    /// leaves the elements between first and last untouched.
    /// </summary>
    internal static unsafe void DestroySlotRange01(OpaqueBlock8Type06* first, OpaqueBlock8Type06* last, SlotAllocatorA* allocator)
    {
    }

    internal static unsafe void DestroySlotRange02(OpaqueBlock8Type75* first, OpaqueBlock8Type75* last, SlotAllocatorB* allocator)
    {
    }

    internal static unsafe void DestroySlotRange03(OpaqueBlock8Type41* first, OpaqueBlock8Type41* last, SlotAllocatorC* allocator)
    {
    }

    internal static unsafe void DestroySlotRange04(OpaqueBlock8Type08* first, OpaqueBlock8Type08* last, SlotAllocatorD* allocator)
    {
    }

    internal static unsafe void DestroySlotRange05(OpaqueBlock8Type22* first, OpaqueBlock8Type22* last, SlotAllocatorE* allocator)
    {
    }

    internal static unsafe void DestroySlotRange06(OpaqueBlock8Type19* first, OpaqueBlock8Type19* last, SlotAllocatorF* allocator)
    {
    }

    internal static unsafe void DestroySlotRange07(OpaqueBlock8Type11* first, OpaqueBlock8Type11* last, SlotAllocatorG* allocator)
    {
    }

    internal static unsafe void DestroySlotRange08(OpaqueBlock8Type14* first, OpaqueBlock8Type14* last, SlotAllocatorH* allocator)
    {
    }

    internal static unsafe void DestroySlotRange09(OpaqueBlock8Type17* first, OpaqueBlock8Type17* last, SlotAllocatorI* allocator)
    {
    }

    internal static unsafe void DestroySlotRange10(OpaqueBlock8Type53* first, OpaqueBlock8Type53* last, SlotAllocatorJ* allocator)
    {
    }

    internal static unsafe void DestroySlotRange11(OpaqueBlock8Type38* first, OpaqueBlock8Type38* last, SlotAllocatorK* allocator)
    {
    }

    internal static unsafe void DestroySlotRange12(OpaqueBlock8Type47* first, OpaqueBlock8Type47* last, SlotAllocatorL* allocator)
    {
    }

    internal static unsafe void DestroySlotRange13(OpaqueBlock8Type44* first, OpaqueBlock8Type44* last, SlotAllocatorM* allocator)
    {
    }

    internal static unsafe void DestroyPairRange01(OpaqueBlock8Type35* first, OpaqueBlock8Type35* last, PairAllocatorA* allocator)
    {
    }

    internal static unsafe void DestroyPairRange02(OpaqueBlock8Type29* first, OpaqueBlock8Type29* last, PairAllocatorB* allocator)
    {
    }

    internal static unsafe void DestroyPairRange03(OpaqueBlock8Type26* first, OpaqueBlock8Type26* last, PairAllocatorC* allocator)
    {
    }

    /// <summary>
    /// The slot allocators share the 8-byte element size, so AllocateSlots01 through
    /// AllocateSlots13 differ only in the pointer type they return.
    /// </summary>
    internal static unsafe OpaqueBlock8Type06* AllocateSlots01(SlotAllocatorA* self, ulong count)
    {
        return (OpaqueBlock8Type06*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type75* AllocateSlots02(SlotAllocatorB* self, ulong count)
    {
        return (OpaqueBlock8Type75*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type41* AllocateSlots03(SlotAllocatorC* self, ulong count)
    {
        return (OpaqueBlock8Type41*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type08* AllocateSlots04(SlotAllocatorD* self, ulong count)
    {
        return (OpaqueBlock8Type08*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type22* AllocateSlots05(SlotAllocatorE* self, ulong count)
    {
        return (OpaqueBlock8Type22*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type19* AllocateSlots06(SlotAllocatorF* self, ulong count)
    {
        return (OpaqueBlock8Type19*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type11* AllocateSlots07(SlotAllocatorG* self, ulong count)
    {
        return (OpaqueBlock8Type11*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type14* AllocateSlots08(SlotAllocatorH* self, ulong count)
    {
        return (OpaqueBlock8Type14*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type17* AllocateSlots09(SlotAllocatorI* self, ulong count)
    {
        return (OpaqueBlock8Type17*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type53* AllocateSlots10(SlotAllocatorJ* self, ulong count)
    {
        return (OpaqueBlock8Type53*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type38* AllocateSlots11(SlotAllocatorK* self, ulong count)
    {
        return (OpaqueBlock8Type38*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type47* AllocateSlots12(SlotAllocatorL* self, ulong count)
    {
        return (OpaqueBlock8Type47*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type44* AllocateSlots13(SlotAllocatorM* self, ulong count)
    {
        return (OpaqueBlock8Type44*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe Record40Yankee* AllocateRecords01(RecordAllocatorA* self, ulong count)
    {
        return (Record40Yankee*)AllocateCountedBlock(count, 40ul);
    }

    internal static unsafe Record40Zulu* AllocateRecords02(RecordAllocatorB* self, ulong count)
    {
        return (Record40Zulu*)AllocateCountedBlock(count, 40ul);
    }

    /// <summary>
    /// Pairs use the same 8-byte element size as the slot allocators; self is ignored.
    /// </summary>
    internal static unsafe OpaqueBlock8Type35* AllocatePairs01(PairAllocatorA* self, ulong count)
    {
        return (OpaqueBlock8Type35*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type29* AllocatePairs02(PairAllocatorB* self, ulong count)
    {
        return (OpaqueBlock8Type29*)AllocateCountedBlock(count, 8ul);
    }

    internal static unsafe OpaqueBlock8Type26* AllocatePairs03(PairAllocatorC* self, ulong count)
    {
        return (OpaqueBlock8Type26*)AllocateCountedBlock(count, 8ul);
    }

    /// <summary>
    /// Reinterprets the holder as its ChainNodeBaseA part before calling oog, which relies on that
    /// part sitting at offset zero.
    /// </summary>
    internal static unsafe void ReleaseChainHolder(ChainHolderA* self)
    {
        oog((ChainNodeBaseA*)self);
    }

    /// <summary>
    /// 72 bytes is the node size AllocateChainNodes uses for Block72_005.
    /// </summary>
    internal static unsafe void FreeChainHolderBuffer(Block16Slot13* self)
    {
        hvh(*(void**)self, 72ul);
    }

    /// <summary>
    /// Writes node into the first eight bytes of self; list is ignored.
    /// </summary>
    internal static unsafe Block8_047* InitChainIterator(Block8_047* self, Block72_005* node, Block16_089* list)
    {
        *(Block72_005**)self = node;
        return self;
    }

    internal static unsafe Block72_005* AllocateChainNodes(ChainNodeAllocatorA* self, ulong count)
    {
        return (Block72_005*)AllocateCountedBlock(count, 72ul);
    }

    internal static unsafe void DeallocateChainNodes(ChainNodeAllocatorA* self, Block72_005* ptr, ulong count)
    {
        // hvh receives count times 72, mirroring AllocateChainNodes.
        hvh(ptr, count * 72ul);
    }

    internal static unsafe void DeallocateChainNode(ChainNodeAllocatorA* allocator, Block72_005* ptr)
    {
        hvh(ptr, 72ul);
    }

    internal static unsafe void FreeChainNode(Block16Slot13* self, Block72_005* node)
    {
        hvh(node, 72ul);
    }

    /// <summary>
    /// Same reinterpret-and-forward pattern, handing the ChainNodeBaseB part to opp.
    /// </summary>
    internal static unsafe void ReleaseChainHolderC(ChainHolderC* self)
    {
        opp((ChainNodeBaseB*)self);
    }

    internal static unsafe void FreeChainHolderD(Block16Slot14* self)
    {
        hvh(*(void**)self, 72ul);
    }

    internal static unsafe Block8_048* InitChainIteratorB(Block8_048* self, Block72_006* node, Block16_090* list)
    {
        *(Block72_006**)self = node;
        return self;
    }

    /// <summary>
    /// Same 72-byte sizing as AllocateChainNodes, but typed for Block72_006.
    /// </summary>
    internal static unsafe Block72_006* AllocateChainNodesB(ChainNodeAllocatorB* self, ulong count)
    {
        return (Block72_006*)AllocateCountedBlock(count, 72ul);
    }

    internal static unsafe void DeallocateChainNodesB(ChainNodeAllocatorB* self, Block72_006* ptr, ulong count)
    {
        hvh(ptr, count * 72ul);
    }

    internal static unsafe void DeallocateChainNodeB(ChainNodeAllocatorB* allocator, Block72_006* ptr)
    {
        hvh(ptr, 72ul);
    }

    internal static unsafe void FreeChainNodeB(Block16Slot14* self, Block72_006* node)
    {
        hvh(node, 72ul);
    }

    internal static unsafe void ReleaseContainerBase12(_Container_base12* self)
    {
    }

    internal static unsafe void ReleaseIteratorBase12(_Iterator_base12* self)
    {
    }

    /// <summary>
    /// Reinterprets the settings as FitRollSettingBase and forwards to orc, relying on that base
    /// part being at offset zero.
    /// </summary>
    internal static unsafe void ReleaseFitRollSettings(FitRollSettingData* self)
    {
        orc((FitRollSettingBase*)self);
    }

    internal static unsafe void ReleaseProxyTagA(ProxyTagA* self)
    {
    }

    internal static unsafe void ReleaseProxyTagB(ProxyTagB* self)
    {
    }

    internal static unsafe void ReleaseProxyTagC(FileStreamState* self)
    {
    }

    /// <summary>
    /// Passes the stored pointer to hvh with 16 bytes, then nulls the slot so the holder no longer
    /// refers to that block.
    /// </summary>
    internal static unsafe void ResetProxyHolder(FileCursorState* self)
    {
        hvh(*(void**)self, 16ul);
        *(void**)self = null;
    }

    /// <summary>
    /// Each bool counts as one byte, so count itself is the byte total passed to hvh.
    /// </summary>
    internal static unsafe void DeallocateBoolArray(BoolArrayHolder* self, bool* ptr, ulong count)
    {
        hvh(ptr, count);
    }
}
