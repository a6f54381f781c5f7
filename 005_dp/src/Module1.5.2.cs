using System;

internal partial class Module1 {
    /// <summary>
    /// Treats the first word of the slot as the owned block and returns it to DeallocateSized as 24
    /// bytes. The slot is not cleared, so the same slot must not be released twice.
    /// </summary>
    internal static unsafe void ReleaseBlock24A(Interop.Layouts.QueueSlotT* self)
    {
        var slot = (PrinterDriver.PrintJobInfo**)self;
        DeallocateSized(slot[0], 24ul);
        return;
    }
    
    /// <summary>
    /// Same as ReleaseBlock24A for the QueueSlotH layout; it reads the pointer through *slot, which
    /// is the same first word as slot[0].
    /// </summary>
    internal static unsafe void ReleaseBlock24B(Interop.Layouts.QueueSlotH* self)
    {
        var slot = (PrinterDriver.PrintJobInfo* *)self;
        DeallocateSized(*slot, 24ul);
        return;
    }
    
    /// <summary>
    /// Frees the block held in the slot's first word as 96 bytes, the node size used by
    /// AllocateNodes96 and ReleaseSingleNode96; the slot keeps its old value.
    /// </summary>
    internal static unsafe void ReleaseBlock96A(Interop.Layouts.Block16Slot29* self)
    {
        var slot = (void**)self;
        DeallocateSized(slot[0], 96ul);
        return;
    }
    
    /// <summary>
    /// Reinterprets the 24-byte block as its allocator with no offset, so both layouts must begin
    /// at the same address.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementAllocatorA* AsNodePointer(Interop.Layouts.Block24Bytes53* self)
    {
        return (Interop.Layouts.ElementAllocatorA*)self;
    }
    
