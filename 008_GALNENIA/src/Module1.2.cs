/*
 * Connects native point objects and 16-byte native blocks to managed code through small static
 * helpers on Module1. Allocate methods turn an element count into a byte size of count times 16
 * and choose a path by that size: zero gives null, under 4096 bytes goes to Module1.@new, and 4096
 * or more goes to Module1.ady. The matching Deallocate methods recompute the same size and pass it
 * with the pointer to Module1.adx. Get...Allocator and ToRaw... helpers only retype or return a
 * pointer, and each Destroy method forwards its argument to one Module1 function. The two point
 * converters read a pointer stored at the start of a 16-byte block and build a
 * System.Windows.Point from native coordinate getters.
 */
using NativeLayouts;
using galnenia.model;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Native cdecl import that returns the integer X coordinate of the point at p0. SetLastError
    /// makes the runtime save the native last-error value after each call, so
    /// Marshal.GetLastWin32Error can read it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetPointX(PointBase* p0);

    /// <summary>
    /// Integer Y counterpart of GetPointX; ToWindowsPointFromInt widens its result to double.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetPointY(PointBase* p0);

    /// <summary>
    /// Returns the X coordinate as a double for a point seen through PointDoubleBase;
    /// ToWindowsPointFromDouble calls it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetPointDoubleX(PointDoubleBase* p0);

    /// <summary>
    /// Double-precision Y getter paired with GetPointDoubleX; ToWindowsPointFromDouble passes both
    /// the same pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetPointDoubleY(PointDoubleBase* p0);

    internal unsafe static NativeBlock16Slot055* AllocateSlot055(NativeSlot055Allocator* t, ulong _Count)
    {
        // The product uses unchecked ulong arithmetic, so a huge _Count wraps around here; the
        // next test handles that case before the size is used.
        ulong num = _Count * 16uL;
        void* result;
        // 1152921504606846975 is ulong.MaxValue / 16 rounded down (2^60 - 1), the largest count
        // whose byte size fits. For _Count = 2^60 the product wraps to 0 and would return null, so
        // the size is set to ulong.MaxValue instead, which sends the request to ady.
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        // 4096 bytes is the split point: 255 elements (4080 bytes) stay on the small path, and 256
        // elements (4096 bytes) do not.
        if (num < 4096uL)
        {
            // An empty request allocates nothing and returns a null pointer, so callers must
            // accept null as a valid result for _Count = 0.
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            // Sizes of 4096 bytes and above go to ady, including the ulong.MaxValue set for an
            // oversized count.
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot055*)result;
    }

    /// <summary>
    /// Passes _Ptr and a byte size of _Count * 16 to Module1.adx. The size uses the same formula as
    /// AllocateSlot055, so passing the count used at allocation gives adx the same byte size that
    /// was requested; for example, 3 elements give 48 both times.
    /// </summary>
    internal unsafe static void DeallocateSlot055(NativeSlot055Allocator* t, NativeBlock16Slot055* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Returns _Ptr unchanged; there is no conversion, copy or null check.
    /// </summary>
    internal unsafe static NativeBlock16Slot055* ToRawSlot055Pointer(NativeBlock16Slot055* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes the Block24_051 address as a NativeSlot056Allocator at the same address, with no
    /// offset or copy, so the allocator view starts at the container's first byte.
    /// </summary>
    internal unsafe static NativeSlot056Allocator* GetSlot056Allocator(Block24_051* t)
    {
        return (NativeSlot056Allocator*)t;
    }

    /// <summary>
    /// Forwards t unchanged to Module1.cgt; a null t is passed on without a check here.
    /// </summary>
    internal unsafe static void DestroyRecord35(NativeRecord35* t)
    {
        Module1.cgt(t);
    }

    /// <summary>
    /// Same size rules as AllocateSlot055. For example, _Count = 10 gives 160 bytes, which is below
    /// 4096, so Module1.@new(160) supplies the block.
    /// </summary>
    internal unsafe static NativeBlock16Slot056* AllocateSlot056(NativeSlot056Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot056*)result;
    }

    /// <summary>
    /// Recomputes _Count * 16 and calls adx with it; 10 elements give 160, matching what
    /// AllocateSlot056 requested for that count.
    /// </summary>
    internal unsafe static void DeallocateSlot056(NativeSlot056Allocator* t, NativeBlock16Slot056* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// The typed pointer comes back exactly as passed.
    /// </summary>
    internal unsafe static NativeBlock16Slot056* ToRawSlot056Pointer(NativeBlock16Slot056* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// A pointer cast only: the returned allocator pointer has the same address as the Block24_054
    /// passed in, so it is usable only while that container is.
    /// </summary>
    internal unsafe static NativeSlot059Allocator* GetSlot059Allocator(Block24_054* t)
    {
        return (NativeSlot059Allocator*)t;
    }

    /// <summary>
    /// A single call to Module1.chm with t, with nothing before or after it.
    /// </summary>
    internal unsafe static void DestroyRecord38(NativeRecord38* t)
    {
        Module1.chm(t);
    }

    internal unsafe static NativeBlock16Slot059* AllocateSlot059(NativeSlot059Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot059*)result;
    }

    /// <summary>
    /// Gives adx the pointer and _Count * 16 bytes; a zero count gives a size of 0, the same size
    /// for which AllocateSlot059 returned null.
    /// </summary>
    internal unsafe static void DeallocateSlot059(NativeSlot059Allocator* t, NativeBlock16Slot059* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot059* ToRawSlot059Pointer(NativeBlock16Slot059* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Converts a 16-byte block that holds a PointDouble pointer in its first pointer-sized field
    /// into a WPF Point. A non-null pointer yields the native X and Y values, and a null pointer
    /// yields default(Point), which is (0, 0).
    /// </summary>
    internal unsafe static System.Windows.Point ToWindowsPointFromDouble(Block16_005* point)
    {
        // Reads the pointer stored at the start of the block; the rest of the 16 bytes is not
        // read.
        PointDouble* p = *(PointDouble**)point;
        System.Windows.Point result;
        if (p != null)
        {
            // The PointDouble pointer is passed as PointDoubleBase* at the same address. C#
            // evaluates arguments left to right, so the X getter runs before the Y getter.
            result = new System.Windows.Point(Module1.GetPointDoubleX((PointDoubleBase*)p), Module1.GetPointDoubleY((PointDoubleBase*)p));
        }
        else
        {
            // A missing point and a real point at the origin both come out as (0, 0), so a caller
            // cannot tell them apart from the result alone.
            result = default(System.Windows.Point);
        }
        return result;
    }

    /// <summary>
    /// Integer counterpart of ToWindowsPointFromDouble: it reads a Point pointer from the start of
    /// the Block16_004 and returns (0, 0) when that pointer is null.
    /// </summary>
    internal unsafe static System.Windows.Point ToWindowsPointFromInt(Block16_004* point)
    {
        Point* p = *(Point**)point;
        System.Windows.Point result;
        if (p != null)
        {
            // Each int coordinate is widened to double, which is exact for every int value; for
            // example, -2147483648 becomes -2147483648.0.
            result = new System.Windows.Point((double)Module1.GetPointX((PointBase*)p), (double)Module1.GetPointY((PointBase*)p));
        }
        else
        {
            result = default(System.Windows.Point);
        }
        return result;
    }

    /// <summary>
    /// Returns the Block24_055 address retyped as NativeSlot060Allocator, without adjusting the
    /// address.
    /// </summary>
    internal unsafe static NativeSlot060Allocator* GetSlot060Allocator(Block24_055* t)
    {
        return (NativeSlot060Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.cil and returns.
    /// </summary>
    internal unsafe static void DestroyRecord39(NativeRecord39* t)
    {
        Module1.cil(t);
    }

    /// <summary>
    /// At exactly 256 elements the size is 4096 bytes, which fails the less-than test, so this
    /// request goes to Module1.ady(4096).
    /// </summary>
    internal unsafe static NativeBlock16Slot060* AllocateSlot060(NativeSlot060Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot060*)result;
    }

    /// <summary>
    /// Calls adx with _Ptr and _Count * 16 bytes; 256 elements give 4096, the size ady received.
    /// </summary>
    internal unsafe static void DeallocateSlot060(NativeSlot060Allocator* t, NativeBlock16Slot060* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot060* ToRawSlot060Pointer(NativeBlock16Slot060* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes Block24_056 as NativeSlot062Allocator at the same address.
    /// </summary>
    internal unsafe static NativeSlot062Allocator* GetSlot062Allocator(Block24_056* t)
    {
        return (NativeSlot062Allocator*)t;
    }

    /// <summary>
    /// Calls Module1.cjm with t; that call is the whole method.
    /// </summary>
    internal unsafe static void DestroyRecord(NativeRecord* t)
    {
        Module1.cjm(t);
    }

    internal unsafe static NativeBlock16Slot062* AllocateSlot062(NativeSlot062Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot062*)result;
    }

    /// <summary>
    /// The size passed to adx is 16 bytes per element, so the single-element block from
    /// AllocateSlot062 is reported as 16.
    /// </summary>
    internal unsafe static void DeallocateSlot062(NativeSlot062Allocator* t, NativeBlock16Slot062* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot062* ToRawSlot062Pointer(NativeBlock16Slot062* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Casts Block24_058* to NativeSlot064Allocator* with no offset.
    /// </summary>
    internal unsafe static NativeSlot064Allocator* GetSlot064Allocator(Block24_058* t)
    {
        return (NativeSlot064Allocator*)t;
    }

    /// <summary>
    /// Passes the same pointer on to Module1.cku.
    /// </summary>
    internal unsafe static void DestroyRecord40(NativeRecord40* t)
    {
        Module1.cku(t);
    }

    internal unsafe static NativeBlock16Slot064* AllocateSlot064(NativeSlot064Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot064*)result;
    }

    /// <summary>
    /// Calls adx even when _Count is 0, in that case with a byte size of 0 and whatever pointer the
    /// caller passes.
    /// </summary>
    internal unsafe static void DeallocateSlot064(NativeSlot064Allocator* t, NativeBlock16Slot064* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot064* ToRawSlot064Pointer(NativeBlock16Slot064* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Reuses the Block24_060 address as the allocator pointer.
    /// </summary>
    internal unsafe static NativeSlot066Allocator* GetSlot066Allocator(Block24_060* t)
    {
        return (NativeSlot066Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.clq.
    /// </summary>
    internal unsafe static void DestroyRecord42(NativeRecord42* t)
    {
        Module1.clq(t);
    }

    /// <summary>
    /// A large request: _Count = 1000 gives 16000 bytes, over the 4096 split, so ady(16000) is
    /// called.
    /// </summary>
    internal unsafe static NativeBlock16Slot066* AllocateSlot066(NativeSlot066Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot066*)result;
    }

    /// <summary>
    /// adx receives 16000 for 1000 elements, the figure AllocateSlot066 computed for that count.
    /// </summary>
    internal unsafe static void DeallocateSlot066(NativeSlot066Allocator* t, NativeBlock16Slot066* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot066* ToRawSlot066Pointer(NativeBlock16Slot066* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// For an oversized count such as _Count = 2^60, the product 2^64 wraps to 0. The clamp makes
    /// the size ulong.MaxValue, so ady is asked for it instead of the empty-request path returning
    /// null.
    /// </summary>
    internal unsafe static NativeBlock16Slot067* AllocateSlot067(NativeSlot067Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot067*)result;
    }

    /// <summary>
    /// Retypes Block24_063* as NativeSlot069Allocator*; both pointers hold the same address.
    /// </summary>
    internal unsafe static NativeSlot069Allocator* GetSlot069Allocator(Block24_063* t)
    {
        return (NativeSlot069Allocator*)t;
    }

    /// <summary>
    /// Passes t to Module1.cmv.
    /// </summary>
    internal unsafe static void DestroyRecord45(NativeRecord45* t)
    {
        Module1.cmv(t);
    }

    /// <summary>
    /// The largest count that skips the clamp is _Count = 2^60 - 1. It multiplies to
    /// 18446744073709551600 without wrapping, and that size goes to ady.
    /// </summary>
    internal unsafe static NativeBlock16Slot069* AllocateSlot069(NativeSlot069Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot069*)result;
    }

    /// <summary>
    /// Reports _Count * 16 bytes to adx along with _Ptr.
    /// </summary>
    internal unsafe static void DeallocateSlot069(NativeSlot069Allocator* t, NativeBlock16Slot069* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot069* ToRawSlot069Pointer(NativeBlock16Slot069* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeBlock16Slot070* AllocateSlot070(NativeSlot070Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot070*)result;
    }

    /// <summary>
    /// For _Count = 300 the size is 4800 bytes, past 4096, so ady(4800) is used.
    /// </summary>
    internal unsafe static NativeBlock16Slot071* AllocateSlot071(NativeSlot071Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot071*)result;
    }

    internal unsafe static NativeBlock16Slot072* AllocateSlot072(NativeSlot072Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot072*)result;
    }

    /// <summary>
    /// Casts Block24_076 to NativeSlot082Allocator at the same address.
    /// </summary>
    internal unsafe static NativeSlot082Allocator* GetSlot082Allocator(Block24_076* t)
    {
        return (NativeSlot082Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.cov.
    /// </summary>
    internal unsafe static void DestroyBlockA(NativeBlockA* t)
    {
        Module1.cov(t);
    }

    internal unsafe static NativeBlock16Slot082* AllocateSlot082(NativeSlot082Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot082*)result;
    }

    /// <summary>
    /// Passes _Ptr with _Count * 16 bytes to adx; 64 elements give 1024.
    /// </summary>
    internal unsafe static void DeallocateSlot082(NativeSlot082Allocator* t, NativeBlock16Slot082* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot082* ToRawSlot082Pointer(NativeBlock16Slot082* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns Block24_068 seen as NativeSlot074Allocator.
    /// </summary>
    internal unsafe static NativeSlot074Allocator* GetSlot074Allocator(Block24_068* t)
    {
        return (NativeSlot074Allocator*)t;
    }

    /// <summary>
    /// Calls Module1.cpo with t.
    /// </summary>
    internal unsafe static void DestroyRecord50(NativeRecord50* t)
    {
        Module1.cpo(t);
    }

    /// <summary>
    /// For _Count = 4095 the size is 65520 bytes, which is sent to ady.
    /// </summary>
    internal unsafe static NativeBlock16Slot074* AllocateSlot074(NativeSlot074Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot074*)result;
    }

    /// <summary>
    /// adx gets 65520 bytes for 4095 elements, matching AllocateSlot074.
    /// </summary>
    internal unsafe static void DeallocateSlot074(NativeSlot074Allocator* t, NativeBlock16Slot074* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot074* ToRawSlot074Pointer(NativeBlock16Slot074* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes Block24_069* as NativeSlot075Allocator*.
    /// </summary>
    internal unsafe static NativeSlot075Allocator* GetSlot075Allocator(Block24_069* t)
    {
        return (NativeSlot075Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.cqh.
    /// </summary>
    internal unsafe static void DestroyBlockB(NativeBlockB* t)
    {
        Module1.cqh(t);
    }

    internal unsafe static NativeBlock16Slot075* AllocateSlot075(NativeSlot075Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot075*)result;
    }

    /// <summary>
    /// The size given to adx is 256 bytes when _Count is 16.
    /// </summary>
    internal unsafe static void DeallocateSlot075(NativeSlot075Allocator* t, NativeBlock16Slot075* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot075* ToRawSlot075Pointer(NativeBlock16Slot075* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Casts Block24_073* to NativeSlot079Allocator* at the same address.
    /// </summary>
    internal unsafe static NativeSlot079Allocator* GetSlot079Allocator(Block24_073* t)
    {
        return (NativeSlot079Allocator*)t;
    }

    /// <summary>
    /// A single forwarding call to Module1.crj.
    /// </summary>
    internal unsafe static void DestroySlot079Owner(NativeSlot079Owner* t)
    {
        Module1.crj(t);
    }

    /// <summary>
    /// For _Count = 512 the size is 8192 bytes, sent to ady.
    /// </summary>
    internal unsafe static NativeBlock16Slot079* AllocateSlot079(NativeSlot079Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot079*)result;
    }

    /// <summary>
    /// adx receives 8192 for 512 elements.
    /// </summary>
    internal unsafe static void DeallocateSlot079(NativeSlot079Allocator* t, NativeBlock16Slot079* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot079* ToRawSlot079Pointer(NativeBlock16Slot079* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeBlock16Slot088* AllocateSlot088(NativeSlot088Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot088*)result;
    }

    /// <summary>
    /// For _Count = 257 the size is 4112 bytes, just past the split, so ady handles it.
    /// </summary>
    internal unsafe static NativeBlock16Slot090* AllocateSlot090(NativeSlot090Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot090*)result;
    }

    internal unsafe static NativeBlock16Slot092* AllocateSlot092(NativeSlot092Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot092*)result;
    }

    /// <summary>
    /// Retypes Block24_086 as NativeSlot093Allocator, leaving the address unchanged.
    /// </summary>
    internal unsafe static NativeSlot093Allocator* GetSlot093Allocator(Block24_086* t)
    {
        return (NativeSlot093Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.cub.
    /// </summary>
    internal unsafe static void DestroyRecord62(NativeRecord62* t)
    {
        Module1.cub(t);
    }

    internal unsafe static NativeBlock16Slot093* AllocateSlot093(NativeSlot093Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot093*)result;
    }

    /// <summary>
    /// For 128 elements, adx is given 2048 bytes.
    /// </summary>
    internal unsafe static void DeallocateSlot093(NativeSlot093Allocator* t, NativeBlock16Slot093* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot093* ToRawSlot093Pointer(NativeBlock16Slot093* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns Block24_087 seen as NativeSlot094Allocator.
    /// </summary>
    internal unsafe static NativeSlot094Allocator* GetSlot094Allocator(Block24_087* t)
    {
        return (NativeSlot094Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.cut.
    /// </summary>
    internal unsafe static void DestroyRecord63(NativeRecord63* t)
    {
        Module1.cut(t);
    }

    /// <summary>
    /// For _Count = 1024 the size is 16384 bytes, handled by ady.
    /// </summary>
    internal unsafe static NativeBlock16Slot094* AllocateSlot094(NativeSlot094Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot094*)result;
    }

    /// <summary>
    /// adx receives 16384 for 1024 elements.
    /// </summary>
    internal unsafe static void DeallocateSlot094(NativeSlot094Allocator* t, NativeBlock16Slot094* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot094* ToRawSlot094Pointer(NativeBlock16Slot094* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Casts Block24_088* to NativeSlot095Allocator*.
    /// </summary>
    internal unsafe static NativeSlot095Allocator* GetSlot095Allocator(Block24_088* t)
    {
        return (NativeSlot095Allocator*)t;
    }

    /// <summary>
    /// Calls Module1.cvj with t.
    /// </summary>
    internal unsafe static void DestroyRecord64(NativeRecord64* t)
    {
        Module1.cvj(t);
    }

    internal unsafe static NativeBlock16Slot095* AllocateSlot095(NativeSlot095Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot095*)result;
    }

    /// <summary>
    /// adx receives 112 for 7 elements.
    /// </summary>
    internal unsafe static void DeallocateSlot095(NativeSlot095Allocator* t, NativeBlock16Slot095* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot095* ToRawSlot095Pointer(NativeBlock16Slot095* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns the Block24_090 address as NativeSlot097Allocator*.
    /// </summary>
    internal unsafe static NativeSlot097Allocator* GetSlot097Allocator(Block24_090* t)
    {
        return (NativeSlot097Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.cwc.
    /// </summary>
    internal unsafe static void DestroyRecord66(NativeRecord66* t)
    {
        Module1.cwc(t);
    }

    /// <summary>
    /// For _Count = 2048 the size is 32768 bytes, supplied by ady.
    /// </summary>
    internal unsafe static NativeBlock16Slot097* AllocateSlot097(NativeSlot097Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot097*)result;
    }

    internal unsafe static void DeallocateSlot097(NativeSlot097Allocator* t, NativeBlock16Slot097* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot097* ToRawSlot097Pointer(NativeBlock16Slot097* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns the same address as Block24_091, seen as NativeSlot098Allocator.
    /// </summary>
    internal unsafe static NativeSlot098Allocator* GetSlot098Allocator(Block24_091* t)
    {
        return (NativeSlot098Allocator*)t;
    }

    /// <summary>
    /// Passes t to Module1.cwu.
    /// </summary>
    internal unsafe static void DestroyRecord67(NativeRecord67* t)
    {
        Module1.cwu(t);
    }

    internal unsafe static NativeBlock16Slot098* AllocateSlot098(NativeSlot098Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot098*)result;
    }

    internal unsafe static void DeallocateSlot098(NativeSlot098Allocator* t, NativeBlock16Slot098* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot098* ToRawSlot098Pointer(NativeBlock16Slot098* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes Block24_092 as NativeSlot099Allocator.
    /// </summary>
    internal unsafe static NativeSlot099Allocator* GetSlot099Allocator(Block24_092* t)
    {
        return (NativeSlot099Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.cxm.
    /// </summary>
    internal unsafe static void DestroyRecord68(NativeRecord68* t)
    {
        Module1.cxm(t);
    }

    /// <summary>
    /// For _Count = 4096 the size is 65536 bytes, supplied by ady.
    /// </summary>
    internal unsafe static NativeBlock16Slot099* AllocateSlot099(NativeSlot099Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot099*)result;
    }

    internal unsafe static void DeallocateSlot099(NativeSlot099Allocator* t, NativeBlock16Slot099* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot099* ToRawSlot099Pointer(NativeBlock16Slot099* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Casts Block24_094* to NativeSlot101Allocator*.
    /// </summary>
    internal unsafe static NativeSlot101Allocator* GetSlot101Allocator(Block24_094* t)
    {
        return (NativeSlot101Allocator*)t;
    }

    /// <summary>
    /// Calls Module1.cyf with t.
    /// </summary>
    internal unsafe static void DestroyBlockC(NativeBlockC* t)
    {
        Module1.cyf(t);
    }

    internal unsafe static NativeBlock16Slot101* AllocateSlot101(NativeSlot101Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot101*)result;
    }

    internal unsafe static void DeallocateSlot101(NativeSlot101Allocator* t, NativeBlock16Slot101* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot101* ToRawSlot101Pointer(NativeBlock16Slot101* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Reuses the Block24_095 address as a NativeSlot102Allocator*.
    /// </summary>
    internal unsafe static NativeSlot102Allocator* GetSlot102Allocator(Block24_095* t)
    {
        return (NativeSlot102Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.cyy.
    /// </summary>
    internal unsafe static void DestroyBlockD(NativeBlockD* t)
    {
        Module1.cyy(t);
    }

    internal unsafe static NativeBlock16Slot102* AllocateSlot102(NativeSlot102Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot102*)result;
    }

    internal unsafe static void DeallocateSlot102(NativeSlot102Allocator* t, NativeBlock16Slot102* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot102* ToRawSlot102Pointer(NativeBlock16Slot102* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Casts Block24_097* to NativeSlot104Allocator*.
    /// </summary>
    internal unsafe static NativeSlot104Allocator* GetSlot104Allocator(Block24_097* t)
    {
        return (NativeSlot104Allocator*)t;
    }

    /// <summary>
    /// Calls Module1.czq with t.
    /// </summary>
    internal unsafe static void DestroyRecord71(NativeRecord71* t)
    {
        Module1.czq(t);
    }

    /// <summary>
    /// For _Count = 260 the size is 4160 bytes, over 4096, so ady is used.
    /// </summary>
    internal unsafe static NativeBlock16Slot104* AllocateSlot104(NativeSlot104Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot104*)result;
    }

    internal unsafe static void DeallocateSlot104(NativeSlot104Allocator* t, NativeBlock16Slot104* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot104* ToRawSlot104Pointer(NativeBlock16Slot104* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes Block24_098 as NativeSlot105Allocator at the same address.
    /// </summary>
    internal unsafe static NativeSlot105Allocator* GetSlot105Allocator(Block24_098* t)
    {
        return (NativeSlot105Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.dag.
    /// </summary>
    internal unsafe static void DestroyRecord72(NativeRecord72* t)
    {
        Module1.dag(t);
    }

    internal unsafe static NativeBlock16Slot105* AllocateSlot105(NativeSlot105Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot105*)result;
    }

    internal unsafe static void DeallocateSlot105(NativeSlot105Allocator* t, NativeBlock16Slot105* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot105* ToRawSlot105Pointer(NativeBlock16Slot105* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns Block24_099 seen as NativeSlot106Allocator.
    /// </summary>
    internal unsafe static NativeSlot106Allocator* GetSlot106Allocator(Block24_099* t)
    {
        return (NativeSlot106Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.dax.
    /// </summary>
    internal unsafe static void DestroyRecord73(NativeRecord73* t)
    {
        Module1.dax(t);
    }

    /// <summary>
    /// For _Count = 10000 the size is 160000 bytes, supplied by ady.
    /// </summary>
    internal unsafe static NativeBlock16Slot106* AllocateSlot106(NativeSlot106Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot106*)result;
    }

    internal unsafe static void DeallocateSlot106(NativeSlot106Allocator* t, NativeBlock16Slot106* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot106* ToRawSlot106Pointer(NativeBlock16Slot106* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Casts Block24_103* to NativeSlot110Allocator*.
    /// </summary>
    internal unsafe static NativeSlot110Allocator* GetSlot110Allocator(Block24_103* t)
    {
        return (NativeSlot110Allocator*)t;
    }

    /// <summary>
    /// Calls Module1.dca with t.
    /// </summary>
    internal unsafe static void DestroySlot110Owner(NativeSlot110Owner* t)
    {
        Module1.dca(t);
    }

    internal unsafe static NativeBlock16Slot110* AllocateSlot110(NativeSlot110Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot110*)result;
    }

    internal unsafe static void DeallocateSlot110(NativeSlot110Allocator* t, NativeBlock16Slot110* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot110* ToRawSlot110Pointer(NativeBlock16Slot110* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes Block24_104 as NativeSlot111Allocator.
    /// </summary>
    internal unsafe static NativeSlot111Allocator* GetSlot111Allocator(Block24_104* t)
    {
        return (NativeSlot111Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.ddb.
    /// </summary>
    internal unsafe static void DestroyRecord76(NativeRecord76* t)
    {
        Module1.ddb(t);
    }

    /// <summary>
    /// For _Count = 1500 the size is 24000 bytes, supplied by ady.
    /// </summary>
    internal unsafe static NativeBlock16Slot111* AllocateSlot111(NativeSlot111Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot111*)result;
    }

    /// <summary>
    /// Calls adx with _Ptr and 16 bytes per element; 1500 elements give 24000.
    /// </summary>
    internal unsafe static void DeallocateSlot111(NativeSlot111Allocator* t, NativeBlock16Slot111* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Forwards t to Module1.ddd.
    /// </summary>
    internal unsafe static void DestroyPointOwnerA(NativePointOwnerA* t)
    {
        Module1.ddd(t);
    }

    /// <summary>
    /// Forwards t to Module1.ddf.
    /// </summary>
    internal unsafe static void DestroyPointOwnerB(NativePointOwnerB* t)
    {
        Module1.ddf(t);
    }

    /// <summary>
    /// Retypes Block16_005Container* as Block16_005Allocator* at the same address.
    /// </summary>
    internal unsafe static Block16_005Allocator* GetBlock16_005Allocator(Block16_005Container* t)
    {
        return (Block16_005Allocator*)t;
    }

    /// <summary>
    /// Does the same cast for the Block16_004 container type.
    /// </summary>
    internal unsafe static Block16_004Allocator* GetBlock16_004Allocator(Block16_004Container* t)
    {
        return (Block16_004Allocator*)t;
    }

    internal unsafe static Block16_005* AllocateBlock16_005(Block16_005Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (Block16_005*)result;
    }

    /// <summary>
    /// adx receives 64 bytes for 4 blocks.
    /// </summary>
    internal unsafe static void DeallocateBlock16_005(Block16_005Allocator* t, Block16_005* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Uses the same sizing for Block16_004, the block type ToWindowsPointFromInt reads; 400 blocks
    /// give 6400 bytes, supplied by ady.
    /// </summary>
    internal unsafe static Block16_004* AllocateBlock16_004(Block16_004Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (Block16_004*)result;
    }

    /// <summary>
    /// Reports _Count * 16 bytes to adx, which is 6400 for 400 blocks.
    /// </summary>
    internal unsafe static void DeallocateBlock16_004(Block16_004Allocator* t, Block16_004* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot111* ToRawSlot111Pointer(NativeBlock16Slot111* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns the Block16_004 pointer as passed.
    /// </summary>
    internal unsafe static Block16_004* ToRawBlock16_004Pointer(Block16_004* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static Block16_005* ToRawBlock16_005Pointer(Block16_005* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Casts Block24_107* to NativeSlot114Allocator*.
    /// </summary>
    internal unsafe static NativeSlot114Allocator* GetSlot114Allocator(Block24_107* t)
    {
        return (NativeSlot114Allocator*)t;
    }

    /// <summary>
    /// Calls Module1.dfj with t.
    /// </summary>
    internal unsafe static void DestroySlot114Owner(NativeSlot114Owner* t)
    {
        Module1.dfj(t);
    }

    internal unsafe static NativeBlock16Slot114* AllocateSlot114(NativeSlot114Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (NativeBlock16Slot114*)result;
    }

    internal unsafe static void DeallocateSlot114(NativeSlot114Allocator* t, NativeBlock16Slot114* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeBlock16Slot114* ToRawSlot114Pointer(NativeBlock16Slot114* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes Block16_009Container* as Block16_009Allocator*.
    /// </summary>
    internal unsafe static Block16_009Allocator* GetBlock16_009Allocator(Block16_009Container* t)
    {
        return (Block16_009Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.dgc.
    /// </summary>
    internal unsafe static void DestroyBlock24Slot120(NativeBlock24Slot120* t)
    {
        Module1.dgc(t);
    }

    /// <summary>
    /// For _Count = 3000 the size is 48000 bytes, supplied by ady.
    /// </summary>
    internal unsafe static Block16_009* AllocateBlock16_009(Block16_009Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (Block16_009*)result;
    }

    /// <summary>
    /// adx receives 48000 for 3000 elements.
    /// </summary>
    internal unsafe static void DeallocateBlock16_009(Block16_009Allocator* t, Block16_009* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static Block16_009* ToRawBlock16_009Pointer(Block16_009* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns Block16_017Container seen as Block16_017Allocator.
    /// </summary>
    internal unsafe static Block16_017Allocator* GetBlock16_017Allocator(Block16_017Container* t)
    {
        return (Block16_017Allocator*)t;
    }

    /// <summary>
    /// Forwards t to Module1.dha.
    /// </summary>
    internal unsafe static void DestroyBlock24Slot124(NativeBlock24Slot124* t)
    {
        Module1.dha(t);
    }

    internal unsafe static Block16_017* AllocateBlock16_017(Block16_017Allocator* t, ulong _Count)
    {
        ulong num = _Count * 16uL;
        void* result;
        if (_Count > 1152921504606846975uL)
        {
            num = ulong.MaxValue;
        }
        if (num < 4096uL)
        {
            if (num != 0uL)
            {
                result = (void*)Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = (void*)Module1.ady(num);
        }
        return (Block16_017*)result;
    }

    /// <summary>
    /// adx receives 640 for 40 elements.
    /// </summary>
    internal unsafe static void DeallocateBlock16_017(Block16_017Allocator* t, Block16_017* _Ptr, ulong _Count)
    {
        Module1.adx((void*)_Ptr, _Count * 16uL);
    }

    internal unsafe static Block16_017* ToRawBlock16_017Pointer(Block16_017* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes Block24_052* as NativeType001* and returns the same address.
    /// </summary>
    internal unsafe static NativeType001* ToNativeType001(Block24_052* t)
    {
        return (NativeType001*)t;
    }

    /// <summary>
    /// Forwards t to Module1.did and returns.
    /// </summary>
    internal unsafe static void DestroyRecord36(NativeRecord36* t)
    {
        Module1.did(t);
    }
}
