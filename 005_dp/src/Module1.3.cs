internal partial class Module1
{
    /// <summary>
    /// Returns uninitialised storage for _Count PrintColorModeInfo records of 36 bytes each; t is
    /// never read. Release the result with hlj and the same count, because hlj recomputes the byte
    /// size from that count.
    /// </summary>
    internal static unsafe dp.discovery.PrintColorModeInfo*
        hli(std.ix* t, uint _Count)
    {
        // With a 36-byte stride, 3 records come to 108 bytes, which takes the small-request path
        // below.
        var _Size = _Count * 36u;
        // 119304647 is the largest count whose product with 36 still fits in a uint (119304647 ×
        // 36 = 4294967292). Any larger count would wrap to a small size, so the size is pinned at
        // uint.MaxValue instead.
        if (119304647u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        // Requests of 4096 bytes or more are routed through gnf and smaller non-zero ones through
        // @new. The release side, gnc, later receives only the byte size.
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            // A zero count yields null rather than a zero-length block, so an empty list has a
            // null start.
            _Buffer = null;
        }
        return (dp.discovery.PrintColorModeInfo*)_Buffer;
    }

    /// <summary>
    /// Releases a block from hli; _Count must equal the allocation count so that gnc gets the same
    /// 36-byte-multiple size.
    /// </summary>
    internal static unsafe void
        hlj(std.ix* t, dp.discovery.PrintColorModeInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 36u);
    }

    /// <summary>
    /// Returns a constant limit that does not depend on t. It equals the overflow bound hlm uses
    /// for 4-byte elements.
    /// </summary>
    internal static unsafe uint
        hll(std.iv* t)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same scheme as hli for 4-byte PrintColorMode values, with the size computed as the count
    /// shifted left by two.
    /// </summary>
    internal static unsafe dp.PrintColorMode*
        hlm(std.iy* t, uint _Count)
    {
        var _Size = _Count << 2;
        // Above 1073741823 the shift drops high bits (1073741824 << 2 wraps to 0), so the size is
        // pinned at uint.MaxValue.
        if (1073741823u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (dp.PrintColorMode*)_Buffer;
    }

    /// <summary>
    /// Releases a PrintColorMode block; pass the count that was given to hlm.
    /// </summary>
    internal static unsafe void
        hln(std.iy* t, dp.PrintColorMode* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Allocates _Count PaperInfo records of 32 bytes; 134217727 is the largest count whose size
    /// fits in a uint, and zero gives null.
    /// </summary>
    internal static unsafe dp.discovery.PaperInfo*
        hlp(std.ja* t, uint _Count)
    {
        var _Size = _Count * 32u;
        if (134217727u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (dp.discovery.PaperInfo*)_Buffer;
    }

    /// <summary>
    /// Releases a PaperInfo block of _Count × 32 bytes; the count must match the one given to hlp.
    /// </summary>
    internal static unsafe void
        hlq(std.ja* t, dp.discovery.PaperInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 32u);
    }

    internal static unsafe dp.discovery.CalibrationInfo*
        hlr(dp.discovery.CalibrationInfo* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Tears down one CalibrationInfo in place through hjl. The first argument is ignored and the
    /// memory itself is not released.
    /// </summary>
    internal static unsafe void
        hls(std.it* __unnamed000, dp.discovery.CalibrationInfo* _Ptr)
    {
        hjl(_Ptr);
    }

    internal static unsafe dp.discovery.OperationFormatInfo*
        hlt(dp.discovery.OperationFormatInfo* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Runs hjl on each CalibrationInfo in the half-open range [_First, _Last), stepping 104 bytes.
    /// _Last must lie a whole number of steps past _First or the loop overruns; an equal pair does
    /// nothing.
    /// </summary>
    internal static unsafe void
        hlx(dp.discovery.CalibrationInfo* _First, dp.discovery.CalibrationInfo* _Last, std.it* _Al)
    {
        for (var _Ptr = _First;
             _Ptr != _Last;
             _Ptr = (dp.discovery.CalibrationInfo*)((byte*)_Ptr + 104))
        {
            hjl(_Ptr);
        }
    }

    /// <summary>
    /// Copies the raw bytes of [_First, _Last) to _Dest and returns the address just past the copy.
    /// memmove keeps this correct when the ranges overlap, as when elements are shifted inside one
    /// buffer. Example: 3 modes of 4 bytes move 12 bytes and the result is _Dest + 12.
    /// </summary>
    internal static unsafe dp.PrintColorMode*
        hmd(dp.PrintColorMode* _First, dp.PrintColorMode* _Last, dp.PrintColorMode* _Dest, std.iy* _Al)
    {
        // memmove needs the byte distance, not the element count; no per-element setup runs.
        var _Count = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return (dp.PrintColorMode*)((byte*)_Dest + (int)_Count);
    }

    internal static unsafe dp.discovery.PrintColorModeInfo*
        hmh(dp.discovery.PrintColorModeInfo* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe dp.discovery.PaperInfo*
        hmk(dp.discovery.PaperInfo* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The list header holds three 32-bit addresses: the start at offset 0, the end of used
    /// elements at 4 and the end of capacity at 8. This releases the whole capacity and then zeroes
    /// all three words, so a second call finds a null start and does nothing.
    /// </summary>
    internal static unsafe void
        hno(std.kg* t)
    {
        // A null start means nothing was ever allocated, so the header is left untouched.
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            // Capacity end minus start, rounded down to a multiple of 8, is the buffer size for
            // 8-byte elements; 5 slots span 40 bytes. Elements are not torn down one by one.
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for the list type std.kf.
    /// </summary>
    internal static unsafe void
        hnp(std.kf* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for std.ke.
    /// </summary>
    internal static unsafe void
        hnq(std.ke* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for std.kd.
    /// </summary>
    internal static unsafe void
        hnr(std.kd* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for std.kc.
    /// </summary>
    internal static unsafe void
        hns(std.kc* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for std.kb.
    /// </summary>
    internal static unsafe void
        hnt(std.kb* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for std.ka.
    /// </summary>
    internal static unsafe void
        hnu(std.ka* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for std.jz.
    /// </summary>
    internal static unsafe void
        hnv(std.jz* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for std.jy.
    /// </summary>
    internal static unsafe void
        hnw(std.jy* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// Same release as hno, for std.jx.
    /// </summary>
    internal static unsafe void
        hnx(std.jx* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            gnc((void*)_First, (uint)((int)((uint)(*(int*)((byte*)t + 8)) - _First) >> 3 << 3));
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    /// <summary>
    /// This and the following range-destroy helpers for the 8-byte element types have empty bodies.
    /// Their elements therefore get no per-element teardown before hno through hnx release the
    /// memory.
    /// </summary>
    internal static unsafe void
        hos(std.jv* _First, std.jv* _Last, std.kh* _Al)
    {
    }

    internal static unsafe void
        hot(std.ju* _First, std.ju* _Last, std.ki* _Al)
    {
    }

    internal static unsafe void
        hou(std.jt* _First, std.jt* _Last, std.kj* _Al)
    {
    }

    internal static unsafe void
        hov(std.js* _First, std.js* _Last, std.kk* _Al)
    {
    }

    internal static unsafe void
        how(std.jr* _First, std.jr* _Last, std.kl* _Al)
    {
    }

    internal static unsafe void
        hox(std.jq* _First, std.jq* _Last, std.km* _Al)
    {
    }

    internal static unsafe void
        hoy(std.jp* _First, std.jp* _Last, std.kn* _Al)
    {
    }

    internal static unsafe void
        hoz(std.jo* _First, std.jo* _Last, std.ko* _Al)
    {
    }

    internal static unsafe void
        hpa(std.jw* _First, std.jw* _Last, std.kp* _Al)
    {
    }

    internal static unsafe void
        hpb(std.jn* _First, std.jn* _Last, std.kq* _Al)
    {
    }

    /// <summary>
    /// Prepares an empty list with room for _Newcapacity 8-byte elements. The header is zeroed
    /// first, so on a false return the list is validly empty and hno will skip it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpc(std.kg* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        // Zero capacity returns false and allocates nothing.
        if (_Newcapacity == 0u)
        {
            return false;
        }
        // 536870911 is the largest count whose 8-byte size fits in a uint; larger requests call
        // hpm before the allocation.
        if (_Newcapacity > 536870911u)
        {
            hpm();
        }
        // Afterwards the start and used end both equal the buffer (size 0), and the capacity end
        // is buffer + capacity × 8. For capacity 4 at address A, the header reads A, A, A + 32.
        std.jv* _Result = hpn((std.kh*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.kf, using hpp; hnp is the matching release.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpd(std.kf* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hpo();
        }
        std.ju* _Result = hpp((std.ki*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.ke, using hpr; hnq releases it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpe(std.ke* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hpq();
        }
        std.jt* _Result = hpr((std.kj*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.kd, using hpt; hnr releases it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpf(std.kd* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hps();
        }
        std.js* _Result = hpt((std.kk*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.kc, using hpv; hns releases it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpg(std.kc* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hpu();
        }
        std.jr* _Result = hpv((std.kl*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.kb, using hpx; hnt releases it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hph(std.kb* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hpw();
        }
        std.jq* _Result = hpx((std.km*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.ka, using hpz; hnu releases it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpi(std.ka* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hpy();
        }
        std.jp* _Result = hpz((std.kn*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.jz, using hqb; hnv releases it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpj(std.jz* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hqa();
        }
        std.jo* _Result = hqb((std.ko*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.jy, using hqd; hnw releases it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpk(std.jy* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hqc();
        }
        std.jw* _Result = hqd((std.kp*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Same setup as hpc for std.jx, using hqf; hnx releases it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hpl(std.jx* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 536870911u)
        {
            hqe();
        }
        std.jn* _Result = hqf((std.kq*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 8 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Allocator behind hpc for _Count 8-byte elements. The size is pinned at uint.MaxValue past
    /// 536870911, and a zero count gives null.
    /// </summary>
    internal static unsafe std.jv*
        hpn(std.kh* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.jv*)_Buffer;
    }

    /// <summary>
    /// Allocator behind hpd, identical to hpn apart from the element type.
    /// </summary>
    internal static unsafe std.ju*
        hpp(std.ki* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.ju*)_Buffer;
    }

    /// <summary>
    /// Allocator behind hpe, identical to hpn apart from the element type.
    /// </summary>
    internal static unsafe std.jt*
        hpr(std.kj* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.jt*)_Buffer;
    }

    internal static unsafe std.js*
        hpt(std.kk* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.js*)_Buffer;
    }

    internal static unsafe std.jr*
        hpv(std.kl* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.jr*)_Buffer;
    }

    internal static unsafe std.jq*
        hpx(std.km* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.jq*)_Buffer;
    }

    internal static unsafe std.jp*
        hpz(std.kn* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.jp*)_Buffer;
    }

    /// <summary>
    /// Allocator behind hpj, identical to hpn apart from the element type.
    /// </summary>
    internal static unsafe std.jo*
        hqb(std.ko* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.jo*)_Buffer;
    }

    internal static unsafe std.jw*
        hqd(std.kp* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.jw*)_Buffer;
    }

    /// <summary>
    /// Allocator behind hpl, identical to hpn apart from the element type.
    /// </summary>
    internal static unsafe std.jn*
        hqf(std.kq* t, uint _Count)
    {
        var _Size = _Count << 3;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.jn*)_Buffer;
    }

    /// <summary>
    /// Reinterprets t as std.li at the same address and hands it to hsg; hrs does the same without
    /// the cast.
    /// </summary>
    internal static unsafe void
        hrc(std.lc* t)
    {
        hsg((std.li*)t);
    }

    internal static unsafe void
        hrd(std.ld* t)
    {
        hsf((std.lh*)t);
    }

    /// <summary>
    /// Passes the discovery result to the object at offset 8 of the wrapper only when the word at
    /// offset 44 is non-zero. When that word is zero, the printer list is dropped without any
    /// signal to the caller.
    /// </summary>
    internal static unsafe void
        hrn(dp.discovery.ComLibPDiscoveryWrapper* t, uint printerCount, std.le* printerInfoArray)
    {
        if (*(int*)((byte*)t + 44) != 0)
        {
            hsq((std.li*)((byte*)t + 8), printerCount, printerInfoArray);
        }
    }

    /// <summary>
    /// Forwards the cancel query to the object at offset 48 only when the word at offset 84 is
    /// non-zero. Otherwise *isCancel keeps whatever value the caller stored.
    /// </summary>
    internal static unsafe void
        hro(dp.discovery.ComLibPDiscoveryWrapper* t, bool* isCancel)
    {
        if (*(int*)((byte*)t + 84) != 0)
        {
            hsr((std.lh*)((byte*)t + 48), isCancel);
        }
    }

    /// <summary>
    /// Returns the same address reinterpreted as std.lg.
    /// </summary>
    internal static unsafe std.lg*
        hrq(std.lf* t)
    {
        return (std.lg*)t;
    }

    internal static unsafe void
        hrr(std.lh* t)
    {
        hsf(t);
    }

    internal static unsafe void
        hrs(std.li* t)
    {
        hsg(t);
    }

    /// <summary>
    /// Picks the capacity a 48-byte-element list grows to when it must hold _Newsize elements.
    /// Current capacity is (capacity end − start) / 48; it normally grows by half, and _Newsize
    /// wins if it is larger. With capacity 10 the candidate is 15, so a request for 12 gives 15 and
    /// a request for 20 gives 20.
    /// </summary>
    internal static unsafe uint
        hrv(std.fo* t, uint _Newsize)
    {
        var _Oldcapacity = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 48);
        // The guard keeps old + old/2 within 89478485, the largest count whose 48-byte size fits
        // in a uint. Past that bound, growth falls back to exactly _Newsize.
        if (_Oldcapacity <= 89478485u - (_Oldcapacity >> 1))
        {
            var _Grow = (_Oldcapacity >> 1) + _Oldcapacity;
            return _Grow >= _Newsize ? _Grow : _Newsize;
        }
        return _Newsize;
    }

    /// <summary>
    /// Reserves room for _Newcapacity 48-byte elements. It returns at once when the current
    /// capacity already covers the request, so it never shrinks. Above the limit it calls hrt, then
    /// hands the rest to hsh.
    /// </summary>
    internal static unsafe void
        hrw(std.fo* t, uint _Newcapacity)
    {
        if (_Newcapacity <= (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 48))
        {
            return;
        }
        if (_Newcapacity > 89478485u)
        {
            hrt();
        }
        hsh(t, _Newcapacity);
    }

    /// <summary>
    /// Allocator for 48-byte elements, using the same 4096-byte split and null-on-zero rule as the
    /// others; 89478485 is the overflow bound.
    /// </summary>
    internal static unsafe std.fg*
        hrx(std.fy* t, uint _Count)
    {
        var _Size = _Count * 48u;
        if (89478485u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (std.fg*)_Buffer;
    }

    /// <summary>
    /// Swaps in _Newvec as the PrinterInfo buffer. Each old element is torn down with hrl at a
    /// 156-byte stride, the full old capacity is released, and the header becomes _Newvec, _Newvec
    /// + _Newsize × 156 and _Newvec + _Newcapacity × 156. Elements must already be in _Newvec,
    /// because the old ones are destroyed here.
    /// </summary>
    internal static unsafe void
        hrz(std.le* t, dp.discovery.PrinterInfo* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            var _Last = (dp.discovery.PrinterInfo*)(*(int*)((byte*)t + 4));
            for (var _Ptr = (dp.discovery.PrinterInfo*)_First;
                 _Ptr != _Last;
                 _Ptr = (dp.discovery.PrinterInfo*)((byte*)_Ptr + 156))
            {
                hrl(_Ptr);
            }
            // The start is read again from the header after the teardown loop, so the address
            // given to gnc is the one stored there.
            _First = (uint)(*(int*)t);
            // The released size is the old capacity in whole 156-byte records; 4 records span 624
            // bytes.
            var _Size = (uint)((*(int*)((byte*)t + 8) - (int)_First) / 156 * 156);
            gnc((void*)_First, _Size);
        }
        *(int*)t = (int)_Newvec;
        *(int*)((byte*)t + 4) = (int)_Newsize * 156 + (int)_Newvec;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 156 + (int)_Newvec;
    }

    /// <summary>
    /// Growth rule of hrv for 156-byte PrinterInfo records, bounded by 27531841, the largest count
    /// whose size fits in a uint. Capacity 6 grows to 9 unless _Newsize is larger.
    /// </summary>
    internal static unsafe uint
        hsa(std.le* t, uint _Newsize)
    {
        var _Oldcapacity = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 156);
        if (_Oldcapacity <= 27531841u - (_Oldcapacity >> 1))
        {
            var _Grow = (_Oldcapacity >> 1) + _Oldcapacity;
            return _Grow >= _Newsize ? _Grow : _Newsize;
        }
        return _Newsize;
    }

    /// <summary>
    /// Reserve for the PrinterInfo list. It does nothing when capacity already suffices, calls hry
    /// past the limit, and otherwise goes on to hsj.
    /// </summary>
    internal static unsafe void
        hsb(std.le* t, uint _Newcapacity)
    {
        if (_Newcapacity <= (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 156))
        {
            return;
        }
        if (_Newcapacity > 27531841u)
        {
            hry();
        }
        hsj(t, _Newcapacity);
    }

    /// <summary>
    /// Clears the PrinterInfo list by delegating to hsi.
    /// </summary>
    internal static unsafe void
        hsc(std.le* t)
    {
        hsi(t);
    }

    /// <summary>
    /// Allocates _Count PrinterInfo records of 156 bytes; sizes past 27531841 records are pinned at
    /// uint.MaxValue, and zero gives null.
    /// </summary>
    internal static unsafe dp.discovery.PrinterInfo*
        hsd(std.lg* t, uint _Count)
    {
        var _Size = _Count * 156u;
        if (27531841u < _Count)
        {
            _Size = uint.MaxValue;
        }
        void* _Buffer;
        if (_Size >= 4096u)
        {
            _Buffer = gnf(_Size);
        }
        else if (_Size != 0u)
        {
            _Buffer = @new(_Size);
        }
        else
        {
            _Buffer = null;
        }
        return (dp.discovery.PrinterInfo*)_Buffer;
    }

    /// <summary>
    /// Releases a PrinterInfo block; _Count must match the count given to hsd so that the byte size
    /// agrees.
    /// </summary>
    internal static unsafe void
        hse(std.lg* t, dp.discovery.PrinterInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 156);
    }

    /// <summary>
    /// Destroys every PrinterInfo with hrl, releases the whole capacity, then zeroes the header.
    /// Repeat calls are therefore harmless, and the list reads as empty afterwards.
    /// </summary>
    internal static unsafe void
        hsi(std.le* t)
    {
        var _First = (uint)(*(int*)t);
        if (_First != 0u)
        {
            var _Last = (dp.discovery.PrinterInfo*)(*(int*)((byte*)t + 4));
            for (var _Ptr = (dp.discovery.PrinterInfo*)_First;
                 _Ptr != _Last;
                 _Ptr = (dp.discovery.PrinterInfo*)((byte*)_Ptr + 156))
            {
                hrl(_Ptr);
            }
            _First = (uint)(*(int*)t);
            var _Size = (uint)((*(int*)((byte*)t + 8) - (int)_First) / 156 * 156);
            gnc((void*)_First, _Size);
            *(int*)t = 0;
            *(int*)((byte*)t + 4) = 0;
            *(int*)((byte*)t + 8) = 0;
        }
    }

    internal static unsafe dp.discovery.PrinterInfo*
        hss(dp.discovery.PrinterInfo* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Tears down one PrinterInfo in place through hrl; the first argument is ignored and the
    /// memory stays allocated.
    /// </summary>
    internal static unsafe void
        hst(std.lg* __unnamed000, dp.discovery.PrinterInfo* _Ptr)
    {
        hrl(_Ptr);
    }

    /// <summary>
    /// Applies hrl to each PrinterInfo in [_First, _Last) at a 156-byte stride; an equal pair does
    /// nothing.
    /// </summary>
    internal static unsafe void
        hsv(dp.discovery.PrinterInfo* _First, dp.discovery.PrinterInfo* _Last, std.lg* _Al)
    {
        for (var _Ptr = _First;
             _Ptr != _Last;
             _Ptr = (dp.discovery.PrinterInfo*)((byte*)_Ptr + 156))
        {
            hrl(_Ptr);
        }
    }

    /// <summary>
    /// Empty-list setup for 48-byte elements, like hpc: the header is zeroed, false is returned for
    /// capacity 0, and hrt is called past 89478485. Otherwise the header becomes buffer, buffer and
    /// buffer + capacity × 48.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool
        hta(std.fo* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(int*)((byte*)t + 8) = 0;
        if (_Newcapacity == 0u)
        {
            return false;
        }
        if (_Newcapacity > 89478485u)
        {
            hrt();
        }
        std.fg* _Result = hrx((std.fy*)t, _Newcapacity);
        *(int*)t = (int)_Result;
        *(int*)((byte*)t + 4) = (int)_Result;
        *(int*)((byte*)t + 8) = (int)_Newcapacity * 48 + (int)_Result;
        return true;
    }

    /// <summary>
    /// Moves buffer ownership from _Right to t by copying the three header words and then zeroing
    /// _Right, so only t will release the memory. Any buffer t already held is overwritten without
    /// being released, so t must be empty beforehand. Returns t.
    /// </summary>
    internal static unsafe std.fo*
        ryv(std.fo* t, std.fo* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
        return t;
    }

    /// <summary>
    /// Each of these helpers reinterprets a dp wrapper as the std type at the same address and
    /// passes it to that type's teardown routine.
    /// </summary>
    internal static unsafe void
        htl(dp.lm* t)
    {
        iau((std.ng*)t);
    }

    internal static unsafe void
        htm(dp.ln* t)
    {
        gus((std.fh*)t);
    }

    internal static unsafe void
        htn(dp.lo* t)
    {
        iam((std.nd*)t);
    }

    internal static unsafe void
        hto(dp.lp* t)
    {
        iap((std.ne*)t);
    }

    internal static unsafe void
        htv(dp.lq* t)
    {
        iad((std.na*)t);
    }

    internal static unsafe void
        htw(dp.lr* t)
    {
        iaa((std.mz*)t);
    }

    /// <summary>
    /// The body is empty, so a dp.geometry.ls needs nothing released here.
    /// </summary>
    internal static unsafe void
        htx(dp.geometry.ls* t)
    {
    }

    internal static unsafe void
        hty(dp.lt* t)
    {
        hzx((std.my*)t);
    }

    internal static unsafe void
        htz(dp.lu* t)
    {
        hcv((std.hl*)t);
    }

    internal static unsafe void
        hua(dp.lv* t)
    {
        hzu((std.mx*)t);
    }

    internal static unsafe void
        hub(dp.lw* t)
    {
        hzs((std.mw*)t);
    }

    internal static unsafe void
        huc(dp.lx* t)
    {
        hzp((std.mv*)t);
    }

    internal static unsafe void
        hud(dp.ly* t)
    {
        hzm((std.mu*)t);
    }

    internal static unsafe void
        hue(dp.lz* t)
    {
        hzj((std.mt*)t);
    }

    internal static unsafe void
        huf(dp.ma* t)
    {
        hzg((std.ms*)t);
    }

    internal static unsafe void
        hug(dp.mb* t)
    {
        hzd((std.mr*)t);
    }

    internal static unsafe void
        huh(dp.mc* t)
    {
        hza((std.mq*)t);
    }

    internal static unsafe void
        hui(dp.md* t)
    {
        hyx((std.mp*)t);
    }

    internal static unsafe void
        huj(dp.me* t)
    {
        hyu((std.mo*)t);
    }

    internal static unsafe void
        huk(dp.mf* t)
    {
        hyr((std.mn*)t);
    }

    /// <summary>
    /// The body is empty, so a dp.geometry.mg needs nothing released here.
    /// </summary>
    internal static unsafe void
        hul(dp.geometry.mg* t)
    {
    }

    internal static unsafe void
        hum(dp.mh* t)
    {
        hyh((std.mj*)t);
    }

    /// <summary>
    /// Reinterprets dp.mi as std.nh at the same address and tears it down through iax.
    /// </summary>
    internal static unsafe void
        hun(dp.mi* t)
    {
        iax((std.nh*)t);
    }
}