    /// <summary>
    /// Size is _Count * 8. For example, 5 elements give 40 bytes, which must match a block taken
    /// from AllocateNodes8 with the same count.
    /// </summary>
    internal static unsafe void ReleaseElements8(Interop.Layouts.ElementAllocatorA* self, Interop.Layouts.ElementSlotA* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 8ul);
        return;
    }
    
    /// <summary>
    /// Stores only the node pointer in the first word. _Plist is accepted but never stored, so the
    /// result carries no reference back to its list.
    /// </summary>
    internal static unsafe Interop.Layouts.Block8_063* InitializeIteratorNode(Interop.Layouts.Block8_063* self, Interop.Layouts.Block96_021* _Pnode, Interop.Layouts.Block16_105* _Plist)
    {
        var node = (Interop.Layouts.Block96_021**)self;
        node[0] = _Pnode;
        return self;
    }
    
    /// <summary>
    /// The elements in this range need no per-element destruction, so nothing runs and no memory is
    /// touched.
    /// </summary>
    internal static unsafe void ReleaseRangeNoOp(Interop.Layouts.ElementSlotA* _First, Interop.Layouts.ElementSlotA* _Last, Interop.Layouts.ElementAllocatorA* _Al)
    {
        return;
    }
    
    /// <summary>
    /// Frees exactly one 24-byte node; the allocator argument is never read.
    /// </summary>
    internal static unsafe void ReleaseNode24(Interop.Layouts.NodeAllocator24* _Al, Interop.Layouts.ListNode24* _Ptr)
    {
        var node = ((long*)_Ptr);
        DeallocateSized(node, 24ul);
        return;
    }
    
    /// <summary>
    /// Frees exactly one 96-byte node; the allocator argument is never read.
    /// </summary>
    internal static unsafe void ReleaseNode96(Interop.Layouts.NodeAllocator96* _Al, Interop.Layouts.Block96_021* _Ptr)
    {
        var node = ((long*)_Ptr);
        DeallocateSized(node, 96ul);
        return;
    }
    
    /// <summary>
    /// Runs DestroyPurposeIterator on the same address seen as a PrintPurposeIterator. The memory
    /// itself is not freed, and the same pointer is returned.
    /// </summary>
    internal static unsafe dp.discovery.HMNInfo* ReleaseHmnInfo(dp.discovery.HMNInfo* self)
    {
        var iterator = ((Interop.Layouts.PrintPurposeIterator*)self);
        DestroyPurposeIterator(iterator);
        return self;
    }
    
    /// <summary>
    /// Destroys the record by running DestroySessionBlock on the same address; no memory is freed
    /// here.
    /// </summary>
    internal static unsafe void DestroyNodeWrapper(Interop.Layouts.Record64Papa* self)
    {
        var block = (Interop.Layouts.SessionBlockL*)self;
        DestroySessionBlock(block);
        return;
    }
    
    /// <summary>
    /// Delegates all cleanup to TidyNodeRecord on the same record.
    /// </summary>
    internal static unsafe void ClearNodeHolder(Interop.Layouts.NativeRecord062* self)
    {
        TidyNodeRecord(self);
        return;
    }
    
    /// <summary>
    /// Frees the block held in the slot's first word as 48 bytes, matching AllocateNodes48 for a
    /// single node.
    /// </summary>
    internal static unsafe void ReleaseBlock48(Interop.Layouts.QueueSlotO* self)
    {
        var slot = (void**)self;
        DeallocateSized(slot[0], 48ul);
        return;
    }
    
    /// <summary>
    /// Pointer reinterpretation only; the record's first bytes must be laid out as
    /// ElementAllocatorB.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementAllocatorB* AsNodeHolder(Interop.Layouts.Block24Bytes48* self)
    {
        return (Interop.Layouts.ElementAllocatorB*)self;
    }
    
    /// <summary>
    /// Releases _Count 8-byte elements, for example 16 elements as 128 bytes. The count must equal
    /// the one given to AllocateNodeBlock.
    /// </summary>
    internal static unsafe void ReleaseWideElements(Interop.Layouts.ElementAllocatorB* self, Interop.Layouts.ElementSlotB* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 8ul);
        return;
    }
    
    /// <summary>
    /// Writes the node pointer into the first word and ignores _Plist; returns self.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementSlotC* InitializeListNode(Interop.Layouts.ElementSlotC* self, Interop.Layouts.ListNode24B* _Pnode, Interop.Layouts.ListHeadC* _Plist)
    {
        var node = (Interop.Layouts.ListNode24B**)self;
        node[0] = _Pnode;
        return self;
    }
    
    /// <summary>
    /// Same pattern as InitializeListNode for 24-byte ListNode24 nodes: only _Pnode is stored.
    /// </summary>
    internal static unsafe Interop.Layouts.NodeRefA* InitializeTreeNode(Interop.Layouts.NodeRefA* self, Interop.Layouts.ListNode24* _Pnode, Interop.Layouts.ListHeadA* _Plist)
    {
        var node = (Interop.Layouts.ListNode24**)self;
        node[0] = _Pnode;
        return self;
    }
    
    /// <summary>
    /// 2305843009213693951 is 2^61 − 1, which is ulong.MaxValue / 8 rounded down: the largest count
    /// of 8-byte elements whose byte size still fits a ulong. It is the same bound the 8-byte
    /// allocate routines check.
    /// </summary>
    internal static unsafe ulong MaxElementCountA(Interop.Layouts.NativeRecord060* self)
    {
        return 2305843009213693951ul;
    }
    
    /// <summary>
    /// Same 8-byte element bound as MaxElementCountA; the record argument is never read.
    /// </summary>
    internal static unsafe ulong MaxElementCountB(Interop.Layouts.NativeRecord067* self)
    {
        return 2305843009213693951ul;
    }
    
    /// <summary>
    /// Same 8-byte element bound; the record argument is never read.
    /// </summary>
    internal static unsafe ulong MaxElementCountC(Interop.Layouts.NativeRecord062* self)
    {
        return 2305843009213693951ul;
    }
    
    /// <summary>
    /// Reinterprets the record as its ElementAllocatorC and hands the range [_First, _Last) and
    /// _Dest to UninitializedMoveC.
    /// </summary>
    internal static unsafe void CopyRangeToBuffer(Interop.Layouts.NativeRecord060* self, Interop.Layouts.ElementSlotC* _First, Interop.Layouts.ElementSlotC* _Last, Interop.Layouts.ElementSlotC* _Dest)
    {
        // These tag locals are never assigned. C# accepts that only for structs without fields, so
        // they carry no data and only select the UninitializedMove overload.
        Interop.Layouts._Unused_parameter unused;
        Interop.Layouts._General_ptr_iterator_tag tag;
        UninitializedMoveC(_First, _Last, _Dest, (Interop.Layouts.ElementAllocatorC*)self, tag, unused);
        return;
    }
    
    internal static unsafe Interop.Layouts.ElementSlotC* AllocateBlocks8A(Interop.Layouts.ElementAllocatorC* self, ulong _Count)
    {
        // The multiply wraps silently on overflow; the check below replaces any wrapped result.
        ulong size = unchecked(_Count * 8ul);
        // For example, _Count = 2^61 makes the product wrap to 0, but the count is above the
        // bound, so the request becomes ulong.MaxValue bytes instead of a zero-byte block.
        if (2305843009213693951ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        // The comparison is >=, so a request of exactly 4096 bytes already takes the
        // AllocateAligned path.
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            // A zero count yields null. The matching release then passes size 0 to
            // DeallocateSized.
            block = null;
        }
        return (Interop.Layouts.ElementSlotC*)block;
    }
    
    /// <summary>
    /// Same as CopyRangeToBuffer, but the record is viewed as ElementAllocatorA and the range goes
    /// to UninitializedMoveA.
    /// </summary>
    internal static unsafe void CopyRangeWide(Interop.Layouts.NativeRecord067* self, Interop.Layouts.ElementSlotA* _First, Interop.Layouts.ElementSlotA* _Last, Interop.Layouts.ElementSlotA* _Dest)
    {
        Interop.Layouts._Unused_parameter unused;
        Interop.Layouts._General_ptr_iterator_tag tag;
        UninitializedMoveA(_First, _Last, _Dest, (Interop.Layouts.ElementAllocatorA*)self, tag, unused);
        return;
    }
    
    /// <summary>
    /// Same saturating 8-byte allocation as AllocateBlocks8A, returned as ElementSlotA;
    /// ReleaseElements8 frees these blocks with the same count.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementSlotA* AllocateNodes8(Interop.Layouts.ElementAllocatorA* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 8ul);
        if (2305843009213693951ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.ElementSlotA*)block;
    }
    
    /// <summary>
    /// Views the record as ElementAllocatorB and forwards the range to UninitializedMoveB; the
    /// empty tag values only pick the overload.
    /// </summary>
    internal static unsafe void CopyNodeRange(Interop.Layouts.NativeRecord062* self, Interop.Layouts.ElementSlotB* _First, Interop.Layouts.ElementSlotB* _Last, Interop.Layouts.ElementSlotB* _Dest)
    {
        Interop.Layouts._Unused_parameter unused;
        Interop.Layouts._General_ptr_iterator_tag tag;
        UninitializedMoveB(_First, _Last, _Dest, (Interop.Layouts.ElementAllocatorB*)self, tag, unused);
        return;
    }
    
    /// <summary>
    /// Same 8-byte saturating allocation again, for ElementSlotB. ReleaseWideElements must be given
    /// the same _Count.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementSlotB* AllocateNodeBlock(Interop.Layouts.ElementAllocatorB* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 8ul);
        if (2305843009213693951ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.ElementSlotB*)block;
    }
    
    /// <summary>
    /// Stores the 48-byte node pointer in the first word; _Plist is unused.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementSlotB* InitializeNodeHead(Interop.Layouts.ElementSlotB* self, Interop.Layouts.ListNode48* _Pnode, Interop.Layouts.ListHeadB* _Plist)
    {
        var node = (Interop.Layouts.ListNode48**)self;
        node[0] = _Pnode;
        return self;
    }
    
    internal static unsafe Interop.Layouts.Block96_021* AllocateNodes96(Interop.Layouts.NodeAllocator96* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 96ul);
        if (192153584101141162ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.Block96_021*)block;
    }
    
    /// <summary>
    /// Frees _Count * 96 bytes, for example 3 nodes as 288 bytes; the count must equal the one used
    /// with AllocateNodes96.
    /// </summary>
    internal static unsafe void ReleaseNodes96(Interop.Layouts.NodeAllocator96* self, Interop.Layouts.Block96_021* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 96ul);
        return;
    }
    
    /// <summary>
    /// ElementSlotB ranges need no destruction, so this does nothing.
    /// </summary>
    internal static unsafe void DestroyNodeRangeNoOp(Interop.Layouts.ElementSlotB* _First, Interop.Layouts.ElementSlotB* _Last, Interop.Layouts.ElementAllocatorB* _Al)
    {
        return;
    }
    
    /// <summary>
    /// This overload for _Not_a_node_tag does nothing with either argument.
    /// </summary>
    internal static unsafe void MarkNodeAsNotANode(Interop.Layouts.SessionBlockL* self, Interop.Layouts._Not_a_node_tag tag)
    {
        return;
    }
    
    /// <summary>
    /// Does nothing; the tag argument exists only to select this overload.
    /// </summary>
    internal static unsafe void MarkCellAsNotANode(Interop.Layouts.SessionBlockJ* self, Interop.Layouts._Not_a_node_tag tag)
    {
        return;
    }
    
    /// <summary>
    /// Does nothing; there is no state to update for a header marked as not a node.
    /// </summary>
    internal static unsafe void MarkHeaderAsNotANode(Interop.Layouts.NodeListHeader* self, Interop.Layouts._Not_a_node_tag tag)
    {
        return;
    }
    
    internal static unsafe Interop.Layouts.ListNode48* AllocateNodes48(Interop.Layouts.NodeAllocator48* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 48ul);
        if (384307168202282325ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.ListNode48*)block;
    }
    
    /// <summary>
    /// Frees _Count * 48 bytes; it pairs with AllocateNodes48 and needs the same count.
    /// </summary>
    internal static unsafe void ReleaseNodes48(Interop.Layouts.NodeAllocator48* self, Interop.Layouts.ListNode48* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 48ul);
        return;
    }
    
    internal static unsafe Interop.Layouts.ListNode24B* AllocateNodes24(Interop.Layouts.NodeAllocator24B* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 24ul);
        if (768614336404564650ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.ListNode24B*)block;
    }
    
    /// <summary>
    /// Frees _Count * 24 bytes of ListNode24B storage; the count must equal the one given to
    /// AllocateNodes24.
    /// </summary>
    internal static unsafe void ReleaseNodes24(Interop.Layouts.NodeAllocator24B* self, Interop.Layouts.ListNode24B* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 24ul);
        return;
    }
    
    /// <summary>
    /// Same 24-byte saturating allocation as AllocateNodes24, typed as ListNode24; single nodes
    /// from it are released by ReleaseNode24.
    /// </summary>
    internal static unsafe Interop.Layouts.ListNode24* AllocateItems24(Interop.Layouts.NodeAllocator24* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 24ul);
        if (768614336404564650ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.ListNode24*)block;
    }
    
    /// <summary>
    /// Frees _Count * 24 bytes of ListNode24 storage.
    /// </summary>
    internal static unsafe void ReleaseItems24(Interop.Layouts.NodeAllocator24* self, Interop.Layouts.ListNode24* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 24ul);
        return;
    }
    
    /// <summary>
    /// Converts the by-value iterator to a ConstIteratorA local, which needs an implicit conversion
    /// between the two layouts, and lets InitReverseIteratorA fill result. The same result pointer
    /// is returned.
    /// </summary>
    internal static unsafe Interop.Layouts.ReverseIteratorA* AssignFromList(Interop.Layouts.SessionBlockE* self, Interop.Layouts.ReverseIteratorA* result, Interop.Layouts.ReverseIteratorA _Plist)
    {
        Interop.Layouts.ConstIteratorA iterator = _Plist;
        InitReverseIteratorA(self, result, iterator);
        return result;
    }
    
    /// <summary>
    /// Frees one 96-byte node; the owning slot is not read or changed.
    /// </summary>
    internal static unsafe void ReleaseSingleNode96(Interop.Layouts.Block16Slot29* self, Interop.Layouts.Block96_021* _Pnode)
    {
        DeallocateSized((void*)_Pnode, 96ul);
        return;
    }
    
    internal static unsafe Interop.Layouts.Block72_015* AllocateNodes72(Interop.Layouts.NodeAllocator72A* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 72ul);
        if (256204778801521550ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.Block72_015*)block;
    }
    
    /// <summary>
    /// Frees _Count * 72 bytes of Block72_015 storage allocated by AllocateNodes72.
    /// </summary>
    internal static unsafe void ReleaseNodes72(Interop.Layouts.NodeAllocator72A* self, Interop.Layouts.Block72_015* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 72ul);
        return;
    }
    
    /// <summary>
    /// Frees a single 72-byte node; the slot argument is not used.
    /// </summary>
    internal static unsafe void ReleaseSingleNode72(Interop.Layouts.Block16Slot23* self, Interop.Layouts.Block72_015* _Pnode)
    {
        DeallocateSized((void*)_Pnode, 72ul);
        return;
    }
    
    /// <summary>
    /// Ignores the byte range entirely; no byte between first and last is read.
    /// </summary>
    internal static unsafe void ConsumeBytes(Interop.Layouts.NativeRecord130* self, byte* first, byte* last)
    {
        return;
    }
    
    /// <summary>
    /// Releases only when the first word is nonzero; both self and the raw value go to
    /// ReleaseSharedA. The slot is not zeroed here.
    /// </summary>
    internal static unsafe void ResetOwnedPointer(Interop.Layouts.Record8RomeoPrime* self)
    {
        var slot = ((long*)self);
        long pointer = slot[0];
        if (pointer != 0L) {
            ReleaseSharedA((Interop.Layouts.SharedHolderA*)self, pointer);
        }
        return;
    }
    
    /// <summary>
    /// Same as ResetOwnedPointer, but uses ReleaseSharedB for the SharedHolderB layout.
    /// </summary>
    internal static unsafe void ResetOwnedPointerB(Interop.Layouts.Record8SierraPrime* self)
    {
        var slot = ((long*)self);
        long pointer = slot[0];
        if (pointer != 0L) {
            ReleaseSharedB((Interop.Layouts.SharedHolderB*)self, pointer);
        }
        return;
    }
    
    /// <summary>
    /// The new pointer is stored before the old manager is destroyed, so the slot never points at a
    /// manager that is being torn down. When the slot was empty, only the store happens.
    /// </summary>
    internal static unsafe void ReplacePrintJobManager(Interop.Layouts.Record8India* self, PrinterDriver.PrintJobFileManager* _Ptr)
    {
        var slot = (PrinterDriver.PrintJobFileManager**)self;
        PrinterDriver.PrintJobFileManager* previous = slot[0];
        slot[0] = _Ptr;
        if (previous != null) {
            DestroyPrintJobFileManager(previous);
            // The manager is freed as a 96-byte object, the same size ReleasePrintJobManager uses.
            delete((void*)previous, 96ul);
        }
        return;
    }
    
    /// <summary>
    /// Destroys and frees the held manager but leaves its address in the slot, so nothing may use
    /// the slot afterwards.
    /// </summary>
    internal static unsafe void ReleasePrintJobManager(Interop.Layouts.Record8India* self)
    {
        var slot = (PrinterDriver.PrintJobFileManager**)self;
        PrinterDriver.PrintJobFileManager* manager = slot[0];
        if (manager != null) {
            DestroyPrintJobFileManager(manager);
            delete((void*)manager, 96ul);
        }
        return;
    }
    
    /// <summary>
    /// Runs DestroyHalftoneBuffer on the same address seen as a HalftoneBufferBlock; no memory is
    /// freed.
    /// </summary>
    internal static unsafe void DestroyPrintJobNode(Interop.Layouts.OperationBlock* self)
    {
        var buffer = (Interop.Layouts.HalftoneBufferBlock*)self;
        DestroyHalftoneBuffer(buffer);
        return;
    }
    
    /// <summary>
    /// Runs DestroyHalftoneBufferB on the same address; the block's storage stays allocated.
    /// </summary>
    internal static unsafe void DestroyPrintOptionNode(Interop.Layouts.VariableManagerBlock* self)
    {
        var buffer = (Interop.Layouts.HalftoneBufferBlockB*)self;
        DestroyHalftoneBufferB(buffer);
        return;
    }
    
    /// <summary>
    /// Forwards to DestroyPrintBufferB through a pointer reinterpretation.
    /// </summary>
    internal static unsafe void DestroyPrintDataNode(Interop.Layouts.JobBlock* self)
    {
        var buffer = (Interop.Layouts.PrintBufferBlockB*)self;
        DestroyPrintBufferB(buffer);
        return;
    }
    
    /// <summary>
    /// Forwards to DestroyCompositeBufferB through a pointer reinterpretation.
    /// </summary>
    internal static unsafe void DestroyPrintQueueNode(Interop.Layouts.SettingManagerBlock* self)
    {
        var buffer = (Interop.Layouts.CompositeBufferBlockB*)self;
        DestroyCompositeBufferB(buffer);
        return;
    }
    
    /// <summary>
    /// Forwards to DestroyPrintBuffer through a pointer reinterpretation.
    /// </summary>
    internal static unsafe void DestroyPrintTaskNode(Interop.Layouts.SanitizerBlock* self)
    {
        var buffer = (Interop.Layouts.PrintBufferBlock*)self;
        DestroyPrintBuffer(buffer);
        return;
    }
    
    /// <summary>
    /// Forwards to DestroyCompositeBuffer through a pointer reinterpretation.
    /// </summary>
    internal static unsafe void DestroyPrintRecordNode(Interop.Layouts.EnvironmentBlock* self)
    {
        var buffer = (Interop.Layouts.CompositeBufferBlock*)self;
        DestroyCompositeBuffer(buffer);
        return;
    }
    
    /// <summary>
    /// A zero first word means no operation has been set, and NotInitialized is returned without
    /// waiting. Otherwise the raw value is passed to WaitPrintOperation and its result is returned
    /// unchanged.
    /// </summary>
    internal static unsafe PrinterDriver.Result GetPrintOperationResult(dp.print.PrintOperation* self)
    {
        long operation = ((long*)self)[0];
        bool hasOperation = operation != 0L;
        if (!hasOperation) {
            return PrinterDriver.Result.NotInitialized;
        }
        return WaitPrintOperation(operation);
    }
    
    /// <summary>
    /// Destroys and frees the controller as a 472-byte object when the slot is nonzero; the slot
    /// keeps its old value.
    /// </summary>
    internal static unsafe void ReleasePrintOperationController(Interop.Layouts.Record8TangoPrime* self)
    {
        var slot = ((long*)self);
        long address = slot[0];
        if (address != 0L) {
            var controller = (dp.print.PrintOperationController*)address;
            DestroyPrintOperationController(controller);
            delete((void*)controller, 472ul);
        }
        return;
    }
    
    /// <summary>
    /// Direct call of DestroyCompositeBuffer with no reinterpretation.
    /// </summary>
    internal static unsafe void DestroyPrintOutputNode(Interop.Layouts.CompositeBufferBlock* self)
    {
        DestroyCompositeBuffer(self);
        return;
    }
    
    /// <summary>
    /// Direct call of DestroyPrintBuffer.
    /// </summary>
    internal static unsafe void DestroyPrintProcessNode(Interop.Layouts.PrintBufferBlock* self)
    {
        DestroyPrintBuffer(self);
        return;
    }
    
    /// <summary>
    /// Direct call of DestroyCompositeBufferB.
    /// </summary>
    internal static unsafe void DestroyPrintJobQueueNode(Interop.Layouts.CompositeBufferBlockB* self)
    {
        DestroyCompositeBufferB(self);
        return;
    }
    
    /// <summary>
    /// Direct call of DestroyPrintBufferB.
    /// </summary>
    internal static unsafe void DestroyPrintFormatNode(Interop.Layouts.PrintBufferBlockB* self)
    {
        DestroyPrintBufferB(self);
        return;
    }
    
    /// <summary>
    /// Direct call of DestroyHalftoneBufferB.
    /// </summary>
    internal static unsafe void DestroyPrintPageNode(Interop.Layouts.HalftoneBufferBlockB* self)
    {
        DestroyHalftoneBufferB(self);
        return;
    }
    
    /// <summary>
    /// Direct call of DestroyHalftoneBuffer.
    /// </summary>
    internal static unsafe void DestroyPrintSheetNode(Interop.Layouts.HalftoneBufferBlock* self)
    {
        DestroyHalftoneBuffer(self);
        return;
    }
    
    /// <summary>
    /// Passes self and the nonzero first word to ReleaseSharedC; an empty slot is left alone.
    /// </summary>
    internal static unsafe void ResetPrintJobFileSet(Interop.Layouts.Record8UniformPrime* self)
    {
        var slot = ((long*)self);
        long pointer = slot[0];
        if (pointer != 0L) {
            ReleaseSharedC((Interop.Layouts.SharedHolderC*)self, pointer);
        }
        return;
    }
    
    /// <summary>
    /// Destroys the held file and frees it as 24 bytes, the same size ReplacePrintJobFileHolder
    /// uses; the slot is not cleared.
    /// </summary>
    internal static unsafe void ReleasePrintJobFile(Interop.Layouts.Record8QuebecPrime* self)
    {
        var slot = (dp.print.PrintJobFile**)self;
        dp.print.PrintJobFile* file = slot[0];
        if (file != null) {
            DestroyPrintJobFile(file);
            delete((void*)file, 24ul);
        }
        return;
    }
    
    /// <summary>
    /// Runs DestroyImageTile on the same address seen as an ImageTileBlock.
    /// </summary>
    internal static unsafe void DestroyPrintContextNode(Interop.Layouts.JobDataCreatorBlock* self)
    {
        var tile = (Interop.Layouts.ImageTileBlock*)self;
        DestroyImageTile(tile);
        return;
    }
    
    /// <summary>
    /// The context's first word is treated as a GC handle slot. FreeGcHandle frees that handle and
    /// zeroes the word.
    /// </summary>
    internal static unsafe void DisposeContextHandle(dp.print.Context* self)
    {
        FreeGcHandle((UsbPortInfo*)self);
        return;
    }
    
    /// <summary>
    /// Direct call of DestroyImageTile.
    /// </summary>
    internal static unsafe void DestroyPrintJobNodeDirect(Interop.Layouts.ImageTileBlock* self)
    {
        DestroyImageTile(self);
        return;
    }
    
    /// <summary>
    /// Destroys and frees the creator as 904 bytes, the same size ReplaceJobDataCreator uses, when
    /// the slot is nonzero.
    /// </summary>
    internal static unsafe void ReleaseJobDataCreator(Interop.Layouts.Record8NovemberPrime* self)
    {
        var slot = ((long*)self);
        long address = slot[0];
        if (address != 0L) {
            var creator = (dp.print.JobDataCreator*)address;
            DestroyJobDataCreator(creator);
            delete((void*)creator, 904ul);
        }
        return;
    }
    
    /// <summary>
    /// The first word of self must hold an allocated GCHandle, normally one from AllocGcHandle.
    /// Casting IntPtr.Zero to GCHandle throws InvalidOperationException, so a second call after the
    /// word is zeroed throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGcHandle(UsbPortInfo* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Free runs before the word is zeroed. If Free throws, the word still holds the old handle
        // value.
        handle.Free();
        *((long*)self) = 0L;
    }
    
    /// <summary>
    /// GCHandle.Alloc(null) creates a Normal handle with no target. Its IntPtr is written into the
    /// first word of self, and whatever was there before is overwritten without being freed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe UsbPortInfo* AllocGcHandle(UsbPortInfo* self)
    {
        System.IntPtr handlePointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)self = handlePointer.ToPointer();
        return self;
    }
    
    /// <summary>
    /// Stores the new process pointer first, then hands self and the previous pointer to
    /// ReleaseSharedC; nothing is released when the slot was empty.
    /// </summary>
    internal static unsafe void ReplacePrintProccess(Interop.Layouts.Record8UniformPrime* self, dp.print.PrintProccess* _Ptr)
    {
        var slot = (dp.print.PrintProccess**)self;
        dp.print.PrintProccess* previous = slot[0];
        slot[0] = _Ptr;
        if (previous != null) {
            ReleaseSharedC((Interop.Layouts.SharedHolderC*)self, previous);
        }
        return;
    }
    
    /// <summary>
    /// Moves ownership: the source slot is nulled before the target is written. When self and
    /// _Right are the same slot, the trace is info = p, slot = null, slot = p, so the pointer
    /// survives. Any pointer already in self is overwritten without being released.
    /// </summary>
    internal static unsafe Interop.Layouts.Record8Juliet* MoveFromPointer(Interop.Layouts.Record8Juliet* self, Interop.Layouts.Record8Juliet* _Right)
    {
        var source = (PrinterDriver.PrintJobInfo**)_Right;
        PrinterDriver.PrintJobInfo* info = source[0];
        source[0] = null;
        var target = (PrinterDriver.PrintJobInfo**)self;
        target[0] = info;
        return self;
    }
    
    /// <summary>
    /// Swaps in the new creator first, then destroys the old one and frees it as 904 bytes.
    /// </summary>
    internal static unsafe void ReplaceJobDataCreator(Interop.Layouts.Record8NovemberPrime* self, dp.print.JobDataCreator* _Ptr)
    {
        var slot = (dp.print.JobDataCreator**)self;
        dp.print.JobDataCreator* previous = slot[0];
        slot[0] = _Ptr;
        if (previous != null) {
            DestroyJobDataCreator(previous);
            delete((void*)previous, 904ul);
        }
        return;
    }
    
    /// <summary>
    /// Reads the GCHandle stored by AllocGcHandle and casts its Target to Canvas. A handle that
    /// still has a null Target returns null, and a Target of another type throws
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.Canvas GetCanvasFromHandle(UsbPortInfo* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (System.Windows.Controls.Canvas)handle.Target;
    }
    
    /// <summary>
    /// Returns the byte pointer unchanged.
    /// </summary>
    internal static unsafe byte* IdentityBytePointer(byte* _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// Neither the allocator nor the pointer is used.
    /// </summary>
    internal static unsafe void NoOpAssignBytePointer(Interop.Layouts.ByteBlock* allocator, byte* _Ptr)
    {
        return;
    }
    
    /// <summary>
    /// The bool is marshaled as one byte. Only when _Dealloc is true is self freed as 40 bytes; no
    /// destroy routine runs in either case.
    /// </summary>
    internal static unsafe void ReleaseFixedBlock40(Interop.Layouts.TextureRecord* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc) {
            delete((void*)self, 40ul);
        }
        return;
    }
    
    /// <summary>
    /// The process object's first word is passed by value as the handle to RunPrintProccessJob,
    /// together with data, and that result is returned.
    /// </summary>
    internal static unsafe PrinterDriver.Result ForwardPrintProccessData(dp.print.PrintProccess* self, Interop.Layouts.NativeRecord130* data)
    {
        return RunPrintProccessJob(*(long*)self, data);
    }
    
    /// <summary>
    /// Passes the first word to RunPrintProccess and returns its result; nothing is cached.
    /// </summary>
    internal static unsafe PrinterDriver.Result GetPrintProccessState(dp.print.PrintProccess* self)
    {
        return RunPrintProccess(*(long*)self);
    }
    
    /// <summary>
    /// Returns the result of EndPrintProccessPage for the handle in the first word.
    /// </summary>
    internal static unsafe PrinterDriver.Result GetPrintProccessMode(dp.print.PrintProccess* self)
    {
        return EndPrintProccessPage(*(long*)self);
    }
    
    /// <summary>
    /// Returns the result of BeginPrintProccessPage for the handle in the first word.
    /// </summary>
    internal static unsafe PrinterDriver.Result GetPrintProccessCode(dp.print.PrintProccess* self)
    {
        return BeginPrintProccessPage(*(long*)self);
    }
    
    /// <summary>
    /// Returns IsPrintProccessCompleted for the handle in the first word, marshaled as a one-byte
    /// bool.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPrintProccessActive(dp.print.PrintProccess* self)
    {
        return IsPrintProccessCompleted(*(long*)self);
    }
    
    /// <summary>
    /// Stores the new file first, then destroys the previous one and frees it as 24 bytes.
    /// </summary>
    internal static unsafe void ReplacePrintJobFileHolder(Interop.Layouts.Record8QuebecPrime* self, dp.print.PrintJobFile* _Ptr)
    {
        var slot = (dp.print.PrintJobFile**)self;
        dp.print.PrintJobFile* previous = slot[0];
        slot[0] = _Ptr;
        if (previous != null) {
            DestroyPrintJobFile(previous);
            delete((void*)previous, 24ul);
        }
        return;
    }
    
    /// <summary>
    /// Direct call of DestroyNativeRecord066.
    /// </summary>
    internal static unsafe void DestroyPrintFileNode(Interop.Layouts.NativeRecord066* self)
    {
        DestroyNativeRecord066(self);
        return;
    }
    
    /// <summary>
    /// Frees the block held in the slot's first word as 56 bytes, the ListNode56 node size.
    /// </summary>
    internal static unsafe void ReleaseBlock56(Interop.Layouts.QueueSlotS* self)
    {
        var slot = (void**)self;
        DeallocateSized(slot[0], 56ul);
        return;
    }
    
    /// <summary>
    /// Reinterprets the 24-byte block as its ElementAllocatorD at the same address.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementAllocatorD* AsPrintNodeHolder(Interop.Layouts.Block24Bytes52* self)
    {
        return (Interop.Layouts.ElementAllocatorD*)self;
    }
    
    /// <summary>
    /// Frees _Count * 8 bytes; the count must equal the one given to AllocatePointerBlock8.
    /// </summary>
    internal static unsafe void ReleasePointerBlock8(Interop.Layouts.ElementAllocatorD* self, Interop.Layouts.ElementSlotD* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 8ul);
        return;
    }
    
    /// <summary>
    /// Same 2^61 − 1 bound as the other 8-byte element records; the argument is never read.
    /// </summary>
    internal static unsafe ulong MaxElementCountD(Interop.Layouts.NativeRecord066* self)
    {
        return 2305843009213693951ul;
    }
    
    /// <summary>
    /// Writes the 56-byte node pointer into the first word; _Plist is ignored.
    /// </summary>
    internal static unsafe Interop.Layouts.NodeRefC* InitializeNodeRef(Interop.Layouts.NodeRefC* self, Interop.Layouts.ListNode56* _Pnode, Interop.Layouts.ListHeadD* _Plist)
    {
        var node = (Interop.Layouts.ListNode56**)self;
        node[0] = _Pnode;
        return self;
    }
    
    /// <summary>
    /// Views the record as ElementAllocatorD and forwards the range to UninitializedMoveD with
    /// empty tag values.
    /// </summary>
    internal static unsafe void CopyPointerRange(Interop.Layouts.NativeRecord066* self, Interop.Layouts.ElementSlotD* _First, Interop.Layouts.ElementSlotD* _Last, Interop.Layouts.ElementSlotD* _Dest)
    {
        Interop.Layouts._Unused_parameter unused;
        Interop.Layouts._General_ptr_iterator_tag tag;
        UninitializedMoveD(_First, _Last, _Dest, (Interop.Layouts.ElementAllocatorD*)self, tag, unused);
        return;
    }
    
    /// <summary>
    /// Same 8-byte saturating allocation as AllocateBlocks8A, typed as ElementSlotD.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementSlotD* AllocatePointerBlock8(Interop.Layouts.ElementAllocatorD* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 8ul);
        if (2305843009213693951ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.ElementSlotD*)block;
    }
    
    internal static unsafe Interop.Layouts.Block72_016* AllocateBlocks72(Interop.Layouts.NodeAllocator72B* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 72ul);
        if (256204778801521550ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.Block72_016*)block;
    }
    
    /// <summary>
    /// Frees _Count * 72 bytes of Block72_016 storage.
    /// </summary>
    internal static unsafe void ReleaseBlocks72(Interop.Layouts.NodeAllocator72B* self, Interop.Layouts.Block72_016* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 72ul);
        return;
    }
    
    /// <summary>
    /// ElementSlotD ranges need no destruction, so this returns immediately.
    /// </summary>
    internal static unsafe void DestroyPointerRange(Interop.Layouts.ElementSlotD* _First, Interop.Layouts.ElementSlotD* _Last, Interop.Layouts.ElementAllocatorD* _Al)
    {
        return;
    }
    
    internal static unsafe Interop.Layouts.ListNode56* AllocateBlocks56(Interop.Layouts.NodeAllocator56* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 56ul);
        if (329406144173384850ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.ListNode56*)block;
    }
    
    /// <summary>
    /// Frees _Count * 56 bytes; the count must equal the one given to AllocateBlocks56.
    /// </summary>
    internal static unsafe void ReleaseBlocks56(Interop.Layouts.NodeAllocator56* self, Interop.Layouts.ListNode56* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 56ul);
        return;
    }
    
    /// <summary>
    /// Frees one 72-byte Block72_016 node; the slot is not read.
    /// </summary>
    internal static unsafe void ReleaseNode72(Interop.Layouts.Block16Slot24* self, Interop.Layouts.Block72_016* _Pnode)
    {
        DeallocateSized((void*)_Pnode, 72ul);
        return;
    }
    
    /// <summary>
    /// Same conversion-then-init pattern as AssignFromList, using ConstIteratorB and
    /// InitReverseIteratorB.
    /// </summary>
    internal static unsafe Interop.Layouts.ReverseIteratorB* AssignFromPointerList(Interop.Layouts.SessionBlockD* self, Interop.Layouts.ReverseIteratorB* result, Interop.Layouts.ReverseIteratorB _Plist)
    {
        Interop.Layouts.ConstIteratorB iterator = _Plist;
        InitReverseIteratorB(self, result, iterator);
        return result;
    }
    
    /// <summary>
    /// Same saturating 72-byte allocation, typed as Block72_017.
    /// </summary>
    internal static unsafe Interop.Layouts.Block72_017* AllocateBlocks72Items(Interop.Layouts.NodeAllocator72C* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 72ul);
        if (256204778801521550ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.Block72_017*)block;
    }
    
    /// <summary>
    /// Frees _Count * 72 bytes of Block72_017 storage.
    /// </summary>
    internal static unsafe void ReleaseBlocks72Items(Interop.Layouts.NodeAllocator72C* self, Interop.Layouts.Block72_017* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 72ul);
        return;
    }
    
    internal static unsafe Interop.Layouts.OpaqueBlock40Type48* AllocateBlocks40(Interop.Layouts.BlockAllocator40* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 40ul);
        if (461168601842738790ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.OpaqueBlock40Type48*)block;
    }
    
    /// <summary>
    /// Does nothing; only the tag type matters.
    /// </summary>
    internal static unsafe void MarkNodeNotANodeB(Interop.Layouts.PointerArrayD* self, Interop.Layouts._Not_a_node_tag tag)
    {
        return;
    }
    
    /// <summary>
    /// Frees one 72-byte Block72_017 node.
    /// </summary>
    internal static unsafe void ReleaseNode72B(Interop.Layouts.Block16Slot25* self, Interop.Layouts.Block72_017* _Pnode)
    {
        DeallocateSized((void*)_Pnode, 72ul);
        return;
    }
    
    /// <summary>
    /// Returns true only when both statuses are Setable and the values match. Because &amp;&amp;
    /// short-circuits, MatchesResultValues runs only when both statuses are Setable. self is never
    /// read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CanTransitionSettingValue(dp.print.ValueSettingBase* self, PrinterDriver.PrintSettingStatus oldStatus, PrinterDriver.PrintSettingStatus newStatus, Interop.Layouts.PrintPurposeIterator* oldValue, Interop.Layouts.ResultFh* newValues)
    {
        if (oldStatus == PrinterDriver.PrintSettingStatus.Setable && newStatus == PrinterDriver.PrintSettingStatus.Setable && MatchesResultValues(oldValue, newValues)) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Same rule as CanTransitionSettingValue, with MatchesSetableValues comparing the old value
    /// against the string value set.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CanTransitionStringSetting(dp.print.ValueSettingBase* self, PrinterDriver.PrintSettingStatus oldStatus, PrinterDriver.PrintSettingStatus newStatus, Interop.Layouts.PrintPurposeIterator* oldValue, PrinterDriver.StringSetableValue* newValues)
    {
        if (oldStatus == PrinterDriver.PrintSettingStatus.Setable && newStatus == PrinterDriver.PrintSettingStatus.Setable && MatchesSetableValues(oldValue, newValues)) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Same Setable-to-Setable rule; the IntTuple is compared against the SizeRange through the
    /// MatchesSetableValues overload.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CanTransitionSizeRangeSetting(dp.print.SizeSettingBase* self, PrinterDriver.PrintSettingStatus oldStatus, PrinterDriver.PrintSettingStatus newStatus, Printing.geometry.IntTuple* oldValue, Printing.geometry.SizeRange* newValues)
    {
        if (oldStatus == PrinterDriver.PrintSettingStatus.Setable && newStatus == PrinterDriver.PrintSettingStatus.Setable && MatchesSetableValues(oldValue, newValues)) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Same rule for bool settings: both statuses Setable and MatchesBoolValues true; any other
    /// status pair gives false without comparing values.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CanTransitionBoolSetting(dp.print.BoolSettingBase* self, PrinterDriver.PrintSettingStatus oldStatus, PrinterDriver.PrintSettingStatus newStatus, bool* oldValue, Interop.Layouts.BoolValueSet* newValues)
    {
        if (oldStatus == PrinterDriver.PrintSettingStatus.Setable && newStatus == PrinterDriver.PrintSettingStatus.Setable && MatchesBoolValues(oldValue, newValues)) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Forwards the range and destination to UninitializedMoveE and returns whatever pointer it
    /// returns.
    /// </summary>
    internal static unsafe Interop.Layouts.ElementSlotA* CopyRangeNodes(Interop.Layouts.ElementSlotA* _First, Interop.Layouts.ElementSlotA* _Last, Interop.Layouts.ElementSlotA* _Dest, Interop.Layouts.ElementAllocatorA* _Al)
    {
        Interop.Layouts._Unused_parameter unused;
        Interop.Layouts._General_ptr_iterator_tag tag;
        return UninitializedMoveE(_First, _Last, _Dest, _Al, tag, unused);
    }
    
    /// <summary>
    /// Runs DestroyStateVector on the same address seen as a StateVector.
    /// </summary>
    internal static unsafe void DestroyStateNode(Interop.Layouts.StateVectorHolder* self)
    {
        var states = (Interop.Layouts.StateVector*)self;
        DestroyStateVector(states);
        return;
    }
    
    /// <summary>
    /// The self check matters: clearing self first would also empty _Right when both are the same
    /// object, and the copy would then copy nothing. On self-assignment nothing changes.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayA* AssignIterator(Interop.Layouts.PointerArrayA* self, Interop.Layouts.PointerArrayA* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayA(self);
            // An empty tag value that only selects the copying overload of CopyPointerArrayA.
            Interop.Layouts.PointerArrayA._Copy_tag tag;
            CopyPointerArrayA(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Same self-check, clear and copy order as AssignIterator, applied to PointerArrayB.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayB* AssignIteratorB(Interop.Layouts.PointerArrayB* self, Interop.Layouts.PointerArrayB* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayB(self);
            Interop.Layouts.PointerArrayB._Copy_tag tag;
            CopyPointerArrayB(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Same guarded clear-then-copy for PointerArrayC.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayC* AssignIteratorC(Interop.Layouts.PointerArrayC* self, Interop.Layouts.PointerArrayC* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayC(self);
            Interop.Layouts.PointerArrayC._Copy_tag tag;
            CopyPointerArrayC(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Frees the block held in the slot's first word as 72 bytes; the slot is not cleared.
    /// </summary>
    internal static unsafe void ReleaseBlock72B(Interop.Layouts.Block16Slot26* self)
    {
        var slot = (void**)self;
        DeallocateSized(slot[0], 72ul);
        return;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for StateVector; assigning a vector to itself leaves it untouched.
    /// </summary>
    internal static unsafe Interop.Layouts.StateVector* AssignStateNode(Interop.Layouts.StateVector* self, Interop.Layouts.StateVector* _Right)
    {
        if (self != _Right) {
            ClearStateVector(self);
            Interop.Layouts.StateVector._Copy_tag tag;
            CopyStateVector(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for PointerArrayD.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayD* AssignIteratorD(Interop.Layouts.PointerArrayD* self, Interop.Layouts.PointerArrayD* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayD(self);
            Interop.Layouts.PointerArrayD._Copy_tag tag;
            CopyPointerArrayD(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for PointerArrayE.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayE* AssignIteratorE(Interop.Layouts.PointerArrayE* self, Interop.Layouts.PointerArrayE* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayE(self);
            Interop.Layouts.PointerArrayE._Copy_tag tag;
            CopyPointerArrayE(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for PointerArrayF.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayF* AssignIteratorF(Interop.Layouts.PointerArrayF* self, Interop.Layouts.PointerArrayF* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayF(self);
            Interop.Layouts.PointerArrayF._Copy_tag tag;
            CopyPointerArrayF(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for PointerArrayG.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayG* AssignIteratorG(Interop.Layouts.PointerArrayG* self, Interop.Layouts.PointerArrayG* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayG(self);
            Interop.Layouts.PointerArrayG._Copy_tag tag;
            CopyPointerArrayG(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for PointerVectorA.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerVectorA* AssignIteratorH(Interop.Layouts.PointerVectorA* self, Interop.Layouts.PointerVectorA* _Right)
    {
        if (self != _Right) {
            ClearPointerVectorA(self);
            Interop.Layouts.PointerVectorA._Copy_tag tag;
            CopyPointerVectorA(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for PointerArrayH.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayH* AssignIteratorI(Interop.Layouts.PointerArrayH* self, Interop.Layouts.PointerArrayH* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayH(self);
            Interop.Layouts.PointerArrayH._Copy_tag tag;
            CopyPointerArrayH(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for PointerArrayI.
    /// </summary>
    internal static unsafe Interop.Layouts.PointerArrayI* AssignIteratorJ(Interop.Layouts.PointerArrayI* self, Interop.Layouts.PointerArrayI* _Right)
    {
        if (self != _Right) {
            ClearPointerArrayI(self);
            Interop.Layouts.PointerArrayI._Copy_tag tag;
            CopyPointerArrayI(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for Block16Slot07.
    /// </summary>
    internal static unsafe Interop.Layouts.Block16Slot07* AssignIteratorK(Interop.Layouts.Block16Slot07* self, Interop.Layouts.Block16Slot07* _Right)
    {
        if (self != _Right) {
            ClearBlock16Slot07(self);
            Interop.Layouts.Block16Slot07._Copy_tag tag;
            CopyBlock16Slot07(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for HandlerArray.
    /// </summary>
    internal static unsafe Interop.Layouts.HandlerArray* AssignIteratorL(Interop.Layouts.HandlerArray* self, Interop.Layouts.HandlerArray* _Right)
    {
        if (self != _Right) {
            ClearHandlerArray(self);
            Interop.Layouts.HandlerArray._Copy_tag tag;
            CopyHandlerArray(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for ChainNodeBaseB.
    /// </summary>
    internal static unsafe Interop.Layouts.ChainNodeBaseB* AssignIteratorM(Interop.Layouts.ChainNodeBaseB* self, Interop.Layouts.ChainNodeBaseB* _Right)
    {
        if (self != _Right) {
            ClearChainNodeBaseB(self);
            Interop.Layouts.ChainNodeBaseB._Copy_tag tag;
            CopyChainNodeBaseB(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for ChainNodeBaseA.
    /// </summary>
    internal static unsafe Interop.Layouts.ChainNodeBaseA* AssignIteratorN(Interop.Layouts.ChainNodeBaseA* self, Interop.Layouts.ChainNodeBaseA* _Right)
    {
        if (self != _Right) {
            ClearChainNodeBaseA(self);
            Interop.Layouts.ChainNodeBaseA._Copy_tag tag;
            CopyChainNodeBaseA(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for ListNodeBaseB.
    /// </summary>
    internal static unsafe Interop.Layouts.ListNodeBaseB* AssignIteratorO(Interop.Layouts.ListNodeBaseB* self, Interop.Layouts.ListNodeBaseB* _Right)
    {
        if (self != _Right) {
            ClearListNodeBaseB(self);
            Interop.Layouts.ListNodeBaseB._Copy_tag tag;
            CopyListNodeBaseB(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for ListNodeBaseA.
    /// </summary>
    internal static unsafe Interop.Layouts.ListNodeBaseA* AssignIteratorP(Interop.Layouts.ListNodeBaseA* self, Interop.Layouts.ListNodeBaseA* _Right)
    {
        if (self != _Right) {
            ClearListNodeBaseA(self);
            Interop.Layouts.ListNodeBaseA._Copy_tag tag;
            CopyListNodeBaseA(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for CallbackVectorA.
    /// </summary>
    internal static unsafe Interop.Layouts.CallbackVectorA* AssignIteratorQ(Interop.Layouts.CallbackVectorA* self, Interop.Layouts.CallbackVectorA* _Right)
    {
        if (self != _Right) {
            ClearCallbackVectorA(self);
            Interop.Layouts.CallbackVectorA._Copy_tag tag;
            CopyCallbackVectorA(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for ReferenceVector.
    /// </summary>
    internal static unsafe Interop.Layouts.ReferenceVector* AssignIteratorR(Interop.Layouts.ReferenceVector* self, Interop.Layouts.ReferenceVector* _Right)
    {
        if (self != _Right) {
            ClearReferenceVector(self);
            Interop.Layouts.ReferenceVector._Copy_tag tag;
            CopyReferenceVector(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Guarded clear-then-copy for CallbackVectorB.
    /// </summary>
    internal static unsafe Interop.Layouts.CallbackVectorB* AssignIteratorS(Interop.Layouts.CallbackVectorB* self, Interop.Layouts.CallbackVectorB* _Right)
    {
        if (self != _Right) {
            ClearCallbackVectorB(self);
            Interop.Layouts.CallbackVectorB._Copy_tag tag;
            CopyCallbackVectorB(self, _Right, tag);
        }
        return self;
    }
    
    /// <summary>
    /// Copies only the first eight bytes of the state vector into result. Both then hold the same
    /// value, and no copy or ownership change happens.
    /// </summary>
    internal static unsafe Interop.Layouts.Block8Slot60* CopyStateNode(Interop.Layouts.StateVector* self, Interop.Layouts.Block8Slot60* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    
    /// <summary>
    /// Same 72-byte saturating allocation, typed as Block72_019.
    /// </summary>
    internal static unsafe Interop.Layouts.Block72_019* AllocateBlocks72C(Interop.Layouts.NodeAllocator72D* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 72ul);
        if (256204778801521550ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.Block72_019*)block;
    }
    
    /// <summary>
    /// Frees _Count * 72 bytes of Block72_019 storage.
    /// </summary>
    internal static unsafe void ReleaseBlocks72C(Interop.Layouts.NodeAllocator72D* self, Interop.Layouts.Block72_019* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 72ul);
        return;
    }
    
    /// <summary>
    /// Same 72-byte saturating allocation, typed as Block72_018.
    /// </summary>
    internal static unsafe Interop.Layouts.Block72_018* AllocateBlocks72D(Interop.Layouts.NodeAllocator72E* self, ulong _Count)
    {
        ulong size = unchecked(_Count * 72ul);
        if (256204778801521550ul < _Count) {
            size = ulong.MaxValue;
        }
        void* block;
        if (size >= 4096ul) {
            block = AllocateAligned(size);
        } else if (size != 0ul) {
            block = @new(size);
        } else {
            block = null;
        }
        return (Interop.Layouts.Block72_018*)block;
    }
    
    /// <summary>
    /// Frees _Count * 72 bytes of Block72_018 storage.
    /// </summary>
    internal static unsafe void ReleaseBlocks72D(Interop.Layouts.NodeAllocator72E* self, Interop.Layouts.Block72_018* _Ptr, ulong _Count)
    {
        DeallocateSized((void*)_Ptr, _Count * 72ul);
        return;
    }
    
    /// <summary>
    /// Stores the 72-byte node pointer in the first word; _Plist is not kept.
    /// </summary>
    internal static unsafe Interop.Layouts.Block8_060* InitializeNodeRefB(Interop.Layouts.Block8_060* self, Interop.Layouts.Block72_018* _Pnode, Interop.Layouts.Block16_102* _Plist)
    {
        var node = (Interop.Layouts.Block72_018**)self;
        node[0] = _Pnode;
        return self;
    }
    
    /// <summary>
    /// Frees a single 72-byte node; the allocator argument is unused.
    /// </summary>
    internal static unsafe void ReleaseSingleNode72B(Interop.Layouts.NodeAllocator72E* _Al, Interop.Layouts.Block72_018* _Ptr)
    {
        var node = ((long*)_Ptr);
        DeallocateSized(node, 72ul);
        return;
    }
    
    /// <summary>
    /// Frees one 72-byte Block72_019 node.
    /// </summary>
    internal static unsafe void ReleaseNode72C(Interop.Layouts.Block16Slot27* self, Interop.Layouts.Block72_019* _Pnode)
    {
        DeallocateSized((void*)_Pnode, 72ul);
        return;
    }
    
    /// <summary>
    /// Frees one 72-byte Block72_018 node.
    /// </summary>
    internal static unsafe void ReleaseNode72D(Interop.Layouts.Block16Slot26* self, Interop.Layouts.Block72_018* _Pnode)
    {
        DeallocateSized((void*)_Pnode, 72ul);
        return;
    }
    
    /// <summary>
    /// Destroys the collate data through its FitRollSettingBase view, so only that base's destroy
    /// routine runs.
    /// </summary>
    internal static unsafe void DestroyCollateSettingData(dp.print.JobCollatePrintSettingData* self)
    {
        var setting = (dp.print.FitRollSettingBase*)self;
        DestroyFitRollSetting(setting);
        return;
    }
    
    /// <summary>
    /// Same base-view destruction through DestroyFitRollSetting.
    /// </summary>
    internal static unsafe void DestroyPerPageSettingData(dp.print.JobCreatePerPageData* self)
    {
        var setting = (dp.print.FitRollSettingBase*)self;
        DestroyFitRollSetting(setting);
        return;
    }
    
    /// <summary>
    /// Destroys the roll width data through its RollWidthSettingBase view.
    /// </summary>
    internal static unsafe void DestroyRollWidthSettingData(dp.print.RollMediaWidthSettingData* self)
    {
        var setting = (dp.print.RollWidthSettingBase*)self;
        DestroyRollWidthSetting(setting);
        return;
    }
    
    /// <summary>
    /// Destroys the data through its RollWidthSizeSettingBase view.
    /// </summary>
    internal static unsafe void DestroyRollWidthSizeSettingData(dp.print.RollMediaWidthSizeSettingData* self)
    {
        var setting = (dp.print.RollWidthSizeSettingBase*)self;
        DestroyRollWidthSizeSetting(setting);
        return;
    }
    
    /// <summary>
    /// Destroys the data through its ValueSettingBase view.
    /// </summary>
    internal static unsafe void DestroyAppFilterSettingData(dp.print.AppFilterIDSettingData* self)
    {
        var setting = (dp.print.ValueSettingBase*)self;
        DestroyValueSetting(setting);
        return;
    }
    
    /// <summary>
    /// Destroys the data through its ValueSettingBase view, like DestroyAppFilterSettingData.
    /// </summary>
    internal static unsafe void DestroyIccProfileSettingData(dp.print.IccProfileSettingData* self)
    {
        var setting = (dp.print.ValueSettingBase*)self;
        DestroyValueSetting(setting);
        return;
    }
    
    /// <summary>
    /// Destroys the data through its FitRollSettingBase view.
    /// </summary>
    internal static unsafe void DestroyRotate90SettingData(dp.print.Rotate90AngleSettingData* self)
    {
        var setting = (dp.print.FitRollSettingBase*)self;
        DestroyFitRollSetting(setting);
        return;
    }
    
    /// <summary>
    /// Destroys the data through its FitRollSettingBase view.
    /// </summary>
    internal static unsafe void DestroyBaySettingData(dp.print.BaySettingData* self)
    {
        var setting = (dp.print.FitRollSettingBase*)self;
        DestroyFitRollSetting(setting);
        return;
    }
    
    /// <summary>
    /// Reads other's Impl pointer from its first word and passes it to AssignSettingManagerImpl on
    /// self's slot; other itself is not modified here.
    /// </summary>
    internal static unsafe dp.print.PrintSettingManager* AssignSettingManager(dp.print.PrintSettingManager* self, dp.print.PrintSettingManager* other)
    {
        dp.print.PrintSettingManager.Impl* impl;
        impl = *(dp.print.PrintSettingManager.Impl**)other;
        AssignSettingManagerImpl((Interop.Layouts.Record8VictorPrime*)self, impl);
        return self;
    }
    
    /// <summary>
    /// Runs DestroySettingManagerImpl on the manager's slot, the same Record8VictorPrime view that
    /// AssignSettingManager uses.
    /// </summary>
    internal static unsafe void ClearSettingManager(dp.print.PrintSettingManager* self)
    {
        var impl = (Interop.Layouts.Record8VictorPrime*)self;
        DestroySettingManagerImpl(impl);
        return;
    }
    
    /// <summary>
    /// Runs SetupConstantSetting once for each setting id from 0 through 38, 39 calls in all,
    /// always in ascending order and with the same prevSettingManager each time.
    /// </summary>
    internal static unsafe void ResetAllSettings(dp.print.PrintSettingManager* self, dp.print.PrintSettingManager* prevSettingManager)
    {
        int settingId = 0;
        do {
            SetupConstantSetting(self, (dp.print.PrintSettingID)settingId, prevSettingManager);
            settingId = (settingId + 1);
        } while ((settingId < 39));
        return;
    }
    
    /// <summary>
    /// Runs DestroyPreviewGenerator on the same address seen as a PreviewGeneratorCore.
    /// </summary>
    internal static unsafe void DestroyOptionNode(Interop.Layouts.PreviewGeneratorBlock* self)
    {
        var generator = (Interop.Layouts.PreviewGeneratorCore*)self;
        DestroyPreviewGenerator(generator);
        return;
    }
}
