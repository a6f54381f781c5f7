/*
 * Allocation, cleanup and conversion helpers for native memory layouts used from managed code,
 * plus small bool/Visibility mappings for WPF bindings. For a native container, GetAllocator
 * reinterprets the container's address as its allocator view. Allocate turns an element count into
 * a byte count, saturating at ulong.MaxValue on overflow, and sends small requests to @new and
 * others to AllocateAligned. Unfancy hands back the raw pointer unchanged, and Deallocate rebuilds
 * the byte size from the same element size and count. Most Destroy overloads forward to a Tidy
 * overload chosen by the pointer's static type, so callers must pass the exact layout type.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;

internal partial class Module1
{

    /// <summary>
    /// Two overloads of one unmanaged entry point: one takes a pointer plus a 64-bit value and one
    /// takes only the pointer. PreserveSig keeps the signature exactly as declared, and
    /// SuppressUnmanagedCodeSecurity lets calls skip the unmanaged-code permission demand.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0);

    internal unsafe static void Destroy(NativeLayouts.NativeProxy* t)
    {
    }

    internal unsafe static void Destroy(NativeLayouts.NativeStringValue._Bxty* t)
    {
    }

    /// <summary>
    /// Ignores t and always returns the same fixed bound, whatever the state of the layout behind
    /// the pointer.
    /// </summary>
    internal unsafe static ulong MaxSize(NativeLayouts.Block32_001* t)
    {
        return 9223372036854775806uL;
    }

    internal unsafe static char* AllocateChars(NativeLayouts.CharAllocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 2uL;
        // The guard value is ulong.MaxValue / 2 rounded down, the largest count whose doubled size
        // still fits in 64 bits. Any larger count would wrap around to a small byte count, so the
        // size saturates to ulong.MaxValue instead and the oversized request can never shrink into
        // a small allocation.
        if (9223372036854775807uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            // Only requests below 4096 bytes reach this branch. A zero-byte request yields null
            // rather than a call to @new, so callers must treat null as the result for an empty
            // allocation.
            return (char*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        // Both ordinary large requests and the saturated overflow size arrive here, because the
        // saturated value is never below the 4096-byte cutoff.
        return (char*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// A null native pointer maps to a null managed string, not an empty one. Otherwise the
    /// string(char*) constructor copies characters up to the first '\0', so a non-null input must
    /// be NUL-terminated.
    /// </summary>
    internal unsafe static string ToManagedString(char* @string)
    {
        if (@string == null)
        {
            return null;
        }
        return new string(@string);
    }

    /// <summary>
    /// False maps to Collapsed, which removes the element from layout entirely rather than just
    /// hiding it.
    /// </summary>
    internal static Visibility BoolToVisibility([MarshalAs(UnmanagedType.U1)] bool presentationModel)
    {
        return presentationModel ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Only Visible maps to true, so Hidden and Collapsed both read as false. The U1 marshalling
    /// makes the bool cross the native boundary as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VisibilityToBool(Visibility link)
    {
        return link == Visibility.Visible;
    }

    /// <summary>
    /// Unlike BoolToVisibility, false maps to Hidden here, so the element stays invisible but keeps
    /// its layout space.
    /// </summary>
    internal static Visibility BoolToHiddenVisibility([MarshalAs(UnmanagedType.U1)] bool presentationModel)
    {
        return presentationModel ? Visibility.Visible : Visibility.Hidden;
    }

    /// <summary>
    /// Performs the same test as VisibilityToBool. The pair round-trips:
    /// BoolToHiddenVisibility(false) gives Hidden, which comes back as false, and true gives
    /// Visible, which comes back as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VisibilityToBoolChecked(Visibility link)
    {
        return link == Visibility.Visible;
    }

    /// <summary>
    /// Hands CreateObservableCollection a function pointer to ConvertNativeString, so each native
    /// element is turned into a managed string by that converter. The &amp;method syntax needs a
    /// static method and an unsafe context.
    /// </summary>
    internal unsafe static ObservableCollection<string> ToObservableStrings(NativeLayouts.NativeCell* presentationModels)
    {
        return CreateObservableCollection(presentationModels, &ConvertNativeString);
    }

    /// <summary>
    /// Cleanup is delegated to the Tidy overload for NativeCell. Overload resolution uses the
    /// pointer's compile-time type, so passing a mis-typed pointer would run the wrong cleanup.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeCell* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// No memory is read here: the vector's own address is returned as its allocator view. The
    /// vector layout must therefore start with its allocator.
    /// </summary>
    internal unsafe static NativeLayouts.Block32_001Allocator* GetAllocator(NativeLayouts.Block32_001Vector* t)
    {
        return (NativeLayouts.Block32_001Allocator*)t;
    }

    /// <summary>
    /// Frees 32 bytes per element, the same size Allocate uses for this type. The count must equal
    /// the one originally allocated, or the freed size differs; for example, 3 elements frees 96
    /// bytes.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.Block32_001Allocator* t, NativeLayouts.Block32_001* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 32uL);
    }

    /// <summary>
    /// Allocates an array of 32-byte elements with the same overflow and size routing as the other
    /// Allocate methods.
    /// </summary>
    internal unsafe static NativeLayouts.Block32_001* Allocate(NativeLayouts.Block32_001Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 32uL;
        // The guard is ulong.MaxValue / 32 rounded down, the largest count that can be multiplied
        // by 32 without wrapping.
        if (576460752303423487uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            // For example, 100 elements needs 3200 bytes and takes this branch. 128 elements needs
            // exactly 4096 bytes, fails the strict less-than check and goes to AllocateAligned.
            return (NativeLayouts.Block32_001*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.Block32_001*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// Returns its argument unchanged: for these layouts the stored pointer already is the raw
    /// address.
    /// </summary>
    internal unsafe static NativeLayouts.Block32_001* Unfancy(NativeLayouts.Block32_001* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Reinterprets the vector's address as its allocator, which relies on the allocator sitting at
    /// offset zero of Block16_007Vector.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_007Allocator* GetAllocator(NativeLayouts.Block16_007Vector* t)
    {
        return (NativeLayouts.Block16_007Allocator*)t;
    }

    /// <summary>
    /// Forwards to the matching Tidy overload, which performs the actual cleanup of this layout.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeBlock24Slot119* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.Block16_007* Allocate(NativeLayouts.Block16_007Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        // ulong.MaxValue / 16 rounded down: any count above this would wrap when multiplied by 16,
        // so it saturates instead.
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.Block16_007*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.Block16_007*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// Frees the element count times 16 bytes. The count must be the one passed to Allocate so the
    /// freed size matches the allocation.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.Block16_007Allocator* t, NativeLayouts.Block16_007* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.Block16_007* Unfancy(NativeLayouts.Block16_007* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void delete(void* pointer, void* place)
    {
    }

    internal unsafe static void* GetDeleter(NativeLayouts._Ref_count_base* t, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// The record's pointer is cast to its base layout, which assumes the base portion begins at
    /// the record's own address. Cleanup of that base part is then done by DestroyBase rather than
    /// Tidy.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeRecord82* t)
    {
        DestroyBase((NativeLayouts.NativeRecord82Base*)t);
    }

    /// <summary>
    /// The allocator view shares the address of Block16_015Vector, so this only changes the
    /// pointer's type.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_015Allocator* GetAllocator(NativeLayouts.Block16_015Vector* t)
    {
        return (NativeLayouts.Block16_015Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeBlock24Slot123* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// Uses the same 16-byte routing as the other 16-byte element types: counts up to 255 stay
    /// under the 4096-byte cutoff.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_015* Allocate(NativeLayouts.Block16_015Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.Block16_015*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.Block16_015*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// Rebuilds the byte size as count times 16, mirroring Allocate for Block16_015.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.Block16_015Allocator* t, NativeLayouts.Block16_015* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Each NativeList overload forwards to its own Tidy overload, so these are chosen purely by
    /// the pointer's type.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeList01* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList02* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList03* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// The RenderingIntent vector's address doubles as its allocator's address.
    /// </summary>
    internal unsafe static NativeLayouts.RenderingIntentAllocator* GetAllocator(NativeLayouts.RenderingIntentVector* t)
    {
        return (NativeLayouts.RenderingIntentAllocator*)t;
    }

    /// <summary>
    /// The allocator for NativeBlock16Slot087 elements is read at the container's own address, so
    /// the container layout must begin with it.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot087Allocator* GetAllocator(NativeLayouts.Block24_081* t)
    {
        return (NativeLayouts.NativeBlock16Slot087Allocator*)t;
    }

    internal unsafe static NativeLayouts.Block16_016Allocator* GetAllocator(NativeLayouts.Block16_016Vector* t)
    {
        return (NativeLayouts.Block16_016Allocator*)t;
    }

    /// <summary>
    /// Allocates RenderingIntent values at 4 bytes each.
    /// </summary>
    internal unsafe static galnenia.model.RenderingIntent* Allocate(NativeLayouts.RenderingIntentAllocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 4uL;
        // ulong.MaxValue / 4 rounded down, the largest count for which count * 4 fits in 64 bits.
        if (4611686018427387903uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            // For example, 1023 values needs 4092 bytes and goes to @new. 1024 values needs
            // exactly 4096 bytes and goes to AllocateAligned.
            return (galnenia.model.RenderingIntent*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (galnenia.model.RenderingIntent*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// Frees count times 4 bytes, matching the 4-byte element size used by the Allocate overload
    /// for RenderingIntent.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.RenderingIntentAllocator* t, galnenia.model.RenderingIntent* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 4uL);
    }

    /// <summary>
    /// Same count-to-bytes logic as the other 16-byte allocators, specialised only in the returned
    /// pointer type.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot087* Allocate(NativeLayouts.NativeBlock16Slot087Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot087*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot087*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// The element size here must stay in step with the 16 bytes used by the matching Allocate, or
    /// freed and allocated sizes disagree.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot087Allocator* t, NativeLayouts.NativeBlock16Slot087* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// For example, a request for 300 elements needs 4800 bytes and is served by AllocateAligned.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_016* Allocate(NativeLayouts.Block16_016Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.Block16_016*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.Block16_016*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.Block16_016Allocator* t, NativeLayouts.Block16_016* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.Block16_015* Unfancy(NativeLayouts.Block16_015* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static galnenia.model.RenderingIntent* Unfancy(galnenia.model.RenderingIntent* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Takes an allocator and an element pointer but does nothing to the RenderingIntent value.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.RenderingIntentAllocator* allocator, galnenia.model.RenderingIntent* _Ptr)
    {
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot087* Unfancy(NativeLayouts.NativeBlock16Slot087* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.Block16_016* Unfancy(NativeLayouts.Block16_016* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The returned allocator pointer is Block24_006's own address retyped; no field offset is
    /// applied.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot010Allocator* GetAllocator(NativeLayouts.Block24_006* t)
    {
        return (NativeLayouts.NativeBlock16Slot010Allocator*)t;
    }

    /// <summary>
    /// Cleanup goes through the Tidy overload for NativeBlock24Slot136.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeBlock24Slot136* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot010* Allocate(NativeLayouts.NativeBlock16Slot010Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot010*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot010*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// Frees count times 16 bytes for NativeBlock16Slot010 arrays.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot010Allocator* t, NativeLayouts.NativeBlock16Slot010* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Like the other record overloads, this one has no logic of its own and relies on Tidy for the
    /// real cleanup.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeRecord01* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord04* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeCppBuffer* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord06* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// Four containers follow the same pattern: each one's allocator view is the container's
    /// address retyped.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot011Allocator* GetAllocator(NativeLayouts.Block24_007* t)
    {
        return (NativeLayouts.NativeBlock16Slot011Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot015Allocator* GetAllocator(NativeLayouts.Block24_011* t)
    {
        return (NativeLayouts.NativeBlock16Slot015Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot013Allocator* GetAllocator(NativeLayouts.Block24_009* t)
    {
        return (NativeLayouts.NativeBlock16Slot013Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot017Allocator* GetAllocator(NativeLayouts.Block24_013* t)
    {
        return (NativeLayouts.NativeBlock16Slot017Allocator*)t;
    }

    /// <summary>
    /// The four Deallocate overloads that follow share one size rule, count times 16 bytes, and
    /// differ only in element type.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot011Allocator* t, NativeLayouts.NativeBlock16Slot011* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot015Allocator* t, NativeLayouts.NativeBlock16Slot015* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot013Allocator* t, NativeLayouts.NativeBlock16Slot013* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot017Allocator* t, NativeLayouts.NativeBlock16Slot017* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Identity conversions like this let generic-shaped callers get a raw pointer without any
    /// arithmetic.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot010* Unfancy(NativeLayouts.NativeBlock16Slot010* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot011* Unfancy(NativeLayouts.NativeBlock16Slot011* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot015* Unfancy(NativeLayouts.NativeBlock16Slot015* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot013* Unfancy(NativeLayouts.NativeBlock16Slot013* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot017* Unfancy(NativeLayouts.NativeBlock16Slot017* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The allocator for NativeBlock16Slot026 lives at the start of Block24_022.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot026Allocator* GetAllocator(NativeLayouts.Block24_022* t)
    {
        return (NativeLayouts.NativeBlock16Slot026Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord14* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot026* Allocate(NativeLayouts.NativeBlock16Slot026Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot026*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot026*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// Frees the same number of bytes that Allocate requested for the given count.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot026Allocator* t, NativeLayouts.NativeBlock16Slot026* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// These list overloads differ only in the Tidy overload they select.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeList04* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList05* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList06* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList07* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.Block16_012Allocator* GetAllocator(NativeLayouts.Block16_012Vector* t)
    {
        return (NativeLayouts.Block16_012Allocator*)t;
    }

    /// <summary>
    /// Three containers are retyped as their allocators here, each relying on the allocator being
    /// the leading field.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot063Allocator* GetAllocator(NativeLayouts.Block24_057* t)
    {
        return (NativeLayouts.NativeBlock16Slot063Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot037Allocator* GetAllocator(NativeLayouts.Block24_033* t)
    {
        return (NativeLayouts.NativeBlock16Slot037Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot030Allocator* GetAllocator(NativeLayouts.Block24_026* t)
    {
        return (NativeLayouts.NativeBlock16Slot030Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot063* Allocate(NativeLayouts.NativeBlock16Slot063Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot063*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot063*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot063Allocator* t, NativeLayouts.NativeBlock16Slot063* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Follows the shared 16-byte pattern; a saturated size of ulong.MaxValue always takes the
    /// AllocateAligned path.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot037* Allocate(NativeLayouts.NativeBlock16Slot037Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot037*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot037*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot037Allocator* t, NativeLayouts.NativeBlock16Slot037* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Like its siblings, this overload never computes count * 16 for counts beyond the guard, so
    /// the multiplication cannot wrap.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot030* Allocate(NativeLayouts.NativeBlock16Slot030Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot030*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot030*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot030Allocator* t, NativeLayouts.NativeBlock16Slot030* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Allocates Block16_012 arrays; 256 elements or more cross the 4096-byte cutoff.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_012* Allocate(NativeLayouts.Block16_012Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.Block16_012*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.Block16_012*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// Deallocate applies no overflow guard, so it relies on the count having passed through
    /// Allocate first.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.Block16_012Allocator* t, NativeLayouts.Block16_012* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// These Unfancy overloads all return their input as is, one per element type.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot026* Unfancy(NativeLayouts.NativeBlock16Slot026* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot063* Unfancy(NativeLayouts.NativeBlock16Slot063* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot037* Unfancy(NativeLayouts.NativeBlock16Slot037* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot030* Unfancy(NativeLayouts.NativeBlock16Slot030* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.Block16_012* Unfancy(NativeLayouts.Block16_012* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Retypes Block24_059 as the allocator for NativeBlock16Slot065 without reading memory.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot065Allocator* GetAllocator(NativeLayouts.Block24_059* t)
    {
        return (NativeLayouts.NativeBlock16Slot065Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord41* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot065* Allocate(NativeLayouts.NativeBlock16Slot065Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot065*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot065*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot065Allocator* t, NativeLayouts.NativeBlock16Slot065* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// These record and list overloads each delegate to the matching Tidy, so adding a new layout
    /// means adding both a Destroy and a Tidy overload.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeRecord59* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord46* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList08* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord47* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord48* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord43* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList09* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord08* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// Eight allocator views follow, each obtained by reinterpreting its container's address.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot088Allocator* GetAllocator(NativeLayouts.Block24_082* t)
    {
        return (NativeLayouts.NativeBlock16Slot088Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot032Allocator* GetAllocator(NativeLayouts.Block24_028* t)
    {
        return (NativeLayouts.NativeBlock16Slot032Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot070Allocator* GetAllocator(NativeLayouts.Block24_064* t)
    {
        return (NativeLayouts.NativeBlock16Slot070Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot019Allocator* GetAllocator(NativeLayouts.Block24_015* t)
    {
        return (NativeLayouts.NativeBlock16Slot019Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot092Allocator* GetAllocator(NativeLayouts.Block24_085* t)
    {
        return (NativeLayouts.NativeBlock16Slot092Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot071Allocator* GetAllocator(NativeLayouts.Block24_065* t)
    {
        return (NativeLayouts.NativeBlock16Slot071Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot072Allocator* GetAllocator(NativeLayouts.Block24_066* t)
    {
        return (NativeLayouts.NativeBlock16Slot072Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot067Allocator* GetAllocator(NativeLayouts.Block24_061* t)
    {
        return (NativeLayouts.NativeBlock16Slot067Allocator*)t;
    }

    /// <summary>
    /// Eight Deallocate overloads follow, each freeing count times 16 bytes for its element type.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot088Allocator* t, NativeLayouts.NativeBlock16Slot088* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot070Allocator* t, NativeLayouts.NativeBlock16Slot070* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot092Allocator* t, NativeLayouts.NativeBlock16Slot092* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot071Allocator* t, NativeLayouts.NativeBlock16Slot071* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot072Allocator* t, NativeLayouts.NativeBlock16Slot072* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot067Allocator* t, NativeLayouts.NativeBlock16Slot067* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot032Allocator* t, NativeLayouts.NativeBlock16Slot032* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot019Allocator* t, NativeLayouts.NativeBlock16Slot019* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Raw-pointer pass-throughs for the element types whose Deallocate overloads appear above.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot065* Unfancy(NativeLayouts.NativeBlock16Slot065* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot088* Unfancy(NativeLayouts.NativeBlock16Slot088* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot070* Unfancy(NativeLayouts.NativeBlock16Slot070* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot092* Unfancy(NativeLayouts.NativeBlock16Slot092* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot071* Unfancy(NativeLayouts.NativeBlock16Slot071* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot072* Unfancy(NativeLayouts.NativeBlock16Slot072* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot067* Unfancy(NativeLayouts.NativeBlock16Slot067* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot032* Unfancy(NativeLayouts.NativeBlock16Slot032* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot019* Unfancy(NativeLayouts.NativeBlock16Slot019* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The allocator for NativeBlock16Slot068 shares Block24_062's address.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot068Allocator* GetAllocator(NativeLayouts.Block24_062* t)
    {
        return (NativeLayouts.NativeBlock16Slot068Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord44* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot068* Allocate(NativeLayouts.NativeBlock16Slot068Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot068*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot068*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// The freed size is count times 16 bytes, matching what Allocate requested.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot068Allocator* t, NativeLayouts.NativeBlock16Slot068* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot068* Unfancy(NativeLayouts.NativeBlock16Slot068* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Block24_074 is retyped as the allocator for NativeBlock16Slot080 elements.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot080Allocator* GetAllocator(NativeLayouts.Block24_074* t)
    {
        return (NativeLayouts.NativeBlock16Slot080Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord53* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// Counts above ulong.MaxValue / 16 saturate to ulong.MaxValue rather than wrapping to a small
    /// size.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot080* Allocate(NativeLayouts.NativeBlock16Slot080Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot080*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot080*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot080Allocator* t, NativeLayouts.NativeBlock16Slot080* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Six list overloads follow, each resolved to its own Tidy by pointer type.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeList10* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList11* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList12* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList13* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList14* t)
    {
        Tidy(t);
    }

    internal unsafe static void Destroy(NativeLayouts.NativeList15* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// These allocator views rely on each container placing its allocator first.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot078Allocator* GetAllocator(NativeLayouts.Block24_072* t)
    {
        return (NativeLayouts.NativeBlock16Slot078Allocator*)t;
    }

    internal unsafe static NativeLayouts.Block16_013Allocator* GetAllocator(NativeLayouts.Block16_013Vector* t)
    {
        return (NativeLayouts.Block16_013Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot003Allocator* GetAllocator(NativeLayouts.NativeBlock16Slot003Vector* t)
    {
        return (NativeLayouts.NativeBlock16Slot003Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot023Allocator* GetAllocator(NativeLayouts.Block24_019* t)
    {
        return (NativeLayouts.NativeBlock16Slot023Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot078* Allocate(NativeLayouts.NativeBlock16Slot078Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot078*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot078*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot078Allocator* t, NativeLayouts.NativeBlock16Slot078* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot050Allocator* GetAllocator(NativeLayouts.Block24_045* t)
    {
        return (NativeLayouts.NativeBlock16Slot050Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot050* Allocate(NativeLayouts.NativeBlock16Slot050Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot050*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot050*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot050Allocator* t, NativeLayouts.NativeBlock16Slot050* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot040Allocator* GetAllocator(NativeLayouts.Block24_036* t)
    {
        return (NativeLayouts.NativeBlock16Slot040Allocator*)t;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot040* Allocate(NativeLayouts.NativeBlock16Slot040Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot040*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot040*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot040Allocator* t, NativeLayouts.NativeBlock16Slot040* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// For example, 4096 elements gives 65536 bytes and goes to AllocateAligned.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot023* Allocate(NativeLayouts.NativeBlock16Slot023Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot023*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot023*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot023Allocator* t, NativeLayouts.NativeBlock16Slot023* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Allocates NativeBlock16Slot003 arrays for the vector whose allocator view appears earlier.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot003* Allocate(NativeLayouts.NativeBlock16Slot003Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot003*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot003*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot003Allocator* t, NativeLayouts.NativeBlock16Slot003* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// Allocates Block16_013 elements with the shared overflow guard and 4096-byte split.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_013* Allocate(NativeLayouts.Block16_013Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.Block16_013*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.Block16_013*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// The element count must be the one passed to Allocate for this pointer.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.Block16_013Allocator* t, NativeLayouts.Block16_013* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot080* Unfancy(NativeLayouts.NativeBlock16Slot080* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot078* Unfancy(NativeLayouts.NativeBlock16Slot078* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot050* Unfancy(NativeLayouts.NativeBlock16Slot050* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot040* Unfancy(NativeLayouts.NativeBlock16Slot040* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot023* Unfancy(NativeLayouts.NativeBlock16Slot023* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot003* Unfancy(NativeLayouts.NativeBlock16Slot003* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.Block16_013* Unfancy(NativeLayouts.Block16_013* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Block24_100's address is returned as the allocator for NativeBlock16Slot107.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot107Allocator* GetAllocator(NativeLayouts.Block24_100* t)
    {
        return (NativeLayouts.NativeBlock16Slot107Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord74* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot107* Allocate(NativeLayouts.NativeBlock16Slot107Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot107*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot107*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot107Allocator* t, NativeLayouts.NativeBlock16Slot107* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot107* Unfancy(NativeLayouts.NativeBlock16Slot107* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot108Allocator* GetAllocator(NativeLayouts.Block24_101* t)
    {
        return (NativeLayouts.NativeBlock16Slot108Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord75* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// Same sizing as its siblings: 16 bytes per element, saturating on overflow.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot108* Allocate(NativeLayouts.NativeBlock16Slot108Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot108*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot108*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot108Allocator* t, NativeLayouts.NativeBlock16Slot108* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    /// <summary>
    /// NativeValue cleanup is delegated to its Tidy overload.
    /// </summary>
    internal unsafe static void Destroy(NativeLayouts.NativeValue* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot109Allocator* GetAllocator(NativeLayouts.Block24_102* t)
    {
        return (NativeLayouts.NativeBlock16Slot109Allocator*)t;
    }

    /// <summary>
    /// For example, 300 elements needs 4800 bytes and goes to AllocateAligned.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot109* Allocate(NativeLayouts.NativeBlock16Slot109Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot109*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot109*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot109Allocator* t, NativeLayouts.NativeBlock16Slot109* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot108* Unfancy(NativeLayouts.NativeBlock16Slot108* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot109* Unfancy(NativeLayouts.NativeBlock16Slot109* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot112Allocator* GetAllocator(NativeLayouts.Block24_105* t)
    {
        return (NativeLayouts.NativeBlock16Slot112Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeRecord77* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// Allocates NativeBlock16Slot112 arrays using the same count-to-bytes rules.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock16Slot112* Allocate(NativeLayouts.NativeBlock16Slot112Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.NativeBlock16Slot112*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.NativeBlock16Slot112*)AllocateAligned(byteCount);
    }

    /// <summary>
    /// Frees count times 16 bytes; a count of 0 passes a byte size of 0 to DeallocateBytes.
    /// </summary>
    internal unsafe static void Deallocate(NativeLayouts.NativeBlock16Slot112Allocator* t, NativeLayouts.NativeBlock16Slot112* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.NativeBlock16Slot112* Unfancy(NativeLayouts.NativeBlock16Slot112* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The Block16_014 vector's address is reused as its allocator view.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_014Allocator* GetAllocator(NativeLayouts.Block16_014Vector* t)
    {
        return (NativeLayouts.Block16_014Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeBlock24Slot122* t)
    {
        Tidy(t);
    }

    internal unsafe static NativeLayouts.Block16_014* Allocate(NativeLayouts.Block16_014Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.Block16_014*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.Block16_014*)AllocateAligned(byteCount);
    }

    internal unsafe static void Deallocate(NativeLayouts.Block16_014Allocator* t, NativeLayouts.Block16_014* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16uL);
    }

    internal unsafe static NativeLayouts.Block16_014* Unfancy(NativeLayouts.Block16_014* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Block16_018Vector is retyped as its allocator, which must be the vector's leading field.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_018Allocator* GetAllocator(NativeLayouts.Block16_018Vector* t)
    {
        return (NativeLayouts.Block16_018Allocator*)t;
    }

    internal unsafe static void Destroy(NativeLayouts.NativeBlock24Slot125* t)
    {
        Tidy(t);
    }

    /// <summary>
    /// Allocates Block16_018 arrays; as elsewhere, a zero count returns null and oversized counts
    /// saturate before reaching AllocateAligned.
    /// </summary>
    internal unsafe static NativeLayouts.Block16_018* Allocate(NativeLayouts.Block16_018Allocator* t, ulong _Count)
    {
        ulong byteCount = _Count * 16uL;
        if (1152921504606846975uL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        else if (byteCount < 4096uL)
        {
            return (NativeLayouts.Block16_018*)(byteCount != 0uL ? @new(byteCount) : null);
        }
        return (NativeLayouts.Block16_018*)AllocateAligned(byteCount);
    }
}
