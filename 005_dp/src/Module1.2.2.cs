/*
 * Provides low-level helpers for the printer driver's native containers and pipeline objects. Most
 * of them allocate and free arrays of fixed-size records, each with its own overflow bound and
 * byte size. Some return typed views of a record's first field, set up list and vector iterators,
 * or call container-clearing routines. The rest cover error-code translation, print-quality
 * stepping, output-size arithmetic for the bit converters, and moving converter and command-buffer
 * pointers between owners. Each Allocate* method has a matching Deallocate* method that recomputes
 * the byte size from the same element count, so callers must pass the count they allocated with.
 */
using global::Interop.Layouts;
using global::PrinterDriver;
using global::dp.discovery;
using global::dp.print;
using global::dp.printer_entry;
using global::Printing.geometry;

internal static partial class Module1
{
    /// <summary>
    /// Allocates room for _Count records of 64 bytes each; self is not read.
    /// </summary>
    internal static unsafe CurrentCustomPaperTypeInfo* AllocateCustomPaperTypeInfos(afl* self, ulong _Count)
    {
        var size = _Count * 64uL;
        // 288230376151711743 is ulong.MaxValue / 64 rounded down. A larger count would wrap the
        // product, so the size is pinned to ulong.MaxValue instead of becoming a small wrong
        // number.
        if (288230376151711743uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        // Requests of 4096 bytes or more go through hvk and smaller ones through @new. For
        // example, 3 records need 192 bytes and use @new, while 64 records need exactly 4096 bytes
        // and use hvk.
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            // A zero count gives a zero size; null is returned and no allocator is called.
            block = size != 0 ? @new(size) : null;
        }

        return (CurrentCustomPaperTypeInfo*)block;
    }

