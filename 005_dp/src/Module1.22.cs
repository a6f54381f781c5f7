/*
 * Sorts arrays of print-setting IDs with the pieces of a quicksort-style sort (median guess,
 * three-way partition, insertion sort, heap sift), classifies input trays, and walks image buffers
 * line by line to copy RGB pixels or measure blank runs at line edges. The scan-line and dump
 * objects are raw structs read at fixed byte offsets. An init or reset call fills the base
 * pointer, sizes and strides, a rectangle call narrows the window, and each read consumes one line
 * and advances the current-line pointer. Unit converters turn hundredths of a millimetre into
 * device pixels or 1/96-inch units and back. String arguments share one layout: the field at byte
 * 20 selects inline or pointed-to characters, and the find, end, folder and existence helpers all
 * use it.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Three-way partitions [_First, _Last) around a median guess, comparing with the ID type's own
    /// &lt; operator. It writes the bounds of the run equal to the pivot into t, with the start
    /// pointer at byte 0 and the end pointer at byte 4. The caller then needs to handle only
    /// [_First, start) and [end, _Last).
    /// </summary>
    internal static unsafe std.bul* rji(std.bul* t, dp.print.PrintSettingID* _First, dp.print.PrintSettingID* _Last, std.gn _Pred)
    {
        // Middle element of the range; rjo below turns it into the median guess.
        dp.print.PrintSettingID* _Mid = _First + (_Last - _First) / 2;
        // rjo takes an inclusive last element, hence _Last - 1. It sorts the ends against _Mid, or
        // uses a ninther above 40 elements.
        rjo(_First, _Mid, _Last - 1, _Pred);
        dp.print.PrintSettingID* _Pfirst = _Mid;
        dp.print.PrintSettingID* _Plast = _Mid + 1;
        dp.print.PrintSettingID value;

        // Grow the equal run [_Pfirst, _Plast) outward over neighbours that are neither less nor
        // greater than the pivot, so they need no swapping later.
        while (_First < _Pfirst && !(_Pfirst[-1] < *_Pfirst) && !(*_Pfirst < _Pfirst[-1]))
        {
            --_Pfirst;
        }
        while (_Plast < _Last && !(*_Plast < *_Pfirst) && !(*_Pfirst < *_Plast))
        {
            ++_Plast;
        }

        // _Gfirst scans right from the run and _Glast scans left from it. Larger elements stay
        // right, smaller ones stay left, and equal ones are swapped into the run as it grows.
        dp.print.PrintSettingID* _Gfirst = _Plast;
        dp.print.PrintSettingID* _Glast = _Pfirst;

        while (true)
        {
            // Right scan: skip larger elements, stop at a smaller one, and swap equal ones to
            // _Plast, extending the run by one.
            for (; _Gfirst < _Last; ++_Gfirst)
            {
                if (*_Pfirst < *_Gfirst)
                {
                    continue;
                }
                if (*_Gfirst < *_Pfirst)
                {
                    break;
                }
                if (_Plast != _Gfirst)
                {
                    value = *_Plast;
                    *_Plast = *_Gfirst;
                    *_Gfirst = value;
                }
                ++_Plast;
            }
            // Left scan mirrors the right one: skip smaller elements, stop at a larger one, and
            // pull equal ones in by moving _Pfirst down.
            for (; _First < _Glast; --_Glast)
            {
                if (_Glast[-1] < *_Pfirst)
                {
                    continue;
                }
                if (*_Pfirst < _Glast[-1])
                {
                    break;
                }
                --_Pfirst;
                if (_Pfirst != _Glast - 1)
                {
                    value = *_Pfirst;
                    *_Pfirst = _Glast[-1];
                    _Glast[-1] = value;
                }
            }
            // Both scans exhausted: everything before _Pfirst is smaller and everything from
            // _Plast on is larger, so the run bounds are final.
            if (_Glast == _First && _Gfirst == _Last)
            {
                break;
            }
            // Only the right side holds a misplaced smaller element, so the run shifts one place
            // right. The first swap moves the run's first element to the new end slot, and the
            // second puts the smaller element where the run began.
            if (_Glast == _First)
            {
                if (_Plast != _Gfirst)
                {
                    value = *_Pfirst;
                    *_Pfirst = *_Plast;
                    *_Plast = value;
                }
                ++_Plast;
                value = *_Pfirst;
                *_Pfirst = *_Gfirst;
                *_Gfirst = value;
                ++_Pfirst;
                ++_Gfirst;
            }
            else if (_Gfirst == _Last)
            {
                // Mirror case: a larger element stuck on the left is rotated past the run, which
                // shifts one place left.
                --_Glast;
                --_Pfirst;
                if (_Glast != _Pfirst)
                {
                    value = *_Glast;
                    *_Glast = *_Pfirst;
                    *_Pfirst = value;
                }
                --_Plast;
                value = *_Pfirst;
                *_Pfirst = *_Plast;
                *_Plast = value;
            }
            else
            {
                // Both scans stopped on misplaced elements, so they are swapped directly and the
                // scan goes on.
                --_Glast;
                value = *_Gfirst;
                *_Gfirst = *_Glast;
                *_Glast = value;
                ++_Gfirst;
            }
        }
        *(dp.print.PrintSettingID**)t = _Pfirst;
        *(dp.print.PrintSettingID**)((byte*)t + 4) = _Plast;
        return t;
    }

    /// <summary>
    /// Insertion sort of [_First, _Last) in ascending order. An element smaller than *_First goes
    /// to the front by shifting the whole sorted prefix with one memmove. Any other element moves
    /// left one slot at a time, and that inner loop needs no bounds check because *_First is not
    /// greater than it.
    /// </summary>
    internal static unsafe void rjk(dp.print.PrintSettingID* _First, dp.print.PrintSettingID* _Last, std.gn _Pred)
    {
        dp.print.PrintSettingID* _Hole;
        dp.print.PrintSettingID value;
        if (_First != _Last)
        {
            for (dp.print.PrintSettingID* ptr = _First + 1; ptr != _Last; ++ptr)
            {
                _Hole = ptr;
                value = *ptr;
                if (value < *_First)
                {
                    // Byte distance from _First to the current element. memmove is used because
                    // source and target overlap in all but one element.
                    uint byteCount = (uint)((byte*)ptr - (byte*)_First);
                    memmove(_First + 1, _First, byteCount);
                    *_First = value;
                }
                else
                {
                    for (dp.print.PrintSettingID* previous = _Hole - 1; value < *previous; --previous)
                    {
                        *_Hole = *previous;
                        _Hole = previous;
                    }
                    *_Hole = value;
                }
            }
        }
    }

    /// <summary>
    /// Places a median guess at _Mid, where _Last is the last element itself. Above 40 elements it
    /// takes the median of three medians: triples spaced by step around the start, middle and end,
    /// then their middles. E.g. count 80 gives step 81 &gt;&gt; 3 = 10, triples at 0/10/20,
    /// 30/40/50, 60/70/80, then 10/40/70.
    /// </summary>
    internal static unsafe void rjo(dp.print.PrintSettingID* _First, dp.print.PrintSettingID* _Mid, dp.print.PrintSettingID* _Last, std.gn _Pred)
    {
        int count = (int)(_Last - _First);
        if (count > 40)
        {
            int step = count + 1 >> 3;
            int twoSteps = step << 1;
            dp.print.PrintSettingID* firstMid = _First + step;
            rjr(_First, firstMid, _First + twoSteps, _Pred);
            rjr(_Mid - step, _Mid, _Mid + step, _Pred);
            dp.print.PrintSettingID* lastMid = _Last - step;
            rjr(_Last - twoSteps, lastMid, _Last, _Pred);
            rjr(firstMid, _Mid, lastMid, _Pred);
            return;
        }
        rjr(_First, _Mid, _Last, _Pred);
    }

    /// <summary>
    /// Adjusts a max-heap of _Bottom elements. The hole at _Hole moves down to a leaf by lifting
    /// the larger child each time; then *_Val sifts up from there until its parent is not less than
    /// it, and is stored. top keeps the starting hole and bounds the upward pass.
    /// </summary>
    internal static unsafe void rjp(dp.print.PrintSettingID* _First, int _Hole, int _Bottom, dp.print.PrintSettingID* _Val, std.gn _Pred)
    {
        int top = _Hole;
        int child = _Hole;
        // Nodes below this index have both children in range; when _Bottom is even, node
        // maxNonLeaf has a single child at _Bottom - 1. E.g. _Bottom 6 gives 2, whose only child
        // is 5.
        int maxNonLeaf = _Bottom - 1 >> 1;
        if (_Hole < maxNonLeaf)
        {
            do
            {
                // Take the right child, falling back to the left one when the right is smaller, so
                // the larger child moves up into the hole.
                child = child * 2 + 2;
                if (_First[child] < _First[child - 1])
                {
                    --child;
                }
                _First[_Hole] = _First[child];
                _Hole = child;
            }
            while (child < maxNonLeaf);
        }
        // Even size: the hole reached the node with a single child, so that child moves up as
        // well.
        if (child == maxNonLeaf && _Bottom % 2 == 0)
        {
            _First[_Hole] = _First[_Bottom - 1];
            _Hole = _Bottom - 1;
        }

        // Sift *_Val up from the leaf hole, moving each smaller parent down, but never above the
        // starting hole top.
        int index = _Hole;
        int parent = _Hole - 1 >> 1;
        if (top < _Hole)
        {
            do
            {
                dp.print.PrintSettingID parentValue = _First[parent];
                if (!(parentValue < *_Val))
                {
                    break;
                }
                _First[index] = parentValue;
                index = parent;
                parent = parent - 1 >> 1;
            }
            while (top < index);
        }
        _First[index] = *_Val;
    }

    /// <summary>
    /// Sorts three elements in place so that *_First &lt;= *_Mid &lt;= *_Last, leaving the median
    /// in the middle slot. It needs at most three comparisons.
    /// </summary>
    internal static unsafe void rjr(dp.print.PrintSettingID* _First, dp.print.PrintSettingID* _Mid, dp.print.PrintSettingID* _Last, std.gn _Pred)
    {
        dp.print.PrintSettingID value = *_Mid;
        if (value < *_First)
        {
            *_Mid = *_First;
            *_First = value;
        }
        // After the first step *_Mid is the larger of the first two. If *_Last is smaller, it
        // swaps with *_Mid and may then need to drop below *_First.
        value = *_Last;
        if (value < *_Mid)
        {
            *_Last = *_Mid;
            *_Mid = value;
            if (value < *_First)
            {
                *_Mid = *_First;
                *_First = value;
            }
        }
    }

    /// <summary>
    /// True when rqz's result for value does not exceed the first 32-bit field of values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rjs(std.bq* value, dp.StringSetableValue* values)
    {
        return rqz(value) <= *(uint*)values;
    }

    /// <summary>
    /// Roll is tested first, so a tray for which both rjv and rjt hold is reported as Roll; a tray
    /// matching neither is Other.
    /// </summary>
    internal static unsafe dp.InputBinType rjz(std.bq* inputBin)
    {
        return rjv(inputBin) ? dp.InputBinType.Roll : (rjt(inputBin) ? dp.InputBinType.Manual : dp.InputBinType.Other);
    }

    /// <summary>
    /// Searches string t from offset _Off for the zero-terminated text _Ptr through osg and returns
    /// osg's result. The length of _Ptr is counted here up to, but not including, its terminator.
    /// </summary>
    internal static unsafe uint ore(std.bq* t, char* _Ptr, uint _Off)
    {
        char* ptr = _Ptr;
        while (*ptr != '\0')
        {
            ++ptr;
        }
        uint length = (uint)(ptr - _Ptr);
        char* data;
        // A value below 8 at byte 20 means the characters sit inline at the start of t; otherwise
        // the first field points to them. Byte 16 holds the current length.
        if (8U > *(uint*)((byte*)t + 20))
        {
            data = (char*)t;
        }
        else
        {
            data = *(char**)t;
        }
        return osg(data, *(uint*)((byte*)t + 16), _Off, _Ptr, length);
    }

    /// <summary>
    /// Passes the node held in t's first field to gnc with the 40-byte node size used throughout
    /// this class.
    /// </summary>
    internal static unsafe void rke(std.bwi* t)
    {
        gnc(*(void**)t, 40u);
    }

    /// <summary>
    /// Builds an iterator by storing the node pointer in its first field, and returns t for
    /// chaining.
    /// </summary>
    internal static unsafe std.bwj* rkg(std.bwj* t, std.bwg* _Pnode, std.bwh* _Plist)
    {
        *(std.bwg**)t = _Pnode;
        return t;
    }

    /// <summary>
    /// Copies the first 32-bit field of t into result and returns result.
    /// </summary>
    internal static unsafe std.bwd* rki(std.bwf* t, std.bwd* result)
    {
        *(int*)result = *(int*)t;
        return result;
    }

    internal static unsafe std.bwg* rkp(std.bwk* t, uint _Count)
    {
        uint size = _Count * 40u;
        void* block;
        if (_Count > 107374182u)
        {
            size = uint.MaxValue;
        }
        else if (size < 4096u)
        {
            if (size != 0u)
            {
                block = @new(size);
            }
            else
            {
                block = null;
            }
            return (std.bwg*)block;
        }
        return (std.bwg*)gnf(size);
    }

    /// <summary>
    /// Hands the block to gnc with size _Count * 40, the same byte count rkp computes, so the count
    /// must match the one allocated.
    /// </summary>
    internal static unsafe void rkq(std.bwk* t, std.bwg* _Ptr, uint _Count)
    {
        gnc(_Ptr, _Count * 40u);
    }

    /// <summary>
    /// Single-node form: always 40 bytes.
    /// </summary>
    internal static unsafe void rkv(std.bwk* _Al, std.bwg* _Ptr)
    {
        gnc(_Ptr, 40u);
    }

    /// <summary>
    /// Single-node form taking the list object: always 40 bytes.
    /// </summary>
    internal static unsafe void rky(std.bwi* t, std.bwg* _Pnode)
    {
        gnc(_Pnode, 40u);
    }

    /// <summary>
    /// Current length field of the string layout, at byte 16.
    /// </summary>
    internal static unsafe uint rly(std.bq* t)
    {
        return *(uint*)((byte*)t + 16);
    }

    /// <summary>
    /// Writes into result a pointer one past the last character. The start is inline or pointed-to,
    /// chosen as in ore, and the length at byte 16 is added to it.
    /// </summary>
    internal static unsafe std.ep* rlz(std.bq* t, std.ep* result)
    {
        char* data;
        if (8U <= *(uint*)((byte*)t + 20))
        {
            data = *(char**)t;
        }
        else
        {
            data = (char*)t;
        }
        *(char**)result = data + *(int*)((byte*)t + 16);
        return result;
    }

    internal static unsafe void rmd(std.bte* t, std._Not_a_node_tag A_0)
    {
    }

    internal static unsafe void rmu(dp.print.RollMediaWidthSizeSettingData* t, dp.print.RollMediaWidthSettingData* rollMediaWidthSetting)
    {
        rmt(t, rollMediaWidthSetting);
    }

    /// <summary>
    /// True only when the 32-bit field at byte 4 equals 1 and the byte at 8 equals 1; any other
    /// value of either gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rod(dp.print.Rotate90AngleSettingData* t)
    {
        return *(int*)((byte*)t + 4) == 1 && *((byte*)t + 8) == 1;
    }

    internal static unsafe void roh(dp.print.ScanLine* t)
    {
    }

    /// <summary>
    /// Narrows the scan window to the inclusive rectangle in pGetRect, with left, top, right and
    /// bottom at bytes 0, 4, 8 and 12. Edges must be non-negative and ordered, with right inside
    /// the width at byte 32 and bottom inside the height at byte 36. Otherwise, or for a null
    /// rectangle, nothing changes and InvalidParameter is returned.
    /// </summary>
    internal static unsafe dp.Result roj(dp.print.ScanLine* t, dp.print.DumpRect* pGetRect)
    {
        if (pGetRect != null)
        {
            int top = *(int*)((byte*)pGetRect + 4);
            if (top >= 0)
            {
                int bottom = *(int*)((byte*)pGetRect + 12);
                if (bottom >= 0)
                {
                    int left = *(int*)pGetRect;
                    if (left >= 0)
                    {
                        int right = *(int*)((byte*)pGetRect + 8);
                        if (right >= 0 && right >= left && bottom >= top)
                        {
                            if (right < *(int*)((byte*)t + 32) && bottom < *(int*)((byte*)t + 36))
                            {
                                // Start offset from the image base at byte 28: left times the
                                // pixel step at byte 4, plus top times the line stride at byte 40.
                                // E.g. step 3, stride 300 and rectangle (2,1)-(5,3) give offset
                                // 306, width 4 pixels and 3 lines.
                                int offset = *(int*)((byte*)t + 4) * left + *(int*)((byte*)t + 40) * top;
                                *(int*)((byte*)t + 48) = right - left + 1;
                                *(int*)((byte*)t + 52) = *(int*)((byte*)pGetRect + 12) - *(int*)((byte*)pGetRect + 4) + 1;
                                *(int*)((byte*)t + 44) = *(int*)((byte*)t + 28) + offset;
                                return dp.Result.Success;
                            }
                        }
                    }
                }
            }
        }
        return dp.Result.InvalidParameter;
    }

    /// <summary>
    /// Resets the window to the whole image. It copies the pixel step (byte 4) and line stride
    /// (byte 40) into the working fields 20 and 24 that rot and rou read, points the current line
    /// at the base, and restores full width and height. roj leaves 20 and 24 alone, so they must
    /// already hold the steps when reading through a narrowed window.
    /// </summary>
    internal static unsafe dp.Result rok(dp.print.ScanLine* t)
    {
        *(int*)((byte*)t + 20) = *(int*)((byte*)t + 4);
        *(int*)((byte*)t + 24) = *(int*)((byte*)t + 40);
        *(int*)((byte*)t + 44) = *(int*)((byte*)t + 28);
        *(int*)((byte*)t + 48) = *(int*)((byte*)t + 32);
        *(int*)((byte*)t + 52) = *(int*)((byte*)t + 36);
        return dp.Result.Success;
    }

    internal static unsafe void ron(dp.print.ScanLineRGB8bit* t)
    {
    }

    /// <summary>
    /// Reads through the shared ScanLine layout with the 8-bit routine rot.
    /// </summary>
    internal static unsafe dp.Result roo(dp.print.ScanLineRGB8bit* t, byte* pBuf, uint bufSize, uint* pRetSize)
    {
        return rot((dp.print.ScanLine*)t, pBuf, bufSize, pRetSize);
    }

    internal static unsafe void ror(dp.print.ScanLineRGB16bit* t)
    {
    }

    /// <summary>
    /// Reads through the shared ScanLine layout with the 16-bit routine rou.
    /// </summary>
    internal static unsafe dp.Result ros(dp.print.ScanLineRGB16bit* t, byte* pBuf, uint bufSize, uint* pRetSize)
    {
        return rou((dp.print.ScanLine*)t, pBuf, bufSize, pRetSize);
    }

    /// <summary>
    /// Copies the current line into pBuf as packed 3-byte RGB. For each pixel it takes the bytes at
    /// the three channel offsets (bytes 8, 12, 16) and then moves the source by the step at byte
    /// 20. The size check and the reported size both use the step at byte 4 times the width at byte
    /// 48. A remaining-line count of zero at byte 52 gives InvalidState; a null or short buffer
    /// gives InvalidParameter.
    /// </summary>
    internal static unsafe dp.Result rot(dp.print.ScanLine* t, byte* pBuf, uint bufSize, uint* pRetSize)
    {
        uint pixelCount = *(uint*)((byte*)t + 48);
        uint lineSize = *(uint*)((byte*)t + 4) * pixelCount;
        if (pBuf != null && bufSize >= lineSize)
        {
            if (*(int*)((byte*)t + 52) == 0)
            {
                return dp.Result.InvalidState;
            }
            byte* source = *(byte**)((byte*)t + 44);
            uint index = 0u;
            if (0 < pixelCount)
            {
                int* firstChannel = (int*)((byte*)t + 8);
                int* secondChannel = (int*)((byte*)t + 12);
                int* thirdChannel = (int*)((byte*)t + 16);
                int* pixelStep = (int*)((byte*)t + 20);
                // target points at the third byte of each output pixel, so the writes use -2, -1
                // and 0.
                byte* target = pBuf + 2;
                do
                {
                    target[-2] = source[*firstChannel];
                    target[-1] = source[*secondChannel];
                    *target = source[*thirdChannel];
                    target += 3;
                    source += *pixelStep;
                    ++index;
                }
                while (index < *(uint*)((byte*)t + 48));
            }
            *(int*)((byte*)t + 52) = *(int*)((byte*)t + 52) - 1;
            // Advance by the stride at byte 24 only while lines remain, so after the last read the
            // current-line pointer stays on the last line.
            if (*(uint*)((byte*)t + 52) > 0U)
            {
                *(byte**)((byte*)t + 44) = *(byte**)((byte*)t + 44) + *(int*)((byte*)t + 24);
            }
            if (pRetSize != null)
            {
                *pRetSize = lineSize;
            }
            return dp.Result.Success;
        }
        return dp.Result.InvalidParameter;
    }

    /// <summary>
    /// 16-bit counterpart of rot. Channel offsets count 16-bit samples and are doubled into byte
    /// offsets, and six bytes are written per pixel. The size check, line countdown and line
    /// advance work as in rot.
    /// </summary>
    internal static unsafe dp.Result rou(dp.print.ScanLine* t, byte* pBuf, uint bufSize, uint* pRetSize)
    {
        uint pixelCount = *(uint*)((byte*)t + 48);
        uint lineSize = *(uint*)((byte*)t + 4) * pixelCount;
        if (pBuf != null && bufSize >= lineSize)
        {
            if (*(int*)((byte*)t + 52) == 0)
            {
                return dp.Result.InvalidState;
            }
            byte* source = *(byte**)((byte*)t + 44);
            uint index = 0u;
            if (0 < pixelCount)
            {
                int* firstChannel = (int*)((byte*)t + 8);
                int* secondChannel = (int*)((byte*)t + 12);
                int* thirdChannel = (int*)((byte*)t + 16);
                int* pixelStep = (int*)((byte*)t + 20);
                // target points at the third sample, so the three writes land at byte offsets 0, 2
                // and 4 of each 6-byte output pixel.
                byte* target = pBuf + 4;
                do
                {
                    *(ushort*)(target - 4) = *(ushort*)(source + *firstChannel * 2);
                    *(ushort*)(target - 2) = *(ushort*)(source + *secondChannel * 2);
                    *(ushort*)target = *(ushort*)(source + *thirdChannel * 2);
                    target += 6;
                    source += *pixelStep;
                    ++index;
                }
                while (index < *(uint*)((byte*)t + 48));
            }
            *(int*)((byte*)t + 52) = *(int*)((byte*)t + 52) - 1;
            if (*(uint*)((byte*)t + 52) > 0U)
            {
                *(byte**)((byte*)t + 44) = *(byte**)((byte*)t + 44) + *(int*)((byte*)t + 24);
            }
            if (pRetSize != null)
            {
                *pRetSize = lineSize;
            }
            return dp.Result.Success;
        }
        return dp.Result.InvalidParameter;
    }

    /// <summary>
    /// Binds a dump object to pBuf: sizey lines, sizex wide, delta bytes apart. All three must be
    /// positive and delta at least sizex, or InvalidParameter results; a zero pixel size at byte 4
    /// gives InvalidState. It clears the line counter at 48 and sets the current pointer at 44 to
    /// pBuf and the line total at 52 to sizey. delta and the pixel size are copied into the working
    /// fields 56 and 60.
    /// </summary>
    internal static unsafe dp.Result rox(dp.print.amp* t, byte* pBuf, int sizex, int sizey, int delta)
    {
        if (pBuf != null && sizex > 0 && sizey > 0 && delta > 0 && delta >= sizex)
        {
            int pixelSize = *(int*)((byte*)t + 4);
            if (pixelSize == 0)
            {
                return dp.Result.InvalidState;
            }
            *(byte**)((byte*)t + 24) = pBuf;
            *(int*)((byte*)t + 28) = sizex;
            *(int*)((byte*)t + 32) = sizey;
            *(int*)((byte*)t + 36) = delta;
            *(int*)((byte*)t + 48) = 0;
            *(byte**)((byte*)t + 44) = pBuf;
            *(int*)((byte*)t + 52) = sizey;
            *(int*)((byte*)t + 56) = delta;
            *(int*)((byte*)t + 60) = pixelSize;
            return dp.Result.Success;
        }
        return dp.Result.InvalidParameter;
    }

    /// <summary>
    /// Same setup as rox for the amq type, using the same byte offsets.
    /// </summary>
    internal static unsafe dp.Result rpb(dp.print.amq* t, byte* pBuf, int sizex, int sizey, int delta)
    {
        if (pBuf != null && sizex > 0 && sizey > 0 && delta > 0 && delta >= sizex)
        {
            int pixelSize = *(int*)((byte*)t + 4);
            if (pixelSize == 0)
            {
                return dp.Result.InvalidState;
            }
            *(byte**)((byte*)t + 24) = pBuf;
            *(int*)((byte*)t + 28) = sizex;
            *(int*)((byte*)t + 32) = sizey;
            *(int*)((byte*)t + 36) = delta;
            *(int*)((byte*)t + 48) = 0;
            *(byte**)((byte*)t + 44) = pBuf;
            *(int*)((byte*)t + 52) = sizey;
            *(int*)((byte*)t + 56) = delta;
            *(int*)((byte*)t + 60) = pixelSize;
            return dp.Result.Success;
        }
        return dp.Result.InvalidParameter;
    }

    /// <summary>
    /// Reports the whole image as the valid area with inclusive edges (0, 0, sizex - 1, sizey - 1);
    /// e.g. 100 by 50 gives (0, 0, 99, 49). Setting the counter at 48 to the total at 52 marks
    /// every line used, so a second call returns InvalidState until rox runs again.
    /// </summary>
    internal static unsafe dp.Result rpg(dp.print.amp* t, dp.print.DumpRect* validArea)
    {
        if (*(int*)((byte*)t + 48) >= *(int*)((byte*)t + 52))
        {
            return dp.Result.InvalidState;
        }
        *(int*)validArea = 0;
        *(int*)((byte*)validArea + 4) = 0;
        *(int*)((byte*)validArea + 8) = *(int*)((byte*)t + 28) - 1;
        *(int*)((byte*)validArea + 12) = *(int*)((byte*)t + 32) - 1;
        *(int*)((byte*)t + 48) = *(int*)((byte*)t + 52);
        return dp.Result.Success;
    }

    /// <summary>
    /// Gets the area from rpk over the width at byte 28 and passes on any error from it unchanged.
    /// When the alignment at byte 40 is positive, only the left edge is rounded down to a multiple
    /// of it; e.g. left 13 with alignment 8 becomes 8.
    /// </summary>
    internal static unsafe dp.Result rph(dp.print.amp* t, dp.print.DumpRect* validArea)
    {
        dp.Result result = rpk(t, validArea, *(int*)((byte*)t + 28));
        if (result != dp.Result.Success)
        {
            return result;
        }
        int alignment = *(int*)((byte*)t + 40);
        if (alignment > 0)
        {
            *(int*)validArea = *(int*)validArea / alignment * alignment;
        }
        return dp.Result.Success;
    }

    /// <summary>
    /// amq counterpart of rpg, with the same fields and the same one-shot behaviour.
    /// </summary>
    internal static unsafe dp.Result rpi(dp.print.amq* t, dp.print.DumpRect* validArea)
    {
        if (*(int*)((byte*)t + 48) >= *(int*)((byte*)t + 52))
        {
            return dp.Result.InvalidState;
        }
        *(int*)validArea = 0;
        *(int*)((byte*)validArea + 4) = 0;
        *(int*)((byte*)validArea + 8) = *(int*)((byte*)t + 28) - 1;
        *(int*)((byte*)validArea + 12) = *(int*)((byte*)t + 32) - 1;
        *(int*)((byte*)t + 48) = *(int*)((byte*)t + 52);
        return dp.Result.Success;
    }

    /// <summary>
    /// amq counterpart of rph, taking the area from rpl before aligning the left edge.
    /// </summary>
    internal static unsafe dp.Result rpj(dp.print.amq* t, dp.print.DumpRect* validArea)
    {
        dp.Result result = rpl(t, validArea, *(int*)((byte*)t + 28));
        if (result != dp.Result.Success)
        {
            return result;
        }
        int alignment = *(int*)((byte*)t + 40);
        if (alignment > 0)
        {
            *(int*)validArea = *(int*)validArea / alignment * alignment;
        }
        return dp.Result.Success;
    }

    /// <summary>
    /// Measures blank pixels at both ends of the current line (pointer at byte 44): len pixels,
    /// spaced by the step at byte 60. A pixel is blank when its first three bytes equal the colour
    /// at bytes 12, 16 and 20, each cut to a byte. The line pointer is not moved. An all-blank
    /// line, or len of zero or less, sets blank with forward = len and backward = 0.
    /// </summary>
    internal static unsafe dp.Result rpm(dp.print.amp* t, int len, int* forward, int* backward, bool* blank)
    {
        byte* pixel = *(byte**)((byte*)t + 44);
        if (0 < len)
        {
            byte blankFirst = (byte)*(int*)((byte*)t + 12);
            byte blankSecond = (byte)*(int*)((byte*)t + 16);
            byte blankThird = (byte)*(int*)((byte*)t + 20);
            int step = *(int*)((byte*)t + 60);
            int forwardCount = 0;
            // Count leading blank pixels, stopping at the first non-blank one or after len.
            while (forwardCount < len && pixel[0] == blankFirst && pixel[1] == blankSecond && pixel[2] == blankThird)
            {
                pixel += step;
                ++forwardCount;
            }
            // A non-blank pixel exists, so the trailing run is counted backwards from the last
            // pixel at (len - 1) * step. E.g. len 10 with pixels 0-2 and 8-9 blank gives forward 3
            // and backward 2.
            if (forwardCount < len)
            {
                *forward = forwardCount;
                pixel = *(byte**)((byte*)t + 44) + (len - 1) * step;
                int backwardCount = 0;
                while (backwardCount < len && pixel[0] == blankFirst && pixel[1] == blankSecond && pixel[2] == blankThird)
                {
                    pixel -= step;
                    ++backwardCount;
                }
                if (backwardCount < len)
                {
                    *backward = backwardCount;
                    *blank = false;
                    return dp.Result.Success;
                }
                return dp.Result.InvalidState;
            }
        }
        *blank = true;
        *forward = len;
        *backward = 0;
        return dp.Result.Success;
    }

    /// <summary>
    /// 16-bit counterpart of rpm. It compares three 16-bit samples at byte offsets 0, 2 and 4, with
    /// the blank colour cut to ushort.
    /// </summary>
    internal static unsafe dp.Result rpn(dp.print.amq* t, int len, int* forward, int* backward, bool* blank)
    {
        byte* pixel = *(byte**)((byte*)t + 44);
        if (0 < len)
        {
            ushort blankFirst = (ushort)*(int*)((byte*)t + 12);
            ushort blankSecond = (ushort)*(int*)((byte*)t + 16);
            ushort blankThird = (ushort)*(int*)((byte*)t + 20);
            int step = *(int*)((byte*)t + 60);
            int forwardCount = 0;
            while (forwardCount < len && *(ushort*)pixel == blankFirst && *(ushort*)(pixel + 2) == blankSecond && *(ushort*)(pixel + 4) == blankThird)
            {
                pixel += step;
                ++forwardCount;
            }
            if (forwardCount < len)
            {
                *forward = forwardCount;
                pixel = *(byte**)((byte*)t + 44) + (len - 1) * step;
                int backwardCount = 0;
                while (backwardCount < len && *(ushort*)pixel == blankFirst && *(ushort*)(pixel + 2) == blankSecond && *(ushort*)(pixel + 4) == blankThird)
                {
                    pixel -= step;
                    ++backwardCount;
                }
                if (backwardCount < len)
                {
                    *backward = backwardCount;
                    *blank = false;
                    return dp.Result.Success;
                }
                return dp.Result.InvalidState;
            }
        }
        *blank = true;
        *forward = len;
        *backward = 0;
        return dp.Result.Success;
    }

    /// <summary>
    /// Initializes the WinResourceManager singleton for languageID once. gjz is set only after a
    /// successful Initialize, so a failure is retried on the next call. Once gjz is set, later
    /// calls return true without looking at languageID.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rpo(std.bq* languageID)
    {
        if (gjz)
        {
            return true;
        }
        if (!dp.WinResourceManager.getInstance().Initialize(languageID))
        {
            return false;
        }
        gjz = true;
        return true;
    }

    /// <summary>
    /// Converts a size in hundredths of a millimetre to pixels at dpi as value * dpi / 2540 (2540
    /// hundredths per inch), rounded by round. The product is taken in long, so a large value times
    /// dpi cannot overflow int before the division. E.g. 21000 at 600 dpi gives 4960.6, stored as
    /// 4961.
    /// </summary>
    internal static unsafe dp.geometry.asi* rpq(dp.geometry.asi* t, dp.geometry.asi* sizeMm100, int dpi)
    {
        int height = *(int*)((byte*)sizeMm100 + 4);
        long dpiValue = dpi;
        int heightPixels = (int)round(height * dpiValue / 2540.0);
        int width = *(int*)sizeMm100;
        *(int*)t = (int)round(width * dpiValue / 2540.0);
        *(int*)((byte*)t + 4) = heightPixels;
        return t;
    }

    /// <summary>
    /// Rectangle form of rpq: left, top, right and bottom are each converted the same way on their
    /// own.
    /// </summary>
    internal static unsafe dp.geometry.asg* rpq(dp.geometry.asg* t, dp.geometry.asg* rectMm100, int dpi)
    {
        int bottom = *(int*)((byte*)rectMm100 + 12);
        long dpiValue = dpi;
        int bottomPixels = (int)round(bottom * dpiValue / 2540.0);
        int rightPixels = (int)round(*(int*)((byte*)rectMm100 + 8) * dpiValue / 2540.0);
        int topPixels = (int)round(*(int*)((byte*)rectMm100 + 4) * dpiValue / 2540.0);
        int left = *(int*)rectMm100;
        *(int*)t = (int)round(left * dpiValue / 2540.0);
        *(int*)((byte*)t + 4) = topPixels;
        *(int*)((byte*)t + 8) = rightPixels;
        *(int*)((byte*)t + 12) = bottomPixels;
        return t;
    }

    /// <summary>
    /// Converts hundredths of a millimetre to 1/96-inch units: dividing by 100 gives millimetres,
    /// by 25.4 gives inches, and times 96 gives units. E.g. 21000 gives 793.7.
    /// </summary>
    internal static double rpr(int mm100)
    {
        return mm100 / 100.0 / 25.4 * 96.0;
    }

    /// <summary>
    /// Size form of rpr: width and height are converted the same way into two doubles.
    /// </summary>
    internal static unsafe dp.geometry.asj* rpr(dp.geometry.asj* t, dp.geometry.asi* sizeMm100)
    {
        *(double*)t = *(int*)sizeMm100 / 100.0 / 25.4 * 96.0;
        *(double*)((byte*)t + 8) = *(int*)((byte*)sizeMm100 + 4) / 100.0 / 25.4 * 96.0;
        return t;
    }

    /// <summary>
    /// Converts a pixel rectangle at dpi to 1/96-inch units by dividing each edge by dpi / 96. A
    /// zero dpi yields all zeros instead of a division by zero. E.g. 4961 at 600 dpi uses scale
    /// 6.25 and gives 793.76.
    /// </summary>
    internal static unsafe dp.geometry.ash* rps(dp.geometry.ash* t, dp.geometry.asg* sizePixel, uint dpi)
    {
        double bottom;
        if (dpi == 0u)
        {
            bottom = 0.0;
        }
        else
        {
            double scale = dpi / 96.0;
            bottom = *(int*)((byte*)sizePixel + 12) / scale;
        }
        double right;
        if (dpi == 0u)
        {
            right = 0.0;
        }
        else
        {
            double scale = dpi / 96.0;
            right = *(int*)((byte*)sizePixel + 8) / scale;
        }
        double top;
        if (dpi == 0u)
        {
            top = 0.0;
        }
        else
        {
            double scale = dpi / 96.0;
            top = *(int*)((byte*)sizePixel + 4) / scale;
        }
        double left;
        if (dpi == 0u)
        {
            left = 0.0;
        }
        else
        {
            double scale = dpi / 96.0;
            left = *(int*)sizePixel / scale;
        }
        *(double*)t = left;
        *(double*)((byte*)t + 8) = top;
        *(double*)((byte*)t + 16) = right;
        *(double*)((byte*)t + 24) = bottom;
        return t;
    }

    /// <summary>
    /// Creates the folder named by path. With makeIntermediates, SHCreateDirectoryExW also builds
    /// missing parents, and 0 (success), 80 (file exists) and 183 (already exists) all count as
    /// success, so an existing folder returns true. Otherwise CreateDirectoryW makes only the last
    /// level and returns false if the parent is missing or the folder already exists.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rpx(std.bq* path, [MarshalAs(UnmanagedType.U1)] bool makeIntermediates)
    {
        if (makeIntermediates)
        {
            char* ptr = (char*)path;
            // Same inline-or-pointer choice as ore: below 8 at byte 20, the characters are stored
            // in path itself.
            if (8U <= *(uint*)((byte*)path + 20))
            {
                ptr = *(char**)path;
            }
            int error = SHCreateDirectoryExW(null, ptr, null);
            bool result;
            switch (error)
            {
                case 0:
                case 80:
                case 183:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        char* directory = (char*)path;
        if (8U <= *(uint*)((byte*)path + 20))
        {
            directory = *(char**)path;
        }
        return CreateDirectoryW(directory, null) != 0;
    }

    /// <summary>
    /// True when PathFileExistsW finds the path, whether it names a file or a folder.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rqa(std.bq* path)
    {
        char* ptr = (char*)path;
        if (8U <= *(uint*)((byte*)path + 20))
        {
            ptr = *(char**)path;
        }
        return PathFileExistsW(ptr) != 0;
    }
}
