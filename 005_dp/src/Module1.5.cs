/*
 * Each option or status list is kept as a three-word record of 32-bit addresses: word 0 holds the
 * first element, word 4 holds one past the last stored element, and word 8 holds one past the
 * reserved capacity. A Buy routine zeroes the record, reserves a block through the matching
 * allocation routine and points all three words at it. A Tidy routine hands the whole reserved
 * block and its byte size to gnc, then zeroes the record. The Get…Allocator routines return the
 * record's own address under the allocator type. Each Max…Count value is the largest count whose
 * byte size still fits in 32 bits.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Zeroes all three words first, so the record reads as empty even when nothing is reserved. It
    /// then reserves room for _Newcapacity four-byte elements and returns true, or returns false
    /// for a zero capacity. The result is marshalled as a one-byte bool. For a capacity of 10 and a
    /// block at address P, the words become P, P and P + 40: the list starts empty with room for
    /// ten elements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyPrintHeadWayVector(std.mn* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        // A zero capacity leaves the record all-zero and makes no allocation, so a later Tidy on
        // this record does nothing.
        if (_Newcapacity == 0)
        {
            return false;
        }
        // 1073741823 matches MaxPrintHeadWayCount, the largest count whose byte size fits in 32
        // bits (1073741823 × 4 = 4294967292). Above it, ibq is called before the allocation step.
        if (_Newcapacity > 1073741823)
        {
            ibq();
        }
        // The record is passed as its own allocator because the allocator sits at the record's
        // address. Word 4 is set equal to word 0 so the list holds no elements yet, and word 8
        // marks the end of the reserved room.
        dp.PrintHeadWay* ptr = AllocatePrintHeadWay((std.nq*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Adds no offset and only reinterprets the pointer. This is what lets the Buy routines cast a
    /// record pointer straight to the allocator type they pass on.
    /// </summary>
    internal unsafe static std.ns* GetMediaCenterAllocator(std.nt* t)
    {
        return (std.ns*)t;
    }

    /// <summary>
    /// Acts only when word 0 holds an address. After releasing the block it zeroes all three words,
    /// so a second call on the same record, or a call on a record that Buy left empty, does
    /// nothing.
    /// </summary>
    internal unsafe static void TidyMediaCenterVector(std.mo* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            // The byte size is the end of capacity minus the first element, not the used length,
            // so it matches what Buy reserved. The >> 2 << 2 rounds it down to whole four-byte
            // elements: for words P and P + 40 the size is 40.
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Follows the same steps as BuyPrintHeadWayVector for four-byte MediaCenter elements, with ibu
    /// as the over-limit call. The record stays zeroed if the capacity is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyMediaCenterVector(std.mo* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            ibu();
        }
        // AllocateMediaCenter chooses the allocation route by byte size. A capacity of 1024 gives
        // 4096 bytes, which goes through gnf, while smaller blocks go through @new.
        dp.MediaCenter* ptr = AllocateMediaCenter((std.ns*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Returns the same address under the allocator type that BuyPaperSaveVector passes to
    /// AllocatePaperSave.
    /// </summary>
    internal unsafe static std.nu* GetPaperSaveAllocator(std.nv* t)
    {
        return (std.nu*)t;
    }

    /// <summary>
    /// Releases the full reserved capacity of a PaperSave list, not just its used part, then resets
    /// the record so it reads as empty.
    /// </summary>
    internal unsafe static void TidyPaperSaveVector(std.mp* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte PaperSave slots and leaves the list empty but with room. It returns
    /// false, with an all-zero record, when _Newcapacity is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyPaperSaveVector(std.mp* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        // The limit is MaxPaperSaveCount. Larger counts reach iby before AllocatePaperSave, which
        // would otherwise size the block as uint.MaxValue.
        if (_Newcapacity > 1073741823)
        {
            iby();
        }
        dp.PaperSave* ptr = AllocatePaperSave((std.nu*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Reinterprets the record address as the allocator type used by AllocateCutSpeed, with no
    /// offset.
    /// </summary>
    internal unsafe static std.nw* GetCutSpeedAllocator(std.nx* t)
    {
        return (std.nw*)t;
    }

    /// <summary>
    /// Frees nothing when the record is already empty. Otherwise the byte size is the distance from
    /// word 0 to word 8, rounded down to four bytes.
    /// </summary>
    internal unsafe static void TidyCutSpeedVector(std.mq* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves CutSpeed slots of four bytes each, with icc as the call made for counts above
    /// MaxCutSpeedCount.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyCutSpeedVector(std.mq* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            icc();
        }
        dp.CutSpeed* ptr = AllocateCutSpeed((std.nw*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Same address, viewed as the allocator type that AllocateCuttingType takes.
    /// </summary>
    internal unsafe static std.ny* GetCuttingTypeAllocator(std.nz* t)
    {
        return (std.ny*)t;
    }

    /// <summary>
    /// Returns the CuttingType block to gnc with its full capacity size, then zeroes first, last
    /// and end together so they stay consistent.
    /// </summary>
    internal unsafe static void TidyCuttingTypeVector(std.mr* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Sets up an empty CuttingType list with room for _Newcapacity four-byte elements. icg is
    /// called when the count is over the limit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyCuttingTypeVector(std.mr* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            icg();
        }
        dp.CuttingType* ptr = AllocateCuttingType((std.ny*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address under the allocator type for RollPaperTopMargin storage.
    /// </summary>
    internal unsafe static std.oa* GetRollPaperTopMarginAllocator(std.ob* t)
    {
        return (std.oa*)t;
    }

    /// <summary>
    /// Empties a RollPaperTopMargin list. No per-element step runs before release, unlike
    /// TidyDiscoveryRecordVector.
    /// </summary>
    internal unsafe static void TidyRollPaperTopMarginVector(std.ms* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves RollPaperTopMargin slots the same way as the other four-byte lists, with ick as the
    /// over-limit call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyRollPaperTopMarginVector(std.ms* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            ick();
        }
        // A capacity of 3 at block P leaves words P, P and P + 12.
        dp.RollPaperTopMargin* ptr = AllocateRollPaperTopMargin((std.oa*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type AllocateCalibration receives.
    /// </summary>
    internal unsafe static std.oc* GetCalibrationAllocator(std.od* t)
    {
        return (std.oc*)t;
    }

    /// <summary>
    /// Releases the Calibration block, sized as end minus start, and marks the record empty.
    /// </summary>
    internal unsafe static void TidyCalibrationVector(std.mt* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves Calibration slots of four bytes each. ico handles counts over 1073741823.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyCalibrationVector(std.mt* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            ico();
        }
        dp.Calibration* ptr = AllocateCalibration((std.oc*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type icu receives.
    /// </summary>
    internal unsafe static std.oe* GetDryingtimeBetweenScansAllocator(std.of* t)
    {
        return (std.oe*)t;
    }

    /// <summary>
    /// Releases the DryingtimeBetweenScans block and zeroes the record.
    /// </summary>
    internal unsafe static void TidyDryingtimeBetweenScansVector(std.mu* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte DryingtimeBetweenScans slots, taking the block from icu rather than from
    /// a named allocation routine. ics is the over-limit call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyDryingtimeBetweenScansVector(std.mu* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            ics();
        }
        dp.DryingtimeBetweenScans* ptr = icu((std.oe*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type icy receives.
    /// </summary>
    internal unsafe static std.og* GetDryingtimeBetweenPagesAllocator(std.oh* t)
    {
        return (std.og*)t;
    }

    /// <summary>
    /// Releases the DryingtimeBetweenPages block and zeroes the record.
    /// </summary>
    internal unsafe static void TidyDryingtimeBetweenPagesVector(std.mv* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte DryingtimeBetweenPages slots through icy. icw is called above the limit,
    /// and zero capacity returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyDryingtimeBetweenPagesVector(std.mv* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            icw();
        }
        dp.DryingtimeBetweenPages* ptr = icy((std.og*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type idc receives.
    /// </summary>
    internal unsafe static std.oi* GetRollFitAllocator(std.oj* t)
    {
        return (std.oi*)t;
    }

    /// <summary>
    /// Releases the RollFit block and zeroes the record.
    /// </summary>
    internal unsafe static void TidyRollFitVector(std.mw* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte dp.discovery.RollFit slots through idc, with ida as the over-limit call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyRollFitVector(std.mw* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            ida();
        }
        dp.discovery.RollFit* ptr = idc((std.oi*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Elements in this list are 16 bytes, so the byte size handed to gnc is rounded to a multiple
    /// of 16 instead of 4.
    /// </summary>
    internal unsafe static void TidyDiscoveryItemVector(std.mx* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            // For words P and P + 160 the size is 160, which is ten 16-byte elements.
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 4 << 4);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves 16-byte elements, so the end word moves by 16 per slot: a capacity of 4 at P gives
    /// an end of P + 64.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyDiscoveryItemVector(std.mx* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        // 268435455 × 16 = 4294967280 is the largest byte size for 16-byte elements that fits in
        // 32 bits. Above it, ide is called.
        if (_Newcapacity > 268435455)
        {
            ide();
        }
        // The record is cast to std.ok* for idf, which supplies the block.
        dp.discovery.ol* ptr = idf((std.ok*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 16 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type idj receives.
    /// </summary>
    internal unsafe static std.op* GetPaperSizeDetectionAllocator(std.oq* t)
    {
        return (std.op*)t;
    }

    /// <summary>
    /// Releases the PaperSizeDetection block and zeroes the record.
    /// </summary>
    internal unsafe static void TidyPaperSizeDetectionVector(std.my* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte PaperSizeDetection slots through idj, with idh as the over-limit call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyPaperSizeDetectionVector(std.my* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            idh();
        }
        dp.PaperSizeDetection* ptr = idj((std.op*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type idn receives.
    /// </summary>
    internal unsafe static std.os* GetJobExecutionTimingAllocator(std.ot* t)
    {
        return (std.os*)t;
    }

    /// <summary>
    /// Releases the JobExecutionTiming block and zeroes the record.
    /// </summary>
    internal unsafe static void TidyJobExecutionTimingVector(std.mz* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte JobExecutionTiming slots through idn, with idl as the over-limit call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyJobExecutionTimingVector(std.mz* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            idl();
        }
        dp.JobExecutionTiming* ptr = idn((std.os*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type idr receives.
    /// </summary>
    internal unsafe static std.ou* GetJobExecutionModeAllocator(std.ov* t)
    {
        return (std.ou*)t;
    }

    /// <summary>
    /// Releases the JobExecutionMode block and zeroes the record.
    /// </summary>
    internal unsafe static void TidyJobExecutionModeVector(std.na* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte JobExecutionMode slots through idr, with idp as the over-limit call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyJobExecutionModeVector(std.na* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            idp();
        }
        dp.JobExecutionMode* ptr = idr((std.ou*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type idy receives in BuySupportDataFormatVector.
    /// </summary>
    internal unsafe static std.ow* GetSupportDataFormatAllocator(std.ox* t)
    {
        return (std.ow*)t;
    }

    /// <summary>
    /// This list holds 16-byte elements that each need a per-element step before the block is
    /// released. An empty record skips both the step and the release.
    /// </summary>
    internal unsafe static void TidyDiscoveryRecordVector(std.nb* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            // Only the used range, from word 0 up to word 4, is visited. Spare capacity between
            // word 4 and word 8 holds no elements and is skipped.
            dp.discovery.oo* last = (dp.discovery.oo*)(*(int*)((ulong)t + 4uL));
            for (dp.discovery.oo* item = (dp.discovery.oo*)num; item != last; item = (dp.discovery.oo*)((ulong)item + 16uL))
            {
                // Each element is passed to ihs before its storage goes back to gnc below.
                // Reversing this order would hand ihs memory that has already been released.
                ihs((std.pm*)item);
            }
            // Word 0 is read again from the record before computing the byte size, which is then
            // rounded down to whole 16-byte elements.
            num = (uint)(*(int*)t);
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 4 << 4);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves 16-byte record slots through idu. The limit of 268435455 keeps capacity × 16 within
    /// 32 bits, and idt is called above it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyDiscoveryRecordVector(std.nb* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 268435455)
        {
            idt();
        }
        dp.discovery.oo* ptr = idu((std.om*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 16 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Releases the SupportDataFormat block and zeroes the record.
    /// </summary>
    internal unsafe static void TidySupportDataFormatVector(std.nc* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte SupportDataFormat slots through idy, with idw as the over-limit call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuySupportDataFormatVector(std.nc* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            idw();
        }
        dp.discovery.SupportDataFormat* ptr = idy((std.ow*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Address under the std.oy* type that BuyDiscoveryInfo36Vector casts its record to.
    /// </summary>
    internal unsafe static std.oy* GetDiscoveryInfo36Allocator(std.oz* t)
    {
        return (std.oy*)t;
    }

    /// <summary>
    /// Reserves 40-byte elements, so a capacity of 2 at P gives an end word of P + 80. The record
    /// is cast to std.pb* for ied.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyDiscoveryInfo40Vector(std.nd* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        // 107374182 × 40 = 4294967280, the largest multiple of 40 under 2^32. iec is called for
        // counts above it.
        if (_Newcapacity > 107374182)
        {
            iec();
        }
        dp.discovery.pc* ptr = ied((std.pb*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 40 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Address under the std.pd* type that BuyDiscoveryInfo32Vector casts its record to.
    /// </summary>
    internal unsafe static std.pd* GetDiscoveryInfo32Allocator(std.pe* t)
    {
        return (std.pd*)t;
    }

    /// <summary>
    /// Reserves 36-byte elements through ieg. The end word moves by 36 per slot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyDiscoveryInfo36Vector(std.ne* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        // 119304647 × 36 = 4294967292 still fits in 32 bits; one more slot would not. ief is
        // called above the limit.
        if (_Newcapacity > 119304647)
        {
            ief();
        }
        dp.discovery.pa* ptr = ieg((std.oy*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 36 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Reserves 32-byte elements through iej. A capacity of 3 at P gives an end word of P + 96.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyDiscoveryInfo32Vector(std.nf* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        // 134217727 × 32 = 4294967264. The next count, 134217728, would make a byte size of
        // exactly 2^32. iei is called above the limit.
        if (_Newcapacity > 134217727)
        {
            iei();
        }
        dp.discovery.pf* ptr = iej((std.pd*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 32 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Record address as the allocator type ien receives.
    /// </summary>
    internal unsafe static std.pg* GetRollMediaWidthAllocator(std.ph* t)
    {
        return (std.pg*)t;
    }

    /// <summary>
    /// Releases the RollMediaWidth block and zeroes the record.
    /// </summary>
    internal unsafe static void TidyRollMediaWidthVector(std.ng* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, ((uint)(*(int*)((ulong)t + 8uL)) - num) >> 2 << 2);
            *(int*)t = 0;
            *(int*)((ulong)t + 4uL) = 0;
            *(int*)((ulong)t + 8uL) = 0;
        }
    }

    /// <summary>
    /// Reserves four-byte RollMediaWidth slots through ien, with iel as the over-limit call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyRollMediaWidthVector(std.ng* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            iel();
        }
        dp.RollMediaWidth* ptr = ien((std.pg*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 4 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Address under the std.pi* type that BuyDiscoveryInfo48Vector passes to ier.
    /// </summary>
    internal unsafe static std.pi* GetDiscoveryInfo48Allocator(std.pj* t)
    {
        return (std.pi*)t;
    }

    /// <summary>
    /// Reserves 48-byte elements through ier. A capacity of 2 at P gives an end word of P + 96.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BuyDiscoveryInfo48Vector(std.nh* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((ulong)t + 4uL) = 0;
        *(int*)((ulong)t + 8uL) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        // 89478485 × 48 = 4294967280 is the largest multiple of 48 that fits in 32 bits. iep is
        // called above it.
        if (_Newcapacity > 89478485)
        {
            iep();
        }
        dp.discovery.pk* ptr = ier((std.pi*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((ulong)t + 4uL) = (int)ptr;
        *(int*)((ulong)t + 8uL) = (int)(_Newcapacity * 48 + (ulong)ptr);
        return true;
    }

    /// <summary>
    /// Ignores t and returns the count limit for 36-byte elements. AllocateInputBinStatusInfo
    /// checks the same value.
    /// </summary>
    internal unsafe static uint MaxInputBinStatusInfoCount(std.mj* t)
    {
        return 119304647u;
    }

    internal unsafe static dp.discovery.InputBinStatusInfo* AllocateInputBinStatusInfo(std.nm* t, uint _Count)
    {
        // Above the limit the product wraps. For example, 119304648 × 36 = 4294967328 wraps to 32,
        // so the check below replaces it with uint.MaxValue rather than reserving a tiny block.
        uint num = _Count * 36u;
        if (119304647u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        // Byte sizes of 4096 or more go through gnf, smaller non-zero sizes through @new. Ten
        // elements give 360 bytes, which uses @new.
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.discovery.InputBinStatusInfo*)ptr;
    }

    /// <summary>
    /// Must be given the count the block was allocated with, so that gnc receives the same byte
    /// size that was reserved.
    /// </summary>
    internal unsafe static void DeallocateInputBinStatusInfo(std.nm* t, dp.discovery.InputBinStatusInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 36u);
    }

    /// <summary>
    /// Count limit for 32-byte WasteInkInfo elements. t is not used.
    /// </summary>
    internal unsafe static uint MaxWasteInkInfoCount(std.mk* t)
    {
        return 134217727u;
    }

    internal unsafe static dp.discovery.WasteInkInfo* AllocateWasteInkInfo(std.ni* t, uint _Count)
    {
        // Without the clamp below, a count of 134217728 would give 134217728 × 32 = 2^32, which
        // wraps to 0 and would fall through to a null result.
        uint num = _Count * 32u;
        if (134217727u < _Count)
        {
            num = uint.MaxValue;
        }
        // A count of 128 gives exactly 4096 bytes and takes the gnf route. A count of 127 gives
        // 4064 bytes and uses @new.
        void* ptr;
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.discovery.WasteInkInfo*)ptr;
    }

    /// <summary>
    /// Byte size is _Count × 32. It matches AllocateWasteInkInfo only when the same count is
    /// passed.
    /// </summary>
    internal unsafe static void DeallocateWasteInkInfo(std.ni* t, dp.discovery.WasteInkInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 32u);
    }

    /// <summary>
    /// Count limit for 88-byte MarkerInfo elements: 48806446 × 88 = 4294967248.
    /// </summary>
    internal unsafe static uint MaxMarkerInfoCount(std.ml* t)
    {
        return 48806446u;
    }

    internal unsafe static dp.discovery.MarkerInfo* AllocateMarkerInfo(std.nk* t, uint _Count)
    {
        // One past the limit, 48806447 × 88 = 4294967336 wraps to 40 bytes. The clamp below turns
        // that into uint.MaxValue.
        uint num = _Count * 88u;
        if (48806446u < _Count)
        {
            num = uint.MaxValue;
        }
        // Forty-six or fewer elements stay under 4096 bytes and use @new. Forty-seven elements
        // give 4136 bytes and use gnf.
        void* ptr;
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.discovery.MarkerInfo*)ptr;
    }

    /// <summary>
    /// Hands gnc _Count × 88 bytes, the size AllocateMarkerInfo reserved for the same count.
    /// </summary>
    internal unsafe static void DeallocateMarkerInfo(std.nk* t, dp.discovery.MarkerInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 88u);
    }

    /// <summary>
    /// Count limit for 52-byte StatusDetailInfo elements: 82595524 × 52 = 4294967248.
    /// </summary>
    internal unsafe static uint MaxStatusDetailInfoCount(std.mm* t)
    {
        return 82595524u;
    }

    internal unsafe static dp.discovery.StatusDetailInfo* AllocateStatusDetailInfo(std.nn* t, uint _Count)
    {
        // One past the limit, 82595525 × 52 = 4294967300 wraps to 4 bytes, which the clamp below
        // replaces with uint.MaxValue.
        uint num = _Count * 52u;
        if (82595524u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        // Seventy-eight elements give 4056 bytes and use @new. Seventy-nine give 4108 bytes and
        // use gnf.
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.discovery.StatusDetailInfo*)ptr;
    }

    /// <summary>
    /// Hands gnc _Count × 52 bytes, the size AllocateStatusDetailInfo reserved for the same count.
    /// </summary>
    internal unsafe static void DeallocateStatusDetailInfo(std.nn* t, dp.discovery.StatusDetailInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 52u);
    }

    /// <summary>
    /// Limit for four-byte PrintHeadWay elements. It is the same value BuyPrintHeadWayVector checks
    /// before calling AllocatePrintHeadWay.
    /// </summary>
    internal unsafe static uint MaxPrintHeadWayCount(std.mn* t)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Called by BuyPrintHeadWayVector with the record cast to std.nq*. It returns the start
    /// address that Buy stores in words 0 and 4.
    /// </summary>
    internal unsafe static dp.PrintHeadWay* AllocatePrintHeadWay(std.nq* t, uint _Count)
    {
        // The shift multiplies by 4. A count of 1073741824 would shift to 0, so the clamp below
        // keeps an over-limit count from yielding a null or undersized block.
        uint num = _Count << 2;
        if (1073741823u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        // A count of 1024 gives 4096 bytes and goes through gnf. A count of 1023 gives 4092 bytes
        // and uses @new.
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.PrintHeadWay*)ptr;
    }

    /// <summary>
    /// Byte size is _Count &lt;&lt; 2. Passing a different count from the one allocated gives gnc a
    /// different size.
    /// </summary>
    internal unsafe static void DeallocatePrintHeadWay(std.nq* t, dp.PrintHeadWay* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Limit for four-byte MediaCenter elements, checked by BuyMediaCenterVector.
    /// </summary>
    internal unsafe static uint MaxMediaCenterCount(std.mo* t)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Used by BuyMediaCenterVector. The byte size is _Count &lt;&lt; 2, clamped to uint.MaxValue
    /// above the limit.
    /// </summary>
    internal unsafe static dp.MediaCenter* AllocateMediaCenter(std.ns* t, uint _Count)
    {
        uint num = _Count << 2;
        if (1073741823u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        // Zero elements give a null block with no call, so a Buy that reached here with a zero
        // count would store null in all three words.
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.MediaCenter*)ptr;
    }

    /// <summary>
    /// Hands gnc _Count &lt;&lt; 2 bytes for a MediaCenter block.
    /// </summary>
    internal unsafe static void DeallocateMediaCenter(std.ns* t, dp.MediaCenter* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Limit for four-byte PaperSave elements, checked by BuyPaperSaveVector.
    /// </summary>
    internal unsafe static uint MaxPaperSaveCount(std.mp* t)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Used by BuyPaperSaveVector. It sizes the block as _Count × 4 and clamps counts over the
    /// limit to uint.MaxValue.
    /// </summary>
    internal unsafe static dp.PaperSave* AllocatePaperSave(std.nu* t, uint _Count)
    {
        uint num = _Count << 2;
        if (1073741823u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        // The same size split as the other allocators: gnf at 4096 bytes or more, @new below, null
        // at zero.
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.PaperSave*)ptr;
    }

    /// <summary>
    /// Hands gnc _Count &lt;&lt; 2 bytes for a PaperSave block.
    /// </summary>
    internal unsafe static void DeallocatePaperSave(std.nu* t, dp.PaperSave* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Limit for four-byte CutSpeed elements, checked by BuyCutSpeedVector.
    /// </summary>
    internal unsafe static uint MaxCutSpeedCount(std.mq* t)
    {
        return 1073741823u;
    }

    internal unsafe static dp.CutSpeed* AllocateCutSpeed(std.nw* t, uint _Count)
    {
        uint num = _Count << 2;
        if (1073741823u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.CutSpeed*)ptr;
    }

    /// <summary>
    /// Hands gnc _Count &lt;&lt; 2 bytes for a CutSpeed block.
    /// </summary>
    internal unsafe static void DeallocateCutSpeed(std.nw* t, dp.CutSpeed* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Limit for four-byte CuttingType elements, checked by BuyCuttingTypeVector.
    /// </summary>
    internal unsafe static uint MaxCuttingTypeCount(std.mr* t)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Used by BuyCuttingTypeVector. Its size rules match AllocateCutSpeed.
    /// </summary>
    internal unsafe static dp.CuttingType* AllocateCuttingType(std.ny* t, uint _Count)
    {
        uint num = _Count << 2;
        if (1073741823u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.CuttingType*)ptr;
    }

    /// <summary>
    /// Hands gnc _Count &lt;&lt; 2 bytes for a CuttingType block.
    /// </summary>
    internal unsafe static void DeallocateCuttingType(std.ny* t, dp.CuttingType* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Limit for four-byte RollPaperTopMargin elements, checked by BuyRollPaperTopMarginVector.
    /// </summary>
    internal unsafe static uint MaxRollPaperTopMarginCount(std.ms* t)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Used by BuyRollPaperTopMarginVector. It shifts the count to bytes and clamps counts above
    /// 1073741823.
    /// </summary>
    internal unsafe static dp.RollPaperTopMargin* AllocateRollPaperTopMargin(std.oa* t, uint _Count)
    {
        uint num = _Count << 2;
        if (1073741823u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.RollPaperTopMargin*)ptr;
    }

    /// <summary>
    /// Hands gnc _Count &lt;&lt; 2 bytes for a RollPaperTopMargin block.
    /// </summary>
    internal unsafe static void DeallocateRollPaperTopMargin(std.oa* t, dp.RollPaperTopMargin* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Limit for four-byte Calibration elements, checked by BuyCalibrationVector.
    /// </summary>
    internal unsafe static uint MaxCalibrationCount(std.mt* t)
    {
        return 1073741823u;
    }

    internal unsafe static dp.Calibration* AllocateCalibration(std.oc* t, uint _Count)
    {
        uint num = _Count << 2;
        if (1073741823u < _Count)
        {
            num = uint.MaxValue;
        }
        void* ptr;
        if (num >= 4096u)
        {
            ptr = gnf(num);
        }
        else if (num != 0)
        {
            ptr = @new(num);
        }
        else
        {
            ptr = null;
        }
        return (dp.Calibration*)ptr;
    }
}