    /// <summary>
    /// Frees through hvh with _Count * 64 bytes. The count must equal the one passed to
    /// AllocateCustomPaperTypeInfos so the size matches the block.
    /// </summary>
    internal static unsafe void DeallocateCustomPaperTypeInfos(afl* self, CurrentCustomPaperTypeInfo* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 64uL);
    }

    /// <summary>
    /// 135637824071393761 is ulong.MaxValue / 136 rounded down, the same bound AllocatePaperInfos
    /// uses for its 136-byte records.
    /// </summary>
    internal static unsafe ulong MaxCustomPaperTypeInfoCount(NativeRecord005* self)
    {
        return 135637824071393761uL;
    }

    internal static unsafe CurrentPaperInfo* AllocatePaperInfos(afn* self, ulong _Count)
    {
        var size = _Count * 0x88uL;
        if (135637824071393761uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (CurrentPaperInfo*)block;
    }

    /// <summary>
    /// Recomputes 136 * _Count bytes, so the count must match the allocation.
    /// </summary>
    internal static unsafe void DeallocatePaperInfos(afn* self, CurrentPaperInfo* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 0x88uL);
    }

    /// <summary>
    /// 384307168202282325 is ulong.MaxValue / 48 rounded down, the bound AllocateInputBinStatuses
    /// uses for its 48-byte records.
    /// </summary>
    internal static unsafe ulong MaxPaperInfoCount(NativeRecord015* self)
    {
        return 384307168202282325uL;
    }

    /// <summary>
    /// Allocates 0x30 (48) bytes per record. Counts above ulong.MaxValue / 48 saturate the size to
    /// ulong.MaxValue, and 86 or more records reach the 4096-byte hvk path.
    /// </summary>
    internal static unsafe InputBinStatus* AllocateInputBinStatuses(afp* self, ulong _Count)
    {
        var size = _Count * 0x30uL;
        if (384307168202282325uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (InputBinStatus*)block;
    }

    internal static unsafe void DeallocateInputBinStatuses(afp* self, InputBinStatus* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 0x30uL);
    }

    /// <summary>
    /// Returns its argument unchanged, as do the other Get*Pointer methods below.
    /// </summary>
    internal static unsafe InputBinStatus* GetInputBinStatusPointer(InputBinStatus* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe CurrentPaperInfo* GetPaperInfoPointer(CurrentPaperInfo* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Passes the record to lzs; the allocator argument is not used.
    /// </summary>
    internal static unsafe void DestroyPaperInfo(afn* allocator, CurrentPaperInfo* _Ptr)
    {
        lzs(_Ptr);
    }

    internal static unsafe CurrentCustomPaperTypeInfo* GetCustomPaperTypeInfoPointer(CurrentCustomPaperTypeInfo* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe CurrentPaperSizeInfo* GetPaperSizeInfoPointer(CurrentPaperSizeInfo* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe PrinterDetailStatus* GetPrinterDetailStatusPointer(PrinterDetailStatus* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Has no body, so the record is left untouched.
    /// </summary>
    internal static unsafe void DestroyPrinterDetailStatus(afh* allocator, PrinterDetailStatus* _Ptr)
    {
    }

    internal static unsafe InkStatus* GetInkStatusPointer(InkStatus* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Hands the record to mad; the allocator argument is not read.
    /// </summary>
    internal static unsafe void DestroyInkStatus(aff* allocator, InkStatus* _Ptr)
    {
        mad(_Ptr);
    }

    internal static unsafe WasteInkStatus* GetWasteInkStatusPointer(WasteInkStatus* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Passes a default forward_iterator_tag along with the range [_First, _Last) to med.
    /// </summary>
    internal static unsafe void SortInputBinStatusInfos(NativeRecord016* self, InputBinStatusInfo* _First, InputBinStatusInfo* _Last)
    {
        var tag = default(forward_iterator_tag);
        med(self, _First, _Last, tag);
    }

    /// <summary>
    /// Has no body, so no element in the range is touched.
    /// </summary>
    internal static unsafe void DestroyPrinterDetailStatusRange(PrinterDetailStatus* _First, PrinterDetailStatus* _Last, afh* _Al)
    {
    }

    internal static unsafe uint* GetUintPointer(uint* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyUintPointer(UintAllocator* allocator, uint* _Ptr)
    {
    }

    /// <summary>
    /// Reads the first field of the search record as its SearchType.
    /// </summary>
    internal static unsafe SearchType GetSearchType(SearchPrinterInfo* self)
    {
        return *(SearchType*)self;
    }

    /// <summary>
    /// Maps the numeric status codes 0 through 4 to named Result values.
    /// </summary>
    internal static Result ConvertErrorCodeToResult(uint errCode)
    {
        Result result;
        switch (errCode)
        {
            case 0u:
                result = Result.SUCCESS;
                break;
            case 1u:
                result = Result.FAILURE_GENERIC;
                break;
            case 2u:
                result = Result.SNMP_STATUSCD_TIMEOUT;
                break;
            case 3u:
                result = Result.SNMP_STATUSCD_POLLING_FAILED;
                break;
            default:
                // Code 4 maps to SNMP_STATUSCD_NOT_CORRESPOND; any other unlisted code, such as 7,
                // falls back to FAILURE_GENERIC, the same result code 1 gives.
                result = ((errCode != 4) ? Result.FAILURE_GENERIC : Result.SNMP_STATUSCD_NOT_CORRESPOND);
                break;
        }

        return result;
    }

    internal static unsafe void ClearContainer(NativeRecord064* self)
    {
        mkt(self);
    }

    /// <summary>
    /// Frees the block pointed to by self's first field as 88 bytes, the same size as one record
    /// from AllocateListNodes.
    /// </summary>
    internal static unsafe void ReleaseContainerStorage(QueueSlotQ* self)
    {
        hvh(*(void**)self, 88uL);
    }

    /// <summary>
    /// Reinterprets the container as its agh base, which is the type the pointer-block allocators
    /// take.
    /// </summary>
    internal static unsafe agh* GetContainerBase(Block24Bytes50* self)
    {
        return (agh*)self;
    }

    /// <summary>
    /// Frees 8 * _Count bytes, one pointer per element.
    /// </summary>
    internal static unsafe void DeallocatePointerBlock(agh* self, afu* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 8uL);
    }

    /// <summary>
    /// 2305843009213693951 is 2^61 - 1, the largest count of 8-byte pointers whose size fits in 64
    /// bits.
    /// </summary>
    internal static unsafe ulong MaxPointerCount(NativeRecord064* self)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Stores the node pointer in the iterator's single word; the list argument is not recorded.
    /// </summary>
    internal static unsafe aft* InitializeNodeIterator(aft* self, agi* _Pnode, agj* _Plist)
    {
        *(void**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Passes default _General_ptr_iterator_tag and _Unused_parameter values so mls receives the
    /// range, destination and allocator view of self.
    /// </summary>
    internal static unsafe void CopyPointerRange(NativeRecord064* self, afu* _First, afu* _Last, afu* _Dest)
    {
        var unused = default(_Unused_parameter);
        var tag = default(_General_ptr_iterator_tag);
        mls(_First, _Last, _Dest, (agh*)self, tag, unused);
    }

    /// <summary>
    /// Allocates 8 bytes per pointer with the 2^61 - 1 overflow bound. For example, 512 pointers
    /// need exactly 4096 bytes and take the hvk path.
    /// </summary>
    internal static unsafe afu* AllocatePointerBlock(agh* self, ulong _Count)
    {
        var size = _Count * 8uL;
        if (2305843009213693951uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (afu*)block;
    }

    internal static unsafe void DestroyPointerRange(afu* _First, afu* _Last, agh* _Al)
    {
    }

    /// <summary>
    /// Allocates 0x58 (88) bytes per node; 209622091746699450 is ulong.MaxValue / 88 rounded down.
    /// </summary>
    internal static unsafe agi* AllocateListNodes(agk* self, ulong _Count)
    {
        var size = _Count * 0x58uL;
        if (209622091746699450uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (agi*)block;
    }

    internal static unsafe void DeallocateListNodes(agk* self, agi* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 0x58uL);
    }

    /// <summary>
    /// Reinterprets the by-value _Plist as an afw iterator, lets mmf write into result, and returns
    /// result.
    /// </summary>
    internal static unsafe afv* AssignIterator(SessionBlockB* self, afv* result, afv _Plist)
    {
        afw iterator = *(afw*)&_Plist;
        mmf(self, result, iterator);
        return result;
    }

    internal static unsafe void ResetGeometry(LongMargins* self)
    {
    }

    /// <summary>
    /// Always returns null, whatever type is asked for.
    /// </summary>
    internal static unsafe void* GetNullTypeInfo(_Ref_count_base* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Reinterprets the printer info as the iterator type placed at its start.
    /// </summary>
    internal static unsafe PrintPurposeIterator* GetAdditionalPrinterInfoBase(AdditionalPrinterInfo* self)
    {
        return (PrintPurposeIterator*)self;
    }

    internal static unsafe agx* GetPrinterEntryBase(Block24Bytes25* self)
    {
        return (agx*)self;
    }

    /// <summary>
    /// 85401592933840516 is ulong.MaxValue / 216 rounded down, the bound for 216-byte
    /// EntryFilePrinterData records.
    /// </summary>
    internal static unsafe ulong MaxEntryFileDataCount(NativeRecord034* self)
    {
        return 85401592933840516uL;
    }

    internal static unsafe void ClearEntryFileData(NativeRecord034* self)
    {
        mok(self);
    }

    internal static unsafe EntryFilePrinterData* AllocateEntryFilePrinterData(agx* self, ulong _Count)
    {
        var size = _Count * 0xD8uL;
        if (85401592933840516uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (EntryFilePrinterData*)block;
    }

    internal static unsafe void DeallocateEntryFilePrinterData(agx* self, EntryFilePrinterData* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 0xD8uL);
    }

    internal static unsafe EntryFilePrinterData* GetEntryFilePrinterDataPointer(EntryFilePrinterData* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Runs the same mok routine as ClearEntryFileData by viewing the entry as a NativeRecord034.
    /// </summary>
    internal static unsafe void ClearEntryFileDataEntry(EntryFileData* self)
    {
        mok((NativeRecord034*)self);
    }

    internal static unsafe ahb* GetEntryPointerBase(Block24Bytes24* self)
    {
        return (ahb*)self;
    }

    internal static unsafe void ClearEntryPointerList(NativeRecord033* self)
    {
        mri(self);
    }

    /// <summary>
    /// Allocates an array of pointers to records rather than the records themselves, so it uses 8
    /// bytes per element and the 2^61 - 1 bound.
    /// </summary>
    internal static unsafe EntryFilePrinterData** AllocateEntryFilePrinterDataPointers(ahb* self, ulong _Count)
    {
        var size = _Count * 8uL;
        if (2305843009213693951uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (EntryFilePrinterData**)block;
    }

    internal static unsafe void DeallocateEntryFilePrinterDataPointers(ahb* self, EntryFilePrinterData** _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 8uL);
    }

    internal static unsafe EntryFilePrinterData** GetEntryFilePrinterDataPointerPointer(EntryFilePrinterData** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyEntryFilePrinterDataPointer(ahb* allocator, EntryFilePrinterData** _Ptr)
    {
    }

    /// <summary>
    /// Clears the manager through mok, viewing the manager as a NativeRecord034.
    /// </summary>
    internal static unsafe void ClearEntryFileManager(EntryFileManager* self)
    {
        mok((NativeRecord034*)self);
    }

    /// <summary>
    /// Adds an entry at index built from the printer info referenced by the first field of
    /// additionalPrinterInfo.
    /// </summary>
    internal static unsafe void AddPrinterEntry(EntryPrinterManager* self, uint index, Record16Tango* additionalPrinterInfo)
    {
        var info = *(AdditionalPrinterInfo**)additionalPrinterInfo;
        // A null info pointer makes the call a no-op, so nothing is added.
        if (info != null)
        {
            // Fetches the printer info pointer through mmz, then passes it to mqq on the manager,
            // viewed as EntryFileManager, together with five values read by mna through mne.
            var printerInfo = *(PrinterInfo**)mmz(info);
            mqq((EntryFileManager*)self, index, printerInfo, mna(info), mnb(info), mnc(info), mnd(info), mne(info));
        }
    }

    internal static unsafe void ReleasePrinterAddProgress(PrinterAddProgress* self)
    {
        lwl((SpoolBufferBlockB*)self);
    }

    internal static unsafe void ReleaseMediaInfo(MediaInfo* self)
    {
        kai((NativeRecord019*)self);
    }

    /// <summary>
    /// Removes the entry at index through mqs, viewing the printer manager as an EntryFileManager
    /// just as AddPrinterEntry does.
    /// </summary>
    internal static unsafe void RemovePrinterEntry(EntryPrinterManager* self, uint index)
    {
        mqs((EntryFileManager*)self, index);
    }

    internal static unsafe void ClearPrinterList(Record64Lima* self)
    {
        mus((SessionBlockH*)self);
    }

    internal static unsafe void ClearEntryList(NativeRecord070* self)
    {
        mvc(self);
    }

    /// <summary>
    /// Frees self's first-field block as 80 bytes, the node size AllocateEntryNodes uses.
    /// </summary>
    internal static unsafe void ReleaseEntryStorage(QueueSlotW* self)
    {
        hvh(*(void**)self, 80uL);
    }

    internal static unsafe ahu* GetEntryListBase(Block24Bytes56* self)
    {
        return (ahu*)self;
    }

    internal static unsafe void DeallocateEntryPointers(ahu* self, ahf* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 8uL);
    }

    /// <summary>
    /// Copies the single pointer word from self into result and returns result.
    /// </summary>
    internal static unsafe ahd* CopyEntryIterator(aho* self, ahd* result)
    {
        *(void**)result = *(void**)self;
        return result;
    }

    internal static unsafe ulong MaxEntryListCount(NativeRecord070* self)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Records only the node pointer; _Plist is ignored.
    /// </summary>
    internal static unsafe ahe* InitializeEntryNodeIterator(ahe* self, ahv* _Pnode, ahw* _Plist)
    {
        *(void**)self = _Pnode;
        return self;
    }

    internal static unsafe void CopyEntryPointerRange(NativeRecord070* self, ahf* _First, ahf* _Last, ahf* _Dest)
    {
        var unused = default(_Unused_parameter);
        var tag = default(_General_ptr_iterator_tag);
        mwl(_First, _Last, _Dest, (ahu*)self, tag, unused);
    }

    /// <summary>
    /// Allocates 8-byte entry pointers with the 2^61 - 1 overflow bound.
    /// </summary>
    internal static unsafe ahf* AllocateEntryPointers(ahu* self, ulong _Count)
    {
        var size = _Count * 8uL;
        if (2305843009213693951uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (ahf*)block;
    }

    internal static unsafe void DestroyEntryPointerRange(ahf* _First, ahf* _Last, ahu* _Al)
    {
    }

    /// <summary>
    /// Allocates 0x50 (80) bytes per node; 230584300921369395 is ulong.MaxValue / 80 rounded down.
    /// </summary>
    internal static unsafe ahv* AllocateEntryNodes(ahx* self, ulong _Count)
    {
        var size = _Count * 0x50uL;
        if (230584300921369395uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (ahv*)block;
    }

    internal static unsafe void DeallocateEntryNodes(ahx* self, ahv* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 0x50uL);
    }

    /// <summary>
    /// Same pattern as AssignIterator: reinterprets _Plist as an ahd, lets mxc fill result, and
    /// returns result.
    /// </summary>
    internal static unsafe ahg* AssignEntryIterator(SessionBlockH* self, ahg* result, ahg _Plist)
    {
        ahd iterator = *(ahd*)&_Plist;
        mxc(self, result, iterator);
        return result;
    }

    /// <summary>
    /// Ignores its argument and always returns PQ_DRAFT.
    /// </summary>
    internal static PrintQuality GetStandardPrintQuality(PrintQuality printQuality)
    {
        return PrintQuality.PQ_DRAFT;
    }

    /// <summary>
    /// Ignores its argument and always returns PQ_MANUAL.
    /// </summary>
    internal static PrintQuality GetDraftPrintQuality(PrintQuality printQuality)
    {
        return PrintQuality.PQ_MANUAL;
    }

    internal static PrintQuality IdentityPrintQuality(PrintQuality printQuality)
    {
        return printQuality;
    }

    /// <summary>
    /// Increments the value in place and returns the new value; there is no range check, so it can
    /// step past the last named member.
    /// </summary>
    internal static unsafe PrintQuality IncrementPrintQuality(PrintQuality* printQuality)
    {
        (*printQuality)++;
        return *printQuality;
    }

    internal static unsafe void ClearNodeList(Record64Oscar* self)
    {
        mxq((SessionBlockK*)self);
    }

    internal static unsafe void ClearPrintSettingNodes(NativeRecord061* self)
    {
        mzj(self);
    }

    internal static unsafe void ClearPrintSettingList(NativeRecord059* self)
    {
        mzn(self);
    }

    /// <summary>
    /// Frees self's first-field block as 24 bytes, the node size AllocateSettingNodes uses.
    /// </summary>
    internal static unsafe void ReleasePrintSettingStorage(QueueSlotN* self)
    {
        hvh(*(void**)self, 0x18uL);
    }

    /// <summary>
    /// Allocates 4 bytes per ID; 4611686018427387903 is 2^62 - 1, so 1024 IDs fill exactly 4096
    /// bytes and take the hvk path.
    /// </summary>
    internal static unsafe PrintSettingID* AllocatePrintSettingIDs(aim* self, ulong _Count)
    {
        var size = _Count * 4uL;
        if (4611686018427387903uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (PrintSettingID*)block;
    }

    internal static unsafe void DeallocatePrintSettingIDs(aim* self, PrintSettingID* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 4uL);
    }

    internal static unsafe ais* GetPrintSettingBase(Block24Bytes47* self)
    {
        return (ais*)self;
    }

    internal static unsafe void DeallocatePrintSettingPointers(ais* self, aif* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 8uL);
    }

    internal static unsafe ulong MaxPrintSettingNodeCount(NativeRecord061* self)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Mirrors CopyPointerRange: default tag and unused-parameter values accompany the range passed
    /// to nap.
    /// </summary>
    internal static unsafe void CopyPrintSettingPointerRange(NativeRecord061* self, aif* _First, aif* _Last, aif* _Dest)
    {
        var unused = default(_Unused_parameter);
        var tag = default(_General_ptr_iterator_tag);
        nap(_First, _Last, _Dest, (ais*)self, tag, unused);
    }

    internal static unsafe aif* AllocatePrintSettingPointers(ais* self, ulong _Count)
    {
        var size = _Count * 8uL;
        if (2305843009213693951uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (aif*)block;
    }

    internal static unsafe aif* InitializePrintSettingIterator(aif* self, ait* _Pnode, aiu* _Plist)
    {
        *(void**)self = _Pnode;
        return self;
    }

    internal static unsafe PrintSettingID* GetPrintSettingIDPointer(PrintSettingID* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyPrintSettingID(aim* allocator, PrintSettingID* _Ptr)
    {
    }

    internal static unsafe void DestroyPrintSettingPointerRange(aif* _First, aif* _Last, ais* _Al)
    {
    }

    /// <summary>
    /// Has no body; the tag only selects this overload.
    /// </summary>
    internal static unsafe void MarkNodeAsNotANode(SessionBlockK* self, _Not_a_node_tag tag)
    {
    }

    /// <summary>
    /// Allocates 24 bytes per node; 768614336404564650 is ulong.MaxValue / 24 rounded down.
    /// </summary>
    internal static unsafe ait* AllocateSettingNodes(ain* self, ulong _Count)
    {
        var size = _Count * 24uL;
        if (768614336404564650uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (ait*)block;
    }

    internal static unsafe void DeallocateSettingNodes(ain* self, ait* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 24uL);
    }

    /// <summary>
    /// Forwards all five setting records unchanged to nbl.
    /// </summary>
    internal static unsafe void ApplyPrintSettings(AppFilterIDSettingData* self, MediaSettingData* mediaSetting, ColorModeSettingData* colorModeSetting, BorderlessPrintSettingData* borderlessSetting, PrintPurposeSettingData* printPurposeSetting, PrintQualitySettingData* qualitySetting)
    {
        nbl(self, mediaSetting, colorModeSetting, borderlessSetting, printPurposeSetting, qualitySetting);
    }

    /// <summary>
    /// Copies the vector iterator's pointer word into result.
    /// </summary>
    internal static unsafe Block8Bytes03* CopyVectorIterator(NativeRecord008* self, Block8Bytes03* result)
    {
        *(void**)result = *(void**)self;
        return result;
    }

    internal static unsafe Block8Bytes03* InitializeVectorIterator(Block8Bytes03* self, PrinterInfoBlock* _Parg, _Container_base0* _Pvector)
    {
        *(void**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Stores _Parg as the iterator position; the vector argument is not kept.
    /// </summary>
    internal static unsafe Block8Bytes11* InitializeBorderlessIterator(Block8Bytes11* self, BorderlessPrint* _Parg, _Container_base0* _Pvector)
    {
        *(void**)self = _Parg;
        return self;
    }

    internal static unsafe void ClearVectorStorage(ajp* self)
    {
        ndc((ajr*)self);
    }

    /// <summary>
    /// Frees self's first-field block as 0x48 (72) bytes, the size of one set node.
    /// </summary>
    internal static unsafe void ReleaseSetStorage(Block16Slot09* self)
    {
        hvh(*(void**)self, 0x48uL);
    }

    internal static unsafe Block8_043* InitializeSetIterator(Block8_043* self, Block72_001* _Pnode, Block16_085* _Plist)
    {
        *(void**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Allocates 0x48 (72) bytes per node; 256204778801521550 is ulong.MaxValue / 72 rounded down.
    /// </summary>
    internal static unsafe Block72_001* AllocateSetNodes(ajx* self, ulong _Count)
    {
        var size = _Count * 0x48uL;
        if (256204778801521550uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (Block72_001*)block;
    }

    internal static unsafe void DeallocateSetNodes(ajx* self, Block72_001* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 0x48uL);
    }

    /// <summary>
    /// Frees exactly one 72-byte node; the allocator argument is not read.
    /// </summary>
    internal static unsafe void DeallocateSetNode(ajx* _Al, Block72_001* _Ptr)
    {
        hvh(_Ptr, 0x48uL);
    }

    internal static unsafe void DeallocateSetHead(Block16Slot09* self, Block72_001* _Pnode)
    {
        hvh(_Pnode, 0x48uL);
    }

    /// <summary>
    /// Returns srcNum unchanged, so the output count equals the input count.
    /// </summary>
    internal static unsafe uint DistributePlanePassthrough(DistributePlane* self, uint srcNum)
    {
        return srcNum;
    }

    /// <summary>
    /// Doubles the count. The product is formed in 64 bits and then cast back to uint.
    /// </summary>
    internal static unsafe uint DistributePlane3To16Bit(DistributePlane3_16bit* self, uint srcNum)
    {
        return (uint)(srcNum * 2uL);
    }

    internal static unsafe uint ConvertBitPassthrough(ConvertBit* self, uint srcNum)
    {
        return srcNum;
    }

    internal static unsafe Result ConvertBitResult(ConvertBit* self, uint srcNum)
    {
        return Result.SUCCESS;
    }

    internal static unsafe void ResetConvertBit(ConvertBit* self)
    {
    }

    internal static unsafe void FinishConvertBit(ConvertBit* self)
    {
    }

    internal static unsafe void ResetConvertBitSlice(ConvertBitSlicv* self)
    {
    }

    internal static unsafe uint Convert16To16(ConvertBit16to16* self, uint srcNum)
    {
        return (uint)(srcNum * 2uL);
    }

    /// <summary>
    /// Rounds the count up to a whole pair and gives 3 per pair. For example, 5 becomes (6 &gt;&gt;
    /// 1) * 3 = 9.
    /// </summary>
    internal static unsafe uint Convert16To12(ConvertBit16to12* self, uint srcNum)
    {
        return ((srcNum + 1) >> 1) * 3u;
    }

    /// <summary>
    /// Rounds the count up to a group of four and gives 5 per group. For example, 5 becomes (8
    /// &gt;&gt; 2) * 5 = 10, and 4 becomes 5.
    /// </summary>
    internal static unsafe uint Convert16To10(ConvertBit16to10* self, uint srcNum)
    {
        return ((srcNum + 3) >> 2) * 5u;
    }

    internal static unsafe uint Convert8To16(ConvertBit8to16* self, uint srcNum)
    {
        return (uint)(srcNum * 2uL);
    }

    /// <summary>
    /// Same pair-rounding formula as Convert16To12: 1 gives 3, 2 gives 3, 3 gives 6.
    /// </summary>
    internal static unsafe uint Convert8To12(ConvertBit8to12* self, uint srcNum)
    {
        return ((srcNum + 1) >> 1) * 3u;
    }

    /// <summary>
    /// Same four-group formula as Convert16To10: 1 through 4 give 5, and 9 gives 15.
    /// </summary>
    internal static unsafe uint Convert8To10(ConvertBit8to10* self, uint srcNum)
    {
        return ((srcNum + 3) >> 2) * 5u;
    }

    /// <summary>
    /// Moves the converter pointer from _Right into self and nulls _Right, so only self refers to
    /// the converter afterward.
    /// </summary>
    internal static unsafe Record8Tango* MoveAssignConvertBit8To8(Record8Tango* self, Record8DeltaPrime* _Right)
    {
        ConvertBit8to8* converter = *(ConvertBit8to8**)_Right;
        *(void**)_Right = null;
        *(void**)self = converter;
        return self;
    }

    internal static unsafe Record8Tango* MoveAssignConvertBit8To10(Record8Tango* self, Record8AlphaPrime* _Right)
    {
        ConvertBit8to10* converter = *(ConvertBit8to10**)_Right;
        *(void**)_Right = null;
        *(void**)self = converter;
        return self;
    }

    internal static unsafe Record8Tango* MoveAssignConvertBit8To12(Record8Tango* self, Record8BravoPrime* _Right)
    {
        ConvertBit8to12* converter = *(ConvertBit8to12**)_Right;
        *(void**)_Right = null;
        *(void**)self = converter;
        return self;
    }

    internal static unsafe Record8Tango* MoveAssignConvertBit8To16(Record8Tango* self, Record8CharliePrime* _Right)
    {
        ConvertBit8to16* converter = *(ConvertBit8to16**)_Right;
        *(void**)_Right = null;
        *(void**)self = converter;
        return self;
    }

    /// <summary>
    /// Has no body, like every Reset* method through ResetWhiteLine below.
    /// </summary>
    internal static unsafe void ResetCompressNone(CompressNone* self)
    {
    }

    internal static unsafe void ResetCompress(Compress* self)
    {
    }

    internal static unsafe void ResetConvertBit16To8(ConvertBit16to8* self)
    {
    }

    internal static unsafe void ResetConvertBit16To10Slice(ConvertBit16to10Slicv* self)
    {
    }

    internal static unsafe void ResetConvertBit16To10(ConvertBit16to10* self)
    {
    }

    internal static unsafe void ResetConvertBit16To12Slice(ConvertBit16to12Slicv* self)
    {
    }

    internal static unsafe void ResetConvertBit16To12(ConvertBit16to12* self)
    {
    }

    internal static unsafe void ResetConvertBit8To8(ConvertBit8to8* self)
    {
    }

    internal static unsafe void ResetConvertBit16To16(ConvertBit16to16* self)
    {
    }

    internal static unsafe void ResetConvertBit8To10(ConvertBit8to10* self)
    {
    }

    internal static unsafe void ResetConvertBit8To12(ConvertBit8to12* self)
    {
    }

    internal static unsafe void ResetConvertBit8To16(ConvertBit8to16* self)
    {
    }

    internal static unsafe void ResetDistributePlane3x8Bit(DistributePlane3_8bit* self)
    {
    }

    internal static unsafe void ResetDistributePlane(DistributePlane* self)
    {
    }

    internal static unsafe void ResetDistributePlane6x8BitX2(DistributePlane6_8bitx2* self)
    {
    }

    internal static unsafe void ResetDistributePlane3x16Bit(DistributePlane3_16bit* self)
    {
    }

    internal static unsafe void ResetWhiteLineRgb8Bit(WhiteLineRGB8bit* self)
    {
    }

    internal static unsafe void ResetAltPrint(PageLayoutSettings* self)
    {
    }

    internal static unsafe void ResetWhiteLineRgb16Bit(WhiteLineRGB16bit* self)
    {
    }

    internal static unsafe void ResetAluPrint(PageMarginSettings* self)
    {
    }

    internal static unsafe void ResetWhiteLine(IWhiteLine* self)
    {
    }

    /// <summary>
    /// Copies the pointer held at source into self; the tag and value arguments are not read, and
    /// source keeps its pointer.
    /// </summary>
    internal static unsafe AlignmentSlot* ConstructConvertBit16To8Pointer(AlignmentSlot* self, _One_then_variadic_args_t tag, alr* value, ConvertBit16to8** source)
    {
        *(void**)self = *(void**)source;
        return self;
    }

    internal static unsafe AlignmentSlot* ConstructConvertBit16To10SlicePointer(AlignmentSlot* self, _One_then_variadic_args_t tag, alq* value, ConvertBit16to10Slicv** source)
    {
        *(void**)self = *(void**)source;
        return self;
    }

    internal static unsafe AlignmentSlot* ConstructConvertBit16To10Pointer(AlignmentSlot* self, _One_then_variadic_args_t tag, alp* value, ConvertBit16to10** source)
    {
        *(void**)self = *(void**)source;
        return self;
    }

    internal static unsafe AlignmentSlot* ConstructConvertBit16To12SlicePointer(AlignmentSlot* self, _One_then_variadic_args_t tag, alo* value, ConvertBit16to12Slicv** source)
    {
        *(void**)self = *(void**)source;
        return self;
    }

    internal static unsafe AlignmentSlot* ConstructConvertBit16To12Pointer(AlignmentSlot* self, _One_then_variadic_args_t tag, aln* value, ConvertBit16to12** source)
    {
        *(void**)self = *(void**)source;
        return self;
    }

    internal static unsafe AlignmentSlot* ConstructConvertBit8To8Pointer(AlignmentSlot* self, _One_then_variadic_args_t tag, alm* value, ConvertBit8to8** source)
    {
        *(void**)self = *(void**)source;
        return self;
    }

    internal static unsafe AlignmentSlot* ConstructConvertBit16To16Pointer(AlignmentSlot* self, _One_then_variadic_args_t tag, all* value, ConvertBit16to16** source)
    {
        *(void**)self = *(void**)source;
        return self;
    }

    /// <summary>
    /// Clears the storage through njv, viewing it as an amd.
    /// </summary>
    internal static unsafe void ClearConvertStorage(amb* self)
    {
        njv((amd*)self);
    }

    internal static unsafe void ReleaseConvertStorage(Block16Slot10* self)
    {
        hvh(*(void**)self, 0x48uL);
    }

    internal static unsafe Block8_044* InitializeConvertIterator(Block8_044* self, Block72_002* _Pnode, Block16_086* _Plist)
    {
        *(void**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Allocates 72 bytes per node, with the same bound and 4096-byte split as AllocateSetNodes.
    /// </summary>
    internal static unsafe Block72_002* AllocateConvertNodes(amj* self, ulong _Count)
    {
        var size = _Count * 0x48uL;
        if (256204778801521550uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (Block72_002*)block;
    }

    internal static unsafe void DeallocateConvertNodes(amj* self, Block72_002* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 0x48uL);
    }

    internal static unsafe void DeallocateConvertNode(amj* _Al, Block72_002* _Ptr)
    {
        hvh(_Ptr, 0x48uL);
    }

    /// <summary>
    /// Allocates 0x28 (40) bytes per block; 461168601842738790 is ulong.MaxValue / 40 rounded down.
    /// </summary>
    internal static unsafe OpaqueBlock40Type12* AllocateConvertBlocks(amc* self, ulong _Count)
    {
        var size = _Count * 0x28uL;
        if (461168601842738790uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (OpaqueBlock40Type12*)block;
    }

    internal static unsafe void DeallocateConvertHead(Block16Slot10* self, Block72_002* _Pnode)
    {
        hvh(_Pnode, 0x48uL);
    }

    /// <summary>
    /// Runs nli with false first; any nonzero result from it is returned at once and nll is not
    /// called.
    /// </summary>
    internal static unsafe Result ExecuteCmdBuffer(CmdBufBase* self)
    {
        var result = nli(self, false);
        if (result != 0)
        {
            return result;
        }
        return nll(self);
    }

    internal static unsafe void ResetCmdBufferVector(CmdBufIvec* self)
    {
        nle((CmdBufBase*)self);
    }

    /// <summary>
    /// Releases the buffer only when the handle holds one; the handle's field itself is not
    /// cleared.
    /// </summary>
    internal static unsafe void ReleaseCmdBufferHandle(Record8BravoDouble* self)
    {
        var buffer = *(void**)self;
        if (buffer != null)
        {
            ReleaseBlockUnsized(buffer);
        }
    }

    /// <summary>
    /// The self != _Right guard makes self-assignment return self without changing either handle.
    /// </summary>
    internal static unsafe Record8BravoDouble* MoveAssignCmdBufferHandle(Record8BravoDouble* self, Record8BravoDouble* _Right)
    {
        if (self != _Right)
        {
            var incoming = *(void**)_Right;
            *(void**)_Right = null;
            void* previous = *(void**)self;
            *(void**)self = incoming;
            // The old buffer is released only after self already holds the incoming one, and only
            // if it was non-null.
            if (previous != null)
            {
                ReleaseBlockUnsized(previous);
            }
        }

        return self;
    }

    internal static unsafe void ReleaseCmdBufferOwner(Record8BravoDouble* self)
    {
        void* buffer = *(void**)self;
        if (buffer != null)
        {
            ReleaseBlockUnsized(buffer);
        }
    }

    /// <summary>
    /// Calls FreeMemory only for a non-null pParam; self is not used.
    /// </summary>
    internal static unsafe void FreeCmdServiceBuffer(CmdSvcProviderIS* self, void* pParam)
    {
        if (pParam != null)
        {
            FreeMemory(pParam);
        }
    }

    internal static unsafe void ClearCmdListStorage(amv* self)
    {
        nnr((amx*)self);
    }

    /// <summary>
    /// Frees self's first-field block as a single 72-byte command node.
    /// </summary>
    internal static unsafe void ReleaseCmdNodeStorage(Block16Slot21* self)
    {
        hvh(*(void**)self, 0x48uL);
    }

    internal static unsafe Block8_055* InitializeCmdIterator(Block8_055* self, Block72_013* _Pnode, Block16_097* _Plist)
    {
        *(void**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Same 72-byte node allocation as AllocateSetNodes, typed for command nodes.
    /// </summary>
    internal static unsafe Block72_013* AllocateCmdNodes(ane* self, ulong _Count)
    {
        var size = _Count * 0x48uL;
        if (256204778801521550uL < _Count)
        {
            size = ulong.MaxValue;
        }

        void* block;
        if (size >= 4096uL)
        {
            block = hvk(size);
        }
        else
        {
            block = size != 0 ? @new(size) : null;
        }

        return (Block72_013*)block;
    }

    internal static unsafe void DeallocateCmdNodes(ane* self, Block72_013* _Ptr, ulong _Count)
    {
        hvh(_Ptr, _Count * 0x48uL);
    }

    internal static unsafe void DeallocateCmdNode(ane* _Al, Block72_013* _Ptr)
    {
        hvh(_Ptr, 0x48uL);
    }

    /// <summary>
    /// Has no body; the tag only selects this overload.
    /// </summary>
    internal static unsafe void MarkCmdNodeAsNotANode(amx* self, _Not_a_node_tag tag)
    {
    }

    internal static unsafe void DeallocateCmdHead(Block16Slot21* self, Block72_013* _Pnode)
    {
        hvh(_Pnode, 0x48uL);
    }

    /// <summary>
    /// This and each following DestroyRange* method has no body, so the range [_First, _Last) and
    /// the allocator are left untouched.
    /// </summary>
    internal static unsafe void DestroyRangeAow(OpaqueBlock8Type58* _First, OpaqueBlock8Type58* _Last, ArrayAllocatorA* _Al)
    {
    }

    internal static unsafe void DestroyRangeAov(OpaqueBlock8Type74* _First, OpaqueBlock8Type74* _Last, ArrayAllocatorB* _Al)
    {
    }

    internal static unsafe void DestroyRangeAou(OpaqueBlock8Type67* _First, OpaqueBlock8Type67* _Last, ArrayAllocatorC* _Al)
    {
    }

    internal static unsafe void DestroyRangeAot(OpaqueBlock8Type55* _First, OpaqueBlock8Type55* _Last, ArrayAllocatorD* _Al)
    {
    }

    internal static unsafe void DestroyRangeAos(OpaqueBlock8Type62* _First, OpaqueBlock8Type62* _Last, ArrayAllocatorE* _Al)
    {
    }

    internal static unsafe void DestroyRangeAor(OpaqueBlock8Type61* _First, OpaqueBlock8Type61* _Last, ArrayAllocatorF* _Al)
    {
    }

    internal static unsafe void DestroyRangeAoq(OpaqueBlock8Type70* _First, OpaqueBlock8Type70* _Last, ArrayAllocatorG* _Al)
    {
    }

    internal static unsafe void DestroyRangeAop(OpaqueBlock8Type56* _First, OpaqueBlock8Type56* _Last, ArrayAllocatorH* _Al)
    {
    }

    internal static unsafe void DestroyRangeAoo(OpaqueBlock8Type59* _First, OpaqueBlock8Type59* _Last, ArrayAllocatorI* _Al)
    {
    }
}
