/*
 * Lays out and reads back a print-context record holding paper size, printable area, margins,
 * resolution, a borderless flag, plane count and bit depth. Packs 8- and 16-bit samples into 10-
 * and 12-bit fields of a shared byte buffer, and fills index bounds and offsets in a print table
 * before conversion. Also runs the allocate, grow, release and clear steps of several vectors,
 * node lists and a hash table. All state lives in caller-owned raw structs read and written at
 * fixed byte offsets, so every offset here must match those structs. Packing helpers for one
 * buffer must run in slot order, because an earlier slot overwrites a byte that the next slot ORs
 * into. Every block must be released with the same element count it was allocated with.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dp;
using dp.print;

internal partial class Module1
{
    /// <summary>
    /// Copies every argument into t at fixed offsets: paper size at 0 and 4, printable area at 8
    /// and 12, the four margin ints at 16 to 28, resolution at 32, the borderless flag as one byte
    /// at 36, the plane count at 37 and the bit depth at 40. Bytes 38 and 39 are not written. msf
    /// reads the margin ints back from 16 to 28, so those offsets must stay in step.
    /// </summary>
    internal static unsafe ContextSizeCalculator* msc(ContextSizeCalculator* t, DumpSize* paperSize_100mm, DumpSize* printableArea_100mm, DumpRect* paperMargin_100mm, uint resolution, [MarshalAs(UnmanagedType.U1)] bool isBorderless, byte planeNum, uint bitDepth)
    {
        *(int*)t = *(int*)paperSize_100mm;
        *(int*)((nint)t + 4) = *(int*)((nint)paperSize_100mm + 4);
        *(int*)((nint)t + 8) = *(int*)printableArea_100mm;
        *(int*)((nint)t + 8 + 4) = *(int*)((nint)printableArea_100mm + 4);
        *(int*)((nint)t + 16) = *(int*)paperMargin_100mm;
        *(int*)((nint)t + 16 + 4) = *(int*)((nint)paperMargin_100mm + 4);
        *(int*)((nint)t + 16 + 8) = *(int*)((nint)paperMargin_100mm + 8);
        *(int*)((nint)t + 16 + 12) = *(int*)((nint)paperMargin_100mm + 12);
        *(int*)((nint)t + 32) = (int)resolution;
        *(bool*)((nint)t + 36) = isBorderless;
        *(byte*)((nint)t + 37) = planeNum;
        *(int*)((nint)t + 40) = (int)bitDepth;
        // Returns t itself so the call can be chained.
        return t;
    }

    /// <summary>
    /// Reads the four margin ints that msc stored at offsets 16, 20, 24 and 28, passes each through
    /// rpr, and writes the results as doubles at offsets 0, 8, 16 and 24 of result, in the same
    /// order.
    /// </summary>
    internal static unsafe dp.geometry.ahj* msf(ContextSizeCalculator* t, dp.geometry.ahj* result)
    {
        int left;
        double top, right;
        // The ints are read from the last offset down, but each lands in the result slot that
        // matches its source position, so the read order does not change the output.
        double bottom = rpr(*(int*)((nint)t + 28));
        right = rpr(*(int*)((nint)t + 24));
        top = rpr(*(int*)((nint)t + 20));
        left = *(int*)((nint)t + 16);
        *(double*)result = rpr(left);
        *(double*)((nint)result + 8) = top;
        *(double*)((nint)result + 16) = right;
        *(double*)((nint)result + 24) = bottom;
        return result;
    }

    /// <summary>
    /// Copies four doubles, 32 bytes in all, from rect into t one field at a time and returns t.
    /// </summary>
    [SpecialName()]
    internal static unsafe dp.geometry.ash* msj(dp.geometry.ash* t, dp.geometry.ash* rect)
    {
        *(double*)t = *(double*)rect;
        *(double*)((nint)t + 8) = *(double*)((nint)rect + 8);
        *(double*)((nint)t + 16) = *(double*)((nint)rect + 16);
        *(double*)((nint)t + 24) = *(double*)((nint)rect + 24);
        return t;
    }

    /// <summary>
    /// Same field-by-field copy as msj, for a rect made of four 32-bit ints.
    /// </summary>
    [SpecialName()]
    internal static unsafe dp.geometry.asg* msl(dp.geometry.asg* t, dp.geometry.asg* rect)
    {
        *(int*)t = *(int*)rect;
        *(int*)((nint)t + 4) = *(int*)((nint)rect + 4);
        *(int*)((nint)t + 8) = *(int*)((nint)rect + 8);
        *(int*)((nint)t + 12) = *(int*)((nint)rect + 12);
        return t;
    }

    /// <summary>
    /// Chooses a new capacity, in 64-byte elements, for growing to _Newsize. The current capacity
    /// is the span from the first pointer at offset 0 to the end pointer at offset 8, divided by
    /// 64.
    /// </summary>
    internal static unsafe uint msn(std.ask* t, uint _Newsize)
    {
        uint capacity = (uint)(*(int*)((nint)t + 8) - *(int*)t >> 6);
        uint geometric;
        uint half = capacity >> 1;
        // 67108863 is the largest element count whose 64-byte size still fits in 32 bits. When
        // adding half the capacity would pass it, growth falls back to exactly _Newsize.
        if (capacity > 67108863u - half)
        {
            return _Newsize;
        }
        // Otherwise the capacity grows by half again, and the larger of that and _Newsize is kept.
        // For capacity 10, geometric is 15, so a request for 12 gets 15 and a request for 20 gets
        // 20.
        geometric = half + capacity;
        uint newCapacity;
        if (geometric >= _Newsize)
        {
            newCapacity = geometric;
        }
        else
        {
            newCapacity = _Newsize;
        }
        return newCapacity;
    }

    /// <summary>
    /// Forwards to mst, which releases the whole block and leaves the vector empty.
    /// </summary>
    internal static unsafe void msp(std.ask* t)
    {
        mst(t);
    }

    internal static unsafe BandSizeInfo* msq(std.asl* t, uint _Count)
    {
        uint size = _Count * 64u;
        // Above 67108863 elements the multiply would wrap past 32 bits, so the size is pinned to
        // uint.MaxValue instead of passing on a small wrapped value.
        if (67108863u < _Count)
        {
            size = uint.MaxValue;
        }
        void* block;
        if (size >= 4096u)
        {
            block = gnf(size);
        }
        else if (size != 0u)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }
        return (BandSizeInfo*)block;
    }

    /// <summary>
    /// Hands the block to gnc with the byte size recomputed from _Count, so _Count must equal the
    /// count that msq was given for this block.
    /// </summary>
    internal static unsafe void msr(std.asl* t, BandSizeInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 64u);
    }

    /// <summary>
    /// Tests whether two int rects touch or overlap, with left at offset 0, top at 4, and extents
    /// at 8 and 12 added to them. Each early exit proves a gap on one side. The comparisons are
    /// inclusive: for t at (0,0) with extents 10, and other starting at left 10, every check passes
    /// and the result is true although only the edges meet.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mss(dp.geometry.asg* t, dp.geometry.asg* other)
    {
        int otherTop, top, otherLeft;
        int left = *(int*)t;
        otherLeft = *(int*)other;
        if (*(int*)((nint)t + 8) + left < otherLeft)
        {
            return false;
        }
        top = *(int*)((nint)t + 4);
        otherTop = *(int*)((nint)other + 4);
        if (*(int*)((nint)t + 12) + top < otherTop)
        {
            return false;
        }
        if (left > *(int*)((nint)other + 8) + otherLeft)
        {
            return false;
        }
        int intersects;
        if (top <= *(int*)((nint)other + 12) + otherTop)
        {
            intersects = 1;
        }
        else
        {
            intersects = 0;
        }
        return intersects != 0;
    }

    /// <summary>
    /// Releases the vector's block when the first pointer at offset 0 is set. The byte count passed
    /// to gnc is the span up to the end pointer at offset 8, rounded down to whole 64-byte
    /// elements.
    /// </summary>
    internal static unsafe void mst(std.ask* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            // All three pointers are zeroed after the release, so a second call sees a null first
            // pointer and does nothing.
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 6) * 64)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    /// <summary>
    /// Builds an iterator that holds only the element pointer; the container argument is not
    /// recorded.
    /// </summary>
    internal static unsafe std.asd* msu(std.asd* t, BandSizeInfo* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)t = ((int)_Parg);
        return t;
    }

    internal static unsafe BandSizeInfo* msv(BandSizeInfo* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Does nothing with the element.
    /// </summary>
    internal static unsafe void msw(std.asl* __unnamed000, BandSizeInfo* _Ptr)
    {
    }

    /// <summary>
    /// Reads the four ints of the rect at offset 48 of bandSizeInfo and returns true only when all
    /// four are zero. A zero-size rect at a nonzero position counts as not empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool msy(dp.print.y.__l2.ase* t, BandSizeInfo* bandSizeInfo)
    {
        int x = *(int*)((nint)bandSizeInfo + 48);
        int isEmpty, height, width;
        int y = *(int*)((nint)bandSizeInfo + 48 + 4);
        width = *(int*)((nint)bandSizeInfo + 48 + 8);
        height = *(int*)((nint)bandSizeInfo + 48 + 12);
        if (x == 0 && y == 0 && width == 0 && height == 0)
        {
            isEmpty = 1;
        }
        else
        {
            isEmpty = 0;
        }
        return (byte)isEmpty != 0;
    }

    /// <summary>
    /// Does nothing: the range is neither destroyed nor released here.
    /// </summary>
    internal static unsafe void msz(BandSizeInfo* _First, BandSizeInfo* _Last, std.asl* _Al)
    {
    }

    /// <summary>
    /// Frees the buffer pointer kept at offset 8 and then clears it, so calling this twice frees
    /// only once.
    /// </summary>
    internal static unsafe void mtd(ConvertBitSlicv* t)
    {
        uint buffer = (uint)(*(int*)((nint)t + 8));
        if (buffer != 0u)
        {
            free((void*)buffer);
            *(int*)((nint)t + 8) = 0;
        }
    }

    /// <summary>
    /// Stores the top 10 bits of data16bit across bytes 1 and 2. The top 6 bits are ORed into the
    /// low 6 bits of byte 1, which keeps whatever an earlier slot left in its upper 2 bits. The
    /// next 4 bits overwrite byte 2 as its high nibble. For 0xFFFF, byte 1 gains 0x3F and byte 2
    /// becomes 0xF0.
    /// </summary>
    internal static unsafe void mth(ConvertBit16to10* t, byte* pStore10bitBuf, ushort data16bit)
    {
        *((sbyte*)((nint)pStore10bitBuf + 1)) =  (sbyte)(*(byte*)((nint)pStore10bitBuf + 1) |  (byte)(data16bit >> 10) & 63);
        *((sbyte*)((nint)pStore10bitBuf + 2)) =  (sbyte)((byte)(data16bit >> 2) & 240);
    }

    /// <summary>
    /// Places the next 10-bit sample across bytes 2 and 3. Its top 4 bits are ORed into the low
    /// nibble of byte 2, and bits 11 to 6 overwrite byte 3 as its top 6 bits. Because mth
    /// overwrites byte 2, mth must run before mti on the same buffer, or mth's high nibble is lost.
    /// </summary>
    internal static unsafe void mti(ConvertBit16to10* t, byte* pStore10bitBuf, ushort data16bit)
    {
        *((sbyte*)((nint)pStore10bitBuf + 2)) =  (sbyte)(*(byte*)((nint)pStore10bitBuf + 2) |  (byte)(data16bit >> 12) & 15);
        *((sbyte*)((nint)pStore10bitBuf + 3)) =  (sbyte)((byte)(data16bit >> 4) & 252);
    }

    /// <summary>
    /// Widens the 8-bit sample to 16 bits by repeating the byte, so 0xFF becomes 0xFFFF and full
    /// scale stays full scale. It then stores the top 12 bits: the top 4 are ORed into the low
    /// nibble of byte 1 and the other 8 overwrite byte 2. For 0xAB, the 16-bit value is 0xABAB and
    /// the 12-bit value is 0xABA, so byte 1 gains 0x0A and byte 2 becomes 0xBA.
    /// </summary>
    internal static unsafe void mtn(ConvertBit8to12* t, byte* pStore12bitBuf, byte data8bit)
    {
        ushort  data16bit = (ushort)((uint)data8bit << 8 | data8bit);
        *((sbyte*)((nint)pStore12bitBuf + 1)) =  (sbyte)(*(byte*)((nint)pStore12bitBuf + 1) |  (byte)(data16bit >> 12) & 15);
        *((sbyte*)((nint)pStore12bitBuf + 2)) =  (sbyte)(data16bit >> 4);
    }

    /// <summary>
    /// Uses the same layout as mth, fed with the 8-bit sample repeated into both bytes. For 0xFF
    /// the 10-bit value is 0x3FF, so byte 1 gains 0x3F and byte 2 becomes 0xF0.
    /// </summary>
    internal static unsafe void mtp(ConvertBit8to10* t, byte* pStore10bitBuf, byte data8bit)
    {
        ushort  data16bit = (ushort)((uint)data8bit << 8 | data8bit);
        *((sbyte*)((nint)pStore10bitBuf + 1)) =  (sbyte)(*(byte*)((nint)pStore10bitBuf + 1) |  (byte)(data16bit >> 10) & 63);
        *((sbyte*)((nint)pStore10bitBuf + 2)) =  (sbyte)((byte)(data16bit >> 2) & 240);
    }

    /// <summary>
    /// Uses the same layout as mti for a repeated 8-bit sample. It must follow mtp on the same
    /// buffer, because mtp overwrites byte 2.
    /// </summary>
    internal static unsafe void mtq(ConvertBit8to10* t, byte* pStore10bitBuf, byte data8bit)
    {
        ushort  data16bit = (ushort)((uint)data8bit << 8 | data8bit);
        *((sbyte*)((nint)pStore10bitBuf + 2)) =  (sbyte)(*(byte*)((nint)pStore10bitBuf + 2) |  (byte)(data16bit >> 12) & 15);
        *((sbyte*)((nint)pStore10bitBuf + 3)) =  (sbyte)((byte)(data16bit >> 4) & 252);
    }

    /// <summary>
    /// Stores a further 10-bit sample across bytes 3 and 4. The top 2 bits are ORed into the low 2
    /// bits of byte 3, which mtq leaves clear, and bits 13 to 6 overwrite byte 4. It must follow
    /// mtq, because mtq overwrites byte 3. For 0x80, the 16-bit value is 0x8080 with top 10 bits
    /// 0x202, so byte 3 gains 0x02 and byte 4 becomes 0x02.
    /// </summary>
    internal static unsafe void mtr(ConvertBit8to10* t, byte* pStore10bitBuf, byte data8bit)
    {
        ushort  data16bit = (ushort)((uint)data8bit << 8 | data8bit);
        *((sbyte*)((nint)pStore10bitBuf + 3)) =  (sbyte)(*(byte*)((nint)pStore10bitBuf + 3) |  (byte)(data16bit >> 14) & 3);
        *((sbyte*)((nint)pStore10bitBuf + 4)) =  (sbyte)(data16bit >> 6);
    }

    internal static unsafe void muc(std.asn* t)
    {
        mug((std.asp*)t);
    }

    /// <summary>
    /// Releases the single 44-byte node whose pointer is the first field of t; the field itself is
    /// not cleared.
    /// </summary>
    internal static unsafe void muh(std.asq* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    /// <summary>
    /// Clears both fields before calling mum, so mum runs on a zeroed object, then stores the
    /// returned pointer as the first field. _Parg is not used.
    /// </summary>
    internal static unsafe std.asq* muj(std.asq* t, std.asr* _Parg)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)t = (int)mum(t);
        return t;
    }

    /// <summary>
    /// Stores the node pointer as the iterator; the list argument is not recorded.
    /// </summary>
    internal static unsafe std.asw* muq(std.asw* t, std.ass* _Pnode, std.asu* _Plist)
    {
        *(int*)t = ((int)_Pnode);
        return t;
    }

    internal static unsafe std.ass* mur(std.asv* t, uint _Count)
    {
        uint size = _Count * 44u;
        if (97612893u < _Count)
        {
            size = uint.MaxValue;
        }
        void* block;
        if (size >= 4096u)
        {
            block = gnf(size);
        }
        else if (size != 0u)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }
        return (std.ass*)block;
    }

    /// <summary>
    /// Releases in 44-byte units, using the count that was given to mur for this block.
    /// </summary>
    internal static unsafe void mus(std.asv* t, std.ass* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 44u);
    }

    /// <summary>
    /// Releases exactly one 44-byte node. muy does the same through a different owner type.
    /// </summary>
    internal static unsafe void muv(std.asv* _Al, std.ass* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal static unsafe void muy(std.asq* t, std.ass* _Pnode)
    {
        gnc((void*)_Pnode, 44u);
    }

    internal static unsafe void mvn(std.atn* t)
    {
        mvu((std.atr*)t);
    }

    /// <summary>
    /// Forwards to mvx, which frees the block of 4-byte elements.
    /// </summary>
    internal static unsafe void mvr(std.atp* t)
    {
        mvx(t);
    }

    /// <summary>
    /// Releases one 36-byte node whose pointer is the first field of t.
    /// </summary>
    internal static unsafe void mvw(std.ats* t)
    {
        gnc((void*)*(int*)t, 36u);
    }

    /// <summary>
    /// Same release as mst, but for 4-byte elements. The span from offset 0 to the end pointer at
    /// offset 8 is rounded down to a multiple of 4, then all three pointers are zeroed.
    /// </summary>
    internal static unsafe void mvx(std.atp* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 2) << 2)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    /// <summary>
    /// Releases one 44-byte node whose pointer is the first field of t.
    /// </summary>
    internal static unsafe void mvz(std.atw* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal static unsafe std.atz* mwb(std.aty* t)
    {
        return (std.atz*)t;
    }

    /// <summary>
    /// Releases _Count 4-byte elements, which must be the count given to mwx for this block.
    /// </summary>
    internal static unsafe void mwc(std.atz* t, std.ati* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Zeroes both fields, then stores the pointer that mwt returns as the first field. _Parg is
    /// not used.
    /// </summary>
    internal static unsafe std.atw* mwh(std.atw* t, std.atx* _Parg)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)t = (int)mwt(t);
        return t;
    }

    internal static unsafe std.atc* mwj(std.atc* t, dp.CuttingType* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)t = ((int)_Parg);
        return t;
    }

    /// <summary>
    /// Grows the storage only when _Newcapacity exceeds the current capacity in 4-byte elements,
    /// measured from offset 0 to the end pointer at offset 8. A smaller or equal request leaves the
    /// block alone.
    /// </summary>
    internal static unsafe void mwk(std.atp* t, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)(*(int*)((nint)t + 8) - *(int*)t >> 2))
        {
            // 1073741823 is the limit that mwq reports, the largest count whose 4-byte size fits
            // in 32 bits. mwo is called before mwr for any request above it.
            if (_Newcapacity > 1073741823u)
            {
                mwo();
            }
            mwr(t, _Newcapacity);
        }
    }

    /// <summary>
    /// Sets up empty storage for _Newcapacity 4-byte elements. The pointers are zeroed first, so a
    /// zero request returns false and leaves an empty vector. Otherwise first and last both point
    /// at the new block, which makes the size zero, and the end pointer sits _Newcapacity times 4
    /// bytes past it; for 10 elements that is 40 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mwp(std.atp* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)((nint)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 1073741823u)
        {
            mwo();
        }
        std.ati* block = mwx((std.atz*)t, _Newcapacity);
        *(int*)t = (int)block;
        *(int*)((nint)t + 4) = (int)block;
        *(int*)((nint)t + 8) = (int)((int)_Newcapacity * 4 + (nint)block);
        return true;
    }

    /// <summary>
    /// Reports the fixed element limit that mwk and mwp check against.
    /// </summary>
    internal static unsafe uint mwq(std.atp* t)
    {
        return 1073741823u;
    }

    internal static unsafe std.atg* mws(std.atg* t, std.aua* _Pnode, std.aud* _Plist)
    {
        *(int*)t = ((int)_Pnode);
        return t;
    }

    /// <summary>
    /// Forwards the range copy to mxl, passing default tag and placeholder values; nothing else
    /// happens here.
    /// </summary>
    internal static unsafe void mww(std.atp* t, std.ati* _First, std.ati* _Last, std.ati* _Dest)
    {
        std._Unused_parameter  unused = default(std._Unused_parameter);
        std._General_ptr_iterator_tag  tag = default(std._General_ptr_iterator_tag);
        mxl(_First, _Last, _Dest, (std.atz*)t, tag, unused);
    }

    /// <summary>
    /// Allocates _Count 4-byte elements by the same size rules as msq, pinning counts above
    /// 1073741823 to uint.MaxValue. For example, 1024 elements is 4096 bytes and goes to gnf.
    /// </summary>
    internal static unsafe std.ati* mwx(std.atz* t, uint _Count)
    {
        uint size = _Count << 2;
        if (1073741823u < _Count)
        {
            size = uint.MaxValue;
        }
        void* block;
        if (size >= 4096u)
        {
            block = gnf(size);
        }
        else if (size != 0u)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }
        return (std.ati*)block;
    }

    internal static unsafe std.auh* mwz(std.auh* t, std.aub* _Pnode, std.auf* _Plist)
    {
        *(int*)t = ((int)_Pnode);
        return t;
    }

    /// <summary>
    /// Allocates _Count 44-byte nodes by the same rules as mur.
    /// </summary>
    internal static unsafe std.aub* mxa(std.aug* t, uint _Count)
    {
        uint size = _Count * 44u;
        if (97612893u < _Count)
        {
            size = uint.MaxValue;
        }
        void* block;
        if (size >= 4096u)
        {
            block = gnf(size);
        }
        else if (size != 0u)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }
        return (std.aub*)block;
    }

    /// <summary>
    /// Releases _Count 44-byte nodes, matching the count given to mxa.
    /// </summary>
    internal static unsafe void mxb(std.aug* t, std.aub* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 44u);
    }

    /// <summary>
    /// Does nothing with the range.
    /// </summary>
    internal static unsafe void mxe(std.ati* _First, std.ati* _Last, std.atz* _Al)
    {
    }

    internal static unsafe void mxf(std.aug* _Al, std.aub* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    /// <summary>
    /// Hashes the four bytes of the CuttingType key in memory order using FNV-1a. Starting from the
    /// offset basis, each byte is XORed in and the result is multiplied by the prime, with the
    /// product wrapping in 32 bits. Keys with equal bytes always give equal hashes.
    /// </summary>
    internal static unsafe uint mxg(dp.CuttingType* _Keyval)
    {
        return (((((((*(byte*)_Keyval ^ 2166136261u) * 16777619u) ^ *(byte*)((nint)_Keyval + 1)) * 16777619u) ^ *(byte*)((nint)_Keyval + 2)) * 16777619u) ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
    }

    /// <summary>
    /// Zeroes both fields, then stores the node that mxn returns for two zero arguments as the
    /// first field. _Al is not used.
    /// </summary>
    internal static unsafe std.att* mxj(std.att* t, std.atv* _Al)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)t = (int)mxn(t, 0, 0);
        return t;
    }

    internal static unsafe void mxm(std.atr* t, std._Not_a_node_tag _Parg)
    {
    }

    /// <summary>
    /// Allocates _Count 36-byte nodes. 119304647 is the largest count whose byte size fits in 32
    /// bits, so larger counts are pinned to uint.MaxValue.
    /// </summary>
    internal static unsafe std.aua* mxo(std.aue* t, uint _Count)
    {
        uint size = _Count * 36u;
        if (119304647u < _Count)
        {
            size = uint.MaxValue;
        }
        void* block;
        if (size >= 4096u)
        {
            block = gnf(size);
        }
        else if (size != 0u)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }
        return (std.aua*)block;
    }

    /// <summary>
    /// Releases _Count 36-byte nodes, matching the count given to mxo.
    /// </summary>
    internal static unsafe void mxp(std.aue* t, std.aua* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 36u);
    }

    /// <summary>
    /// Grows the bucket array when the load rises above the maximum load factor, a float at offset
    /// 0. The load is the element count at offset 8 divided by the bucket count at offset 28. Below
    /// 512 buckets the count is multiplied by 8, below 536870911 it is doubled, and beyond that it
    /// stays the same. mwe then applies the new count, followed by mxy. With a maximum of 1.0, 9
    /// elements in 8 buckets give a load of 1.125, so the array grows to 64 buckets.
    /// </summary>
    internal static unsafe void mxu(std.ato* t)
    {
        uint newBucketCount, bucketCount;
        float maxLoadFactor = *(float*)t;
        bucketCount = (uint)(*(int*)((nint)t + 28));
        if ((double)maxLoadFactor < (double)(float)((double)(float)(uint)(*(int*)((nint)t + 8)) / (double)(float)bucketCount))
        {
            newBucketCount = bucketCount;
            if (newBucketCount < 512u)
            {
                newBucketCount = newBucketCount << 3;
            }
            else if (newBucketCount < 536870911u)
            {
                newBucketCount = newBucketCount << 1;
            }
            mwe(t, newBucketCount);
            mxy(t);
        }
    }

    /// <summary>
    /// Copies the list argument into a local, forwards it to myb to fill result, and returns the
    /// same result pointer.
    /// </summary>
    internal static unsafe std.atj* mya(std.ato* t, std.atj* result, std.atj _Plist)
    {
        std.atj  list = _Plist;
        myb(t, result, list);
        return result;
    }

    internal static unsafe void mye(std.atw* t, std.aub* _Pnode)
    {
        gnc((void*)_Pnode, 44u);
    }

    /// <summary>
    /// Prepares bounds for a conversion pass from the print table. A null table returns false and
    /// leaves t untouched. Otherwise the ints at offsets 4 and 8 of t are set to zero, and those at
    /// 12 and 16 are set to one less than the table's ints at 16 and 20. For example, a table value
    /// of 4960 gives 4959.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mym(DataConvert* t, PrintTbl* pPrintTbl)
    {
        if (pPrintTbl == null)
        {
            return false;
        }
        *(int*)((nint)t + 4) = 0;
        *(int*)((nint)t + 8) = 0;
        *(int*)((nint)t + 12) = *(int*)((nint)pPrintTbl + 16) - 1;
        *(int*)((nint)t + 16) = *(int*)((nint)pPrintTbl + 20) - 1;
        return true;
    }

    /// <summary>
    /// Writes two ints into the table at offsets 164 and 168. Each is the value at 328 (or 332),
    /// minus the value at 40 (or 44), plus the value at 8 (or 12). With 120, 100 and 5 the result
    /// is 25. A null table returns ERR_CALL_PARAMETER and writes nothing.
    /// </summary>
    internal static unsafe Result myn(DataConvert* t, PrintTbl* pPrintTbl)
    {
        if (pPrintTbl == null)
        {
            return Result.ERR_CALL_PARAMETER;
        }
        *(int*)((nint)pPrintTbl + 164) = * (int*)((nint)pPrintTbl + 328) - *(int*)((nint)pPrintTbl + 40) + *(int*)((nint)pPrintTbl + 8);
        *(int*)((nint)pPrintTbl + 168) = *(int*)((nint)pPrintTbl + 328 + 4) - *(int*)((nint)pPrintTbl + 40 + 4) + *(int*)((nint)pPrintTbl + 8 + 4);
        return Result.SUCCESS;
    }

    /// <summary>
    /// Passes the handle at offset 36 of t, together with the rect at offset 328 of the table (the
    /// same rect myn reads), to roj and returns its result. A null table or a zero handle returns
    /// ERR_CALL_PARAMETER without calling roj.
    /// </summary>
    internal static unsafe Result myo(DataConvert* t, PrintTbl* pPrintTbl)
    {
        if (pPrintTbl != null)
        {
            int handle = *(int*)((nint)t + 36);
            if (handle != 0)
            {
                return roj(handle, (DumpRect*)((nint)pPrintTbl + 328));
            }
        }
        return Result.ERR_CALL_PARAMETER;
    }

    internal static unsafe void myy(DataConvertRGB* t)
    {
        myi((DataConvert*)t);
    }

    /// <summary>
    /// Runs mym first. If mym fails, including for a null table, the result is ERR_CALL_WORK_AREA
    /// rather than ERR_CALL_PARAMETER. On success it widens the 16-bit value at offset 22 of t into
    /// the int at offset 60 of the table before handing over to myk.
    /// </summary>
    internal static unsafe Result myz(DataConvertRGB* t, PrintTbl* pPrintTbl)
    {
        if (!mym((DataConvert*)t, pPrintTbl))
        {
            return Result.ERR_CALL_WORK_AREA;
        }
        *(int*)((nint)pPrintTbl + 60) = *(ushort*)((nint)t + 22);
        return myk((DataConvert*)t, pPrintTbl);
    }

    /// <summary>
    /// Same teardown as myy, for the Slicv variant.
    /// </summary>
    internal static unsafe void mze(DataConvertSlicvRGB* t)
    {
        myi((DataConvert*)t);
    }

    /// <summary>
    /// Same steps as myz: mym, then the value at offset 22 copied to offset 60, then myk.
    /// </summary>
    internal static unsafe Result mzf(DataConvertSlicvRGB* t, PrintTbl* pPrintTbl)
    {
        if (!mym((DataConvert*)t, pPrintTbl))
        {
            return Result.ERR_CALL_WORK_AREA;
        }
        *(int*)((nint)pPrintTbl + 60) = *(ushort*)((nint)t + 22);
        return myk((DataConvert*)t, pPrintTbl);
    }

    /// <summary>
    /// Releases a vector of 8-byte elements. The span from offset 0 to the end pointer at offset 8
    /// is rounded down to a multiple of 8 and passed to gnc, then all three pointers are zeroed so
    /// a repeat call does nothing. nbb through nbr repeat exactly these steps for their own vector
    /// types.
    /// </summary>
    internal static unsafe void nba(std.awt* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbb(std.aws* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbc(std.awr* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbd(std.awq* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbe(std.awp* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbf(std.awo* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbg(std.awn* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbh(std.awm* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbi(std.awl* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbj(std.awk* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbk(std.awj* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbl(std.awi* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbm(std.awh* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbp(std.awc* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbq(std.awb* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal static unsafe void nbr(std.awa* t)
    {
        uint first = (uint)(*(int*)t);
        if (first != 0u)
        {
            gnc((void*)first, (uint)((((int)((uint)(*(int*)((nint)t + 8)) - first) >> 3) << 3)));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    /// <summary>
    /// This method and the ones through ndt leave the element range untouched: nothing is destroyed
    /// and no memory is released.
    /// </summary>
    internal static unsafe void ndc(std.avz* _First, std.avz* _Last, std.awu* _Al)
    {
    }

    internal static unsafe void ndd(std.avy* _First, std.avy* _Last, std.awv* _Al)
    {
    }

    internal static unsafe void nde(std.avx* _First, std.avx* _Last, std.aww* _Al)
    {
    }

    internal static unsafe void ndf(std.avw* _First, std.avw* _Last, std.awx* _Al)
    {
    }

    internal static unsafe void ndg(std.avv* _First, std.avv* _Last, std.awy* _Al)
    {
    }

    internal static unsafe void ndh(std.avu* _First, std.avu* _Last, std.awz* _Al)
    {
    }

    internal static unsafe void ndi(std.avt* _First, std.avt* _Last, std.axa* _Al)
    {
    }

    internal static unsafe void ndj(std.avs* _First, std.avs* _Last, std.axb* _Al)
    {
    }

    internal static unsafe void ndk(std.avr* _First, std.avr* _Last, std.axc* _Al)
    {
    }

    internal static unsafe void ndl(std.avq* _First, std.avq* _Last, std.axd* _Al)
    {
    }

    internal static unsafe void ndm(std.avp* _First, std.avp* _Last, std.axe* _Al)
    {
    }

    internal static unsafe void ndn(std.avo* _First, std.avo* _Last, std.axf* _Al)
    {
    }

    internal static unsafe void ndo(std.avn* _First, std.avn* _Last, std.axg* _Al)
    {
    }

    internal static unsafe void ndr(std.avm* _First, std.avm* _Last, std.axj* _Al)
    {
    }

    internal static unsafe void nds(std.avl* _First, std.avl* _Last, std.axk* _Al)
    {
    }

    internal static unsafe void ndt(std.avk* _First, std.avk* _Last, std.axl* _Al)
    {
    }

    /// <summary>
    /// Same setup as mwp, but for 8-byte elements. The pointers are zeroed, a zero request returns
    /// false, and nem is called above 536870911, the largest count whose 8-byte size fits in 32
    /// bits. Then first and last point at the block from nen, and the end pointer sits _Newcapacity
    /// times 8 bytes past it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ndu(std.awt* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)((nint)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            nem();
        }
        std.avz* block = nen((std.awu*)t, _Newcapacity);
        *(int*)t = (int)block;
        *(int*)((nint)t + 4) = (int)block;
        *(int*)((nint)t + 8) = (int)((int)_Newcapacity * 8 + (nint)block);
        return true;
    }

    /// <summary>
    /// Same steps as ndu, with neo for the limit case and nep supplying the block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ndv(std.aws* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)((nint)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            neo();
        }
        std.avy* block = nep((std.awv*)t, _Newcapacity);
        *(int*)t = (int)block;
        *(int*)((nint)t + 4) = (int)block;
        *(int*)((nint)t + 8) = (int)((int)_Newcapacity * 8 + (nint)block);
        return true;
    }

    /// <summary>
    /// Same steps as ndu, with neq for the limit case and ner supplying the block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ndw(std.awr* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)((nint)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            neq();
        }
        std.avx* block = ner((std.aww*)t, _Newcapacity);
        *(int*)t = (int)block;
        *(int*)((nint)t + 4) = (int)block;
        *(int*)((nint)t + 8) = (int)((int)_Newcapacity * 8 + (nint)block);
        return true;
    }

    /// <summary>
    /// Same steps as ndu, with nes for the limit case and net supplying the block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ndx(std.awq* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)((nint)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            nes();
        }
        std.avw* block = net((std.awx*)t, _Newcapacity);
        *(int*)t = (int)block;
        *(int*)((nint)t + 4) = (int)block;
        *(int*)((nint)t + 8) = (int)((int)_Newcapacity * 8 + (nint)block);
        return true;
    }
}
