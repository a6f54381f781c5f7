/*
 * Bridges native model structures to managed WPF objects by storing 32-bit GCHandle values inside
 * native memory. Image data holds a handle to a BitmapSource, the queuing task controller's Impl
 * holds a handle to the managed GALNENIA.Common.QueuingTaskController, and task callbacks hold a handle
 * to a WeakReference. For each kind, an alloc helper creates the handle slot, a setter retargets
 * it, a getter casts its Target back and a free helper releases it and zeroes the slot, so these
 * must run in that order. The remaining helpers manage native vectors, trees and strings through
 * raw offsets, with first, last and capacity-end pointers at offsets 0, 4 and 8. Small helpers
 * size roll buttons, read regional settings, wait for the UI context, open links and qualify XML
 * names.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

internal unsafe partial class Module1
{
    /// <summary>
    /// Copies nothing from source and returns target unchanged, so the call can be chained like an
    /// assignment.
    /// </summary>
    internal static galnenia.view_model.IconDrawFactoryCore* IconDrawFactoryCoreMoveAssign(galnenia.view_model.IconDrawFactoryCore* target, galnenia.view_model.IconDrawFactoryCore* source)
    {
        return (target);
    }

    /// <summary>
    /// Releases the GCHandle stored in the impl's first four bytes and zeroes that slot; the impl
    /// block itself stays allocated, and DeleteOSImageDataImpl is what deletes it.
    /// </summary>
    internal static void OSImageDataImplDestroy(galnenia.common.OSImageDataImpl* impl)
    {
        FreeImageHandle((msclr.gt*)impl);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static galnenia.common.OSImageDataImpl* OSImageDataImplCopyConstruct(galnenia.common.OSImageDataImpl* target, galnenia.common.OSImageDataImpl* source)
    {
        // Allocates a fresh handle to the same BitmapSource as source, so target and source can be
        // freed independently; any value already in target's slot is overwritten, so target must
        // not hold a live handle yet.
        CopyImageHandle((msclr.gt*)target, (msclr.gt*)source);
        return (target);
    }

    internal static galnenia.common.OSImageDataImpl* OSImageDataImplMoveConstruct(galnenia.common.OSImageDataImpl* target, galnenia.common.OSImageDataImpl* source)
    {
        // Works exactly like the copy constructor: source keeps its own handle, and both end up
        // owning separate handles to one bitmap.
        CopyImageHandle((msclr.gt*)target, (msclr.gt*)source);
        return (target);
    }

    internal static galnenia.common.OSImageDataImpl* OSImageDataImplCopyAssign(galnenia.common.OSImageDataImpl* target, galnenia.common.OSImageDataImpl* source)
    {
        nint handlePointer;
        // Reads source's bitmap and points target's existing handle at it instead of allocating a
        // new one, so target must already hold a live handle, and it keeps owning that handle.
        System.Windows.Media.Imaging.BitmapSource bitmap = GetImageBitmapSource((msclr.gt*)source);
        handlePointer = new System.IntPtr(*(int*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = bitmap;
        return (target);
    }

    internal static galnenia.common.OSImageDataImpl* OSImageDataImplMoveAssign(galnenia.common.OSImageDataImpl* target, galnenia.common.OSImageDataImpl* source)
    {
        nint handlePointer;
        // Identical to copy assignment: source's handle is left untouched and still refers to its
        // bitmap afterwards.
        System.Windows.Media.Imaging.BitmapSource bitmap = GetImageBitmapSource((msclr.gt*)source);
        handlePointer = new System.IntPtr(*(int*)target);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = bitmap;
        return (target);
    }

    internal static void EnsureImageSize(string imageName)
    {
        // Loads the image only while to or tp is negative; once both are nonnegative, later calls
        // return without touching resources, so a different imageName then has no effect.
        if (to < 0 || tp < 0) {
            System.Windows.Media.Imaging.BitmapSource bitmap;
            GALNENIA.Model.WinResourceManager resourceManager = new GALNENIA.Model.WinResourceManager();
            if (resourceManager != null) {
                bitmap = resourceManager.getResourceBitmapSource(imageName);
                // Convert.ToInt32 rounds the bitmap's double height and width to the nearest
                // integer, with halves going to the even value.
                to = System.Convert.ToInt32(bitmap.Height);
                tp = System.Convert.ToInt32(bitmap.Width);
            }
        }
    }

    internal static double GetRollButtonHeight(galnenia.view_model.PreviewTypeID previewType)
    {
        double height = 0;
        // List mode returns 0 before any resource is loaded.
        if (previewType == galnenia.view_model.PreviewTypeID.eListMode) {
            return 0;
        }
        if (new GALNENIA.Model.WinResourceManager() != null) {
            // Height and width both read the same "p_roll_right_N" image, so one load fills to and
            // tp for both getters.
            EnsureImageSize("p_roll_right_N");
            // to and 96000 are passed to bna, and its result is the returned height.
            height = bna(to, 96000);
        }
        return (height);
    }

    internal static double GetRollButtonWidth(galnenia.view_model.PreviewTypeID previewType)
    {
        double width = 0;
        if (previewType == galnenia.view_model.PreviewTypeID.eListMode) {
            return 0;
        }
        if (new GALNENIA.Model.WinResourceManager() != null) {
            EnsureImageSize("p_roll_right_N");
            // tp and 96000 are passed to bna, and its result is the returned width.
            width = bna(tp, 96000);
        }
        return (width);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeImageHandle(msclr.gt* root)
    {
        // The slot holds the handle as a 32-bit int, which is turned back into a GCHandle before
        // it is freed.
        nint handlePointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // After Free the slot is set to zero, marking it as released.
        handle.Free();
        *(int*)root = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static msclr.gt* CopyImageHandle(msclr.gt* target, msclr.gt* source)
    {
        // GCHandle.Alloc creates a normal (strong) handle, so the shared BitmapSource stays
        // reachable until FreeImageHandle releases this copy.
        nint sourcePointer = new System.IntPtr(*(int*)source);
        System.IntPtr newHandle;
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePointer;
        newHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(int*)target = (int)newHandle.ToPointer();
        return (target);
    }

    internal static void DeleteOSImageDataImpl(std.gu* holder)
    {
        galnenia.common.OSImageDataImpl* impl;
        // The holder's first four bytes store the impl pointer; zero means nothing is owned, and
        // the call then does nothing.
        int stored = *(int*)holder;
        if (stored != 0) {
            impl = (galnenia.common.OSImageDataImpl*)stored;
            if (impl != null) {
                // The handle is freed before delete, because the handle value lives inside the
                // 4-byte impl block that delete releases.
                FreeImageHandle((msclr.gt*)impl);
                delete((void*)impl, 4u);
            }
        }
    }

    internal static void ReleaseHeldObject(std.gr* holder)
    {
        // The value at offset 4 of the holder goes to abv only when it is nonzero.
        uint held = (uint)(*(int*)((nint)holder + 4));
        if (held != 0u) {
            abv(held);
        }
    }

    [System.Security.SecuritySafeCritical]
    internal static System.Windows.Media.Imaging.BitmapSource GetImageBitmapSource(msclr.gt* root)
    {
        // The cast requires the handle's Target to be a BitmapSource or null; any other object
        // makes it throw InvalidCastException.
        nint handlePointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (System.Windows.Media.Imaging.BitmapSource)handle.Target;
    }

    internal static void DestroyImageEntry(std.gv* entry)
    {
        // The OSImageData sits 12 bytes into the entry, and destroying the entry releases only
        // that image data.
        DestroyOSImageData((galnenia.view_model.OSImageData*)((nint)entry + 12));
    }

    internal static void DestroyOSImageData(galnenia.view_model.OSImageData* imageData)
    {
        // The first field of OSImageData is the impl holder, so the pointer is passed straight to
        // DeleteOSImageDataImpl.
        DeleteOSImageDataImpl((std.gu*)imageData);
    }

    internal static galnenia.common.OSImageDataImpl* GetOSImageDataImpl(galnenia.view_model.OSImageData* imageData)
    {
        // Returns the stored impl pointer as is, with no checks and no transfer of ownership.
        return (galnenia.common.OSImageDataImpl*)*(int*)imageData;
    }

    /// <summary>
    /// Like the other assign helpers for stateless types here, it copies no fields and only returns
    /// target.
    /// </summary>
    internal static galnenia.ApplicationDataPath* ApplicationDataPathCopyAssign(galnenia.ApplicationDataPath* target, galnenia.ApplicationDataPath* source)
    {
        return (target);
    }

    internal static galnenia.ApplicationDataPath* ApplicationDataPathMoveAssign(galnenia.ApplicationDataPath* target, galnenia.ApplicationDataPath* source)
    {
        return (target);
    }

    internal static galnenia.common.LocaleUtil* LocaleUtilCopyAssign(galnenia.common.LocaleUtil* target, galnenia.common.LocaleUtil* source)
    {
        return (target);
    }

    internal static galnenia.common.LocaleUtil* LocaleUtilMoveAssign(galnenia.common.LocaleUtil* target, galnenia.common.LocaleUtil* source)
    {
        return (target);
    }

    /// <summary>
    /// The U1 marshalling returns the bool as a single byte, as all bool results in this class do.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsMetricRegion()
    {
        // RegionInfo.CurrentRegion follows the user's regional settings, and IsMetric is true
        // where the metric system is used.
        return System.Globalization.RegionInfo.CurrentRegion.IsMetric;
    }

    internal static uint GetUICultureLcid()
    {
        // The LCID of the current UI culture is cast from int to uint.
        return (uint)System.Globalization.CultureInfo.CurrentUICulture.LCID;
    }

    internal static void DestroyQueuingTaskController(galnenia.common.QueuingTaskController* controller)
    {
        // The controller's first field holds the Impl pointer, and deleting it frees the managed
        // controller's handle and then the 4-byte Impl.
        DeleteTaskControllerImpl((std.hc*)controller);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool QueuingTaskControllerRunAsync(galnenia.common.QueuingTaskController* controller, galnenia.common.ITaskCallback* callback, galnenia.common.ITask* task)
    {
        // Every forwarder reads the Impl pointer from the controller's first four bytes, resolves
        // its handle to the managed controller and calls the matching method.
        // AllocTaskControllerHandle and SetManagedTaskController must run first, because until
        // then the handle's Target is null and the call throws NullReferenceException.
        return GetManagedTaskController((hb*)*(int*)controller).runAsync(callback, task);
    }

    internal static void QueuingTaskControllerStop(galnenia.common.QueuingTaskController* controller)
    {
        GetManagedTaskController((hb*)*(int*)controller).stop();
    }

    internal static void QueuingTaskControllerStopWithoutCallback(galnenia.common.QueuingTaskController* controller)
    {
        GetManagedTaskController((hb*)*(int*)controller).stopWithoutCallback();
    }

    internal static void QueuingTaskControllerOnTaskProgress(galnenia.common.QueuingTaskController* controller, galnenia.common.ITask* task)
    {
        // Progress and finish notifications are forwarded on the calling thread; no context switch
        // happens here.
        GetManagedTaskController((hb*)*(int*)controller).onTaskProgress(task);
    }

    internal static void QueuingTaskControllerOnTaskFinished(galnenia.common.QueuingTaskController* controller, galnenia.common.ITask* task)
    {
        GetManagedTaskController((hb*)*(int*)controller).onTaskFinished(task);
    }

    internal static void QueuingTaskControllerCancelAll(galnenia.common.QueuingTaskController* controller)
    {
        GetManagedTaskController((hb*)*(int*)controller).cancelAll();
    }

    internal static void QueuingTaskControllerRequestCancel(galnenia.common.QueuingTaskController* controller, galnenia.common.ITask* task)
    {
        GetManagedTaskController((hb*)*(int*)controller).requestCancel(task);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool QueuingTaskControllerIsCancelingExecutingTask(galnenia.common.QueuingTaskController* controller)
    {
        // The managed result is returned as a one-byte bool.
        return GetManagedTaskController((hb*)*(int*)controller).isCancelingExecutingTask();
    }

    [System.Security.SecuritySafeCritical]
    internal static GALNENIA.Common.QueuingTaskController GetManagedTaskController(hb* root)
    {
        // The cast requires the handle's Target to be a QueuingTaskController or null.
        nint handlePointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (GALNENIA.Common.QueuingTaskController)handle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static hb* SetManagedTaskController(hb* root, GALNENIA.Common.QueuingTaskController controller)
    {
        // Retargets the existing handle, so the handle value stored in the Impl stays the same and
        // every forwarder sees the new controller.
        nint handlePointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = controller;
        return (root);
    }

    internal static void DeleteTaskControllerImpl(std.hc* holder)
    {
        galnenia.common.QueuingTaskController.Impl* impl;
        // A zero pointer in the holder means no Impl exists, and the call then frees nothing.
        int stored = *(int*)holder;
        if (stored != 0) {
            impl = (galnenia.common.QueuingTaskController.Impl*)stored;
            if (impl != null) {
                // The managed controller's handle is released before the 4-byte Impl that stores
                // it is deleted.
                FreeTaskControllerHandle((hb*)impl);
                delete((void*)impl, 4u);
            }
        }
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeTaskControllerHandle(hb* root)
    {
        nint handlePointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // The slot is set to zero after Free, marking the handle as released.
        handle.Free();
        *(int*)root = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static hb* AllocTaskControllerHandle(hb* root)
    {
        // Allocating with a null target gives the Impl a valid handle before any controller
        // exists; SetManagedTaskController fills it in later, and FreeTaskControllerHandle
        // releases it.
        System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)root = (int)handle.ToPointer();
        return (root);
    }

    internal static galnenia.common.ThreadUtil* ThreadUtilCopyAssign(galnenia.common.ThreadUtil* target, galnenia.common.ThreadUtil* source)
    {
        return (target);
    }

    internal static galnenia.common.ThreadUtil* ThreadUtilMoveAssign(galnenia.common.ThreadUtil* target, galnenia.common.ThreadUtil* source)
    {
        return (target);
    }

    internal static void DestroyOuterContainer(std.hf* container)
    {
        // The outer container is passed to axy as its inner type, so both destroy helpers end in
        // the same call.
        axy((std.hg*)container);
    }

    internal static void DestroyInnerContainer(std.hg* container)
    {
        axy(container);
    }

    internal static void OpenUrl(std.an* url)
    {
        // bio converts the native string. Process.Start on .NET Framework uses the shell by
        // default, so a URL opens in the system's default handler, and any exception reaches the
        // caller.
        System.Diagnostics.Process.Start(bio(url));
    }

    internal static char* GetCharVectorData(std.hk* vector)
    {
        // Returns the buffer start pointer at offset 0, which is null once TidyCharVector has run.
        return (char*)*(int*)vector;
    }

    internal static void DestroyCharVector(std.hk* vector)
    {
        TidyCharVector(vector);
    }

    internal static uint MonitorInfoVectorCalculateGrowth(std.hl* vector, uint newSize)
    {
        // Capacity in elements is (capacity end − first) / 48, since each MonitorInfo takes 48
        // bytes.
        uint capacity = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 48);
        uint grown;
        uint half = capacity >> 1;
        // When growing by half would pass 89478485 elements, growth stops at exactly newSize.
        if (capacity > 89478485u - half) {
            return (newSize);
        }
        // Example: capacity 10 gives half 5 and grown 15, so newSize 12 returns 15 and newSize 20
        // returns 20.
        grown = half + capacity;
        uint result;
        if (grown >= newSize) {
            result = grown;
        } else {
            result = newSize;
        }
        return result;
    }

    internal static galnenia.common.WinMonitorObserver.MonitorInfo* MonitorInfoVectorData(std.hl* vector)
    {
        return (galnenia.common.WinMonitorObserver.MonitorInfo*)*(int*)vector;
    }

    internal static uint MonitorInfoVectorMaxSize(std.hl* vector)
    {
        // The limit does not depend on the vector: 89478485 × 48 = 4294967280 still fits a uint,
        // while one more element would not.
        return 89478485u;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool MonitorInfoVectorIsEmpty(std.hl* vector)
    {
        // The vector is empty when first (offset 0) equals last (offset 4); capacity is not
        // consulted.
        return *(int*)vector == *(int*)((nint)vector + 4);
    }

    internal static std.hl* MonitorInfoVectorAssign(std.hl* target, std.hl* source)
    {
        // Self-assignment leaves the vector unchanged; otherwise source's first-to-last range is
        // handed to aze.
        if ((nint)target != (nint)source) {
            std.forward_iterator_tag tag = default(std.forward_iterator_tag);
            aze(target, (galnenia.common.WinMonitorObserver.MonitorInfo*)*(int*)source, (galnenia.common.WinMonitorObserver.MonitorInfo*)*(int*)((nint)source + 4), tag);
        }
        return (target);
    }

    internal static void MonitorInfoVectorDestroy(std.hl* vector)
    {
        ayv(vector);
    }

    internal static std.hl* MonitorInfoVectorMoveAssign(std.hl* target, std.hl* source)
    {
        if ((nint)target != (nint)source) {
            // Target's storage is released before it takes over source's three pointers, and
            // zeroing source afterwards leaves source a valid empty vector, so its later
            // destruction frees nothing.
            ayv(target);
            *(int*)target = *(int*)source;
            *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
            *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
            *(int*)source = 0;
            *(int*)((nint)source + 4) = 0;
            *(int*)((nint)source + 8) = 0;
        }
        return (target);
    }

    /// <summary>
    /// All three pointers start null, which MonitorInfoVectorIsEmpty reports as empty.
    /// </summary>
    internal static std.hl* MonitorInfoVectorConstruct(std.hl* vector)
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return (vector);
    }

    internal static galnenia.common.WinMonitorObserver.MonitorInfo* AllocateMonitorInfos(std.hn* allocator, uint count)
    {
        uint byteCount = count * 48u;
        void* memory;
        // Counts above 89478485 would wrap count × 48, so uint.MaxValue is requested instead.
        // Sizes of 4096 bytes or more also go to afy, smaller nonzero sizes to @new, and zero
        // returns null. Example: count 100 gives 4800 bytes and afy; count 10 gives 480 bytes and
        // @new.
        if (89478485u < count) {
            byteCount = uint.MaxValue;
            memory = afy(byteCount);
        } else if (byteCount >= 4096u) {
            memory = afy(byteCount);
        } else if (byteCount != 0u) {
            memory = @new(byteCount);
        } else {
            memory = null;
        }
        return (galnenia.common.WinMonitorObserver.MonitorInfo*)memory;
    }

    internal static void DeallocateMonitorInfos(std.hn* allocator, galnenia.common.WinMonitorObserver.MonitorInfo* pointer, uint count)
    {
        // The byte size is recomputed from count as in allocation, so callers must pass the count
        // they allocated with.
        afe((void*)pointer, count * 48u);
    }

    internal static void TidyCharVector(std.hk* vector)
    {
        uint buffer = (uint)(*(int*)vector);
        if (buffer != 0u) {
            // The byte size is capacity end minus buffer, rounded down to an even number; a buffer
            // at 1000 with its end at 1040 passes 40 bytes. All three pointers are then zeroed, so
            // a second call finds a zero buffer and does nothing.
            afe((void*)buffer, (uint)((int)((uint)(*(int*)((nint)vector + 8)) - buffer) >> 1 << 1));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AllocateCharVector(std.hk* vector, uint newCapacity)
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        // The pointers are cleared first, so with zero capacity the vector is left empty and false
        // reports that nothing was allocated.
        if (newCapacity == 0u) {
            return false;
        }
        // A capacity above 2147483647 calls ayw before any allocation.
        if (newCapacity > 2147483647u) {
            ayw();
        }
        // Last is set equal to first and the end to buffer plus newCapacity × 2 bytes, so the
        // vector starts with no characters; capacity 8 at address 1000 gives last 1000 and end
        // 1016.
        char* buffer = aej((std.bh*)vector, newCapacity);
        *(int*)vector = (int)buffer;
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)((int)newCapacity * 2 + (nint)buffer);
        return true;
    }

    internal static galnenia.common.WinMonitorObserver.MonitorInfo* UnfancyMonitorInfo(galnenia.common.WinMonitorObserver.MonitorInfo* pointer)
    {
        // Plain pointers pass through unchanged.
        return (pointer);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool MonitorInfoVectorNotEqual(std.hl* left, std.hl* right)
    {
        // The result is the negation of azd on the two vectors.
        return !azd(left, right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool MonitorInfoVectorAllocate(std.hl* vector, uint newCapacity)
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        // Zero capacity leaves all three pointers null and returns false.
        if (newCapacity == 0u) {
            return false;
        }
        // A capacity above 89478485 calls ayi before allocating.
        if (newCapacity > 89478485u) {
            ayi();
        }
        // The new vector is empty with room for newCapacity elements; capacity 2 at address 1000
        // gives last 1000 and end 1096.
        galnenia.common.WinMonitorObserver.MonitorInfo* buffer = AllocateMonitorInfos((std.hn*)vector, newCapacity);
        *(int*)vector = (int)buffer;
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)((int)newCapacity * 48 + (nint)buffer);
        return true;
    }

    internal static galnenia.common.WinMonitorObserver.MonitorInfo* CopyMonitorInfos(galnenia.common.WinMonitorObserver.MonitorInfo* first, galnenia.common.WinMonitorObserver.MonitorInfo* last, galnenia.common.WinMonitorObserver.MonitorInfo* destination)
    {
        galnenia.common.WinMonitorObserver.MonitorInfo* target = destination;
        galnenia.common.WinMonitorObserver.MonitorInfo* source = first;
        if ((nint)first != (nint)last) {
            // offset is source minus destination and stays fixed, so target + offset + 24
            // addresses the second member of the current source element. The members at offsets 0
            // and 24 of each element go through adg.
            int offset = (int)((nint)first - (nint)destination);
            do {
                adg((std.an*)target, (std.an*)source);
                adg((std.an*)((nint)target + 24), (std.an*)((nint)target + offset + 24));
                target = (galnenia.common.WinMonitorObserver.MonitorInfo*)((nint)target + 48);
                source = (galnenia.common.WinMonitorObserver.MonitorInfo*)((nint)source + 48);
            } while ((nint)source != (nint)last);
        }
        // Returns one past the last written element; an empty range returns destination unchanged.
        return (target);
    }

    internal static galnenia.model.ToBitmapSourceConverter* ToBitmapSourceConverterAssign(galnenia.model.ToBitmapSourceConverter* target, galnenia.model.ToBitmapSourceConverter* source)
    {
        return (target);
    }

    internal static void ResetOSImageDataImpl(std.gu* holder, galnenia.common.OSImageDataImpl* pointer)
    {
        // The new pointer is stored before the old impl is released, then the old impl's handle is
        // freed and its 4 bytes deleted.
        galnenia.common.OSImageDataImpl* previous = (galnenia.common.OSImageDataImpl*)*(int*)holder;
        *(int*)holder = (int)pointer;
        if (previous != null) {
            FreeImageHandle((msclr.gt*)previous);
            delete((void*)previous, 4u);
        }
    }

    internal static uint TaskVectorCalculateGrowth(std.hd* vector, uint newSize)
    {
        // Capacity counts 4-byte task pointers: (end − first) >> 2.
        uint capacity = (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 2);
        uint grown;
        uint half = capacity >> 1;
        // Growth by half stops past 1073741823 elements and returns exactly newSize; otherwise
        // capacity 4 grows to 6 unless newSize is larger.
        if (capacity > 1073741823u - half) {
            return (newSize);
        }
        grown = half + capacity;
        uint result;
        if (grown >= newSize) {
            result = grown;
        } else {
            result = newSize;
        }
        return result;
    }

    internal static void TaskVectorMoveRange(std.hd* vector, galnenia.common.ITask** first, galnenia.common.ITask** last, galnenia.common.ITask** destination)
    {
        // memmove handles overlapping ranges, so elements can shift either way within one buffer;
        // the byte count is last − first.
        memmove((void*)destination, (void*)first, (uint)(int)((nint)last - (nint)first));
    }

    internal static galnenia.common.ITask** AllocateTaskPointers(std.hu* allocator, uint count)
    {
        uint byteCount = count << 2;
        void* memory;
        // Above 1073741823 the shift would overflow, so uint.MaxValue is requested; the 4096-byte
        // threshold and the zero case match the other allocators.
        if (1073741823u < count) {
            byteCount = uint.MaxValue;
            memory = afy(byteCount);
        } else if (byteCount >= 4096u) {
            memory = afy(byteCount);
        } else if (byteCount != 0u) {
            memory = @new(byteCount);
        } else {
            memory = null;
        }
        return (galnenia.common.ITask**)memory;
    }

    internal static void DeallocateTaskPointers(std.hu* allocator, galnenia.common.ITask** pointer, uint count)
    {
        // The byte size is count × 4, the same formula used in allocation.
        afe((void*)pointer, count << 2);
    }

    internal static void FreeTaskNodeHolder(std.hw* holder)
    {
        // The holder's first four bytes point at a 24-byte node, which is passed to afe.
        afe((void*)*(int*)holder, 24u);
    }

    internal static std.hq* TaskTreeBegin(std.ht* tree, std.hq* result)
    {
        *(int*)result = *(int*)tree;
        return (result);
    }

    internal static void TidyTaskVector(std.hd* vector)
    {
        uint buffer = (uint)(*(int*)vector);
        if (buffer != 0u) {
            // Releases like TidyCharVector but with 4-byte elements: the size is rounded down to a
            // multiple of 4, and then all three pointers are zeroed.
            afe((void*)buffer, (uint)((int)((uint)(*(int*)((nint)vector + 8)) - buffer) >> 2 << 2));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }

    internal static void EraseTaskTree(std.ht* tree, std.hx* rootNode)
    {
        std.hx* node = rootNode;
        // The byte at offset 13 of a 24-byte node acts as the stop marker: nonzero ends the walk,
        // so passing such a node frees nothing.
        if (*(sbyte*)((nint)rootNode + 13) == 0) {
            do {
                // The child at offset 8 is erased recursively first; then the loop moves to the
                // node at offset 0 and frees the current one. Recursion therefore follows one side
                // while the loop walks the other.
                EraseTaskTree(tree, (std.hx*)*(int*)((nint)node + 8));
                node = (std.hx*)*(int*)node;
                afe((void*)rootNode, 24u);
                rootNode = node;
            } while (*(sbyte*)((nint)node + 13) == 0);
        }
    }

    internal static std.ic* TaskTreeIteratorConstruct(std.ic* iterator, std.hx* node, std.ia* list)
    {
        *(int*)iterator = (int)node;
        return (iterator);
    }

    internal static std.hx* AllocateTaskNodes(std.ib* allocator, uint count)
    {
        uint byteCount = count * 24u;
        void* memory;
        // Counts above 178956970 would wrap count × 24, so uint.MaxValue is requested; the other
        // thresholds match the other allocators.
        if (178956970u < count) {
            byteCount = uint.MaxValue;
            memory = afy(byteCount);
        } else if (byteCount >= 4096u) {
            memory = afy(byteCount);
        } else if (byteCount != 0u) {
            memory = @new(byteCount);
        } else {
            memory = null;
        }
        return (std.hx*)memory;
    }

    internal static void DeallocateTaskNodes(std.ib* allocator, std.hx* pointer, uint count)
    {
        // The byte size is count × 24, the same formula used in allocation.
        afe((void*)pointer, count * 24u);
    }

    internal static galnenia.common.ITask** UnfancyTaskPointer(galnenia.common.ITask** pointer)
    {
        return (pointer);
    }

    internal static void DestroyTaskPointer(std.hu* allocator, galnenia.common.ITask** pointer)
    {
    }

    internal static void FreeTaskNodeWithAllocator(std.ib* allocator, std.hx* pointer)
    {
        // Like the other node-freeing helpers, it releases exactly 24 bytes, whatever owner is
        // passed.
        afe((void*)pointer, 24u);
    }

    internal static void FreeHeldTaskNode(std.hw* holder, std.hx* node)
    {
        afe((void*)node, 24u);
    }

    internal static void FreeNewTaskNode(std.ht* tree, std.hx* newNode)
    {
        afe((void*)newNode, 24u);
    }

    internal static System.Threading.SynchronizationContext WaitForUiContext()
    {
        // A context that is already set is returned at once, without sleeping.
        System.Threading.SynchronizationContext context = GALNENIA.Common.Context.UiContext;
        if (context != null) {
            return context;
        }
        int attempts = 0;
        do {
            // Polls every 100 ms for up to 600 tries, blocking for about 60 seconds at most; if
            // UiContext is still null after that, null is returned.
            System.Threading.Thread.Sleep(100);
            context = GALNENIA.Common.Context.UiContext;
            if (context != null) {
                break;
            }
            attempts = attempts + 1;
        } while (attempts < 600);
        return context;
    }

    internal static void CallbackOnTaskProgress(GALNENIA.Common.TaskControllerCallback* callback, galnenia.common.ITask* task)
    {
        GALNENIA.Common.ITaskControllerCallback target = null;
        // The callback keeps a handle to a WeakReference 4 bytes into its native struct. If the
        // managed callback has been collected, TryGetTarget fails and the notification is dropped
        // without an error.
        if (GetCallbackReference((ig*)((nint)callback + 4)).TryGetTarget(out target)) {
            target.onTaskProgress(task);
        }
    }

    internal static void CallbackOnTaskFinished(GALNENIA.Common.TaskControllerCallback* callback, galnenia.common.ITask* task)
    {
        GALNENIA.Common.ITaskControllerCallback target = null;
        // Finish notifications follow the same weak-reference rule as progress notifications.
        if (GetCallbackReference((ig*)((nint)callback + 4)).TryGetTarget(out target)) {
            target.onTaskFinished(task);
        }
    }

    [System.Security.SecuritySafeCritical]
    internal static System.WeakReference<GALNENIA.Common.ITaskControllerCallback> GetCallbackReference(ig* root)
    {
        nint handlePointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // The cast requires the handle's Target to be the matching WeakReference type or null.
        return (System.WeakReference<GALNENIA.Common.ITaskControllerCallback>)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static ig* SetCallbackReference(ig* root, System.WeakReference<GALNENIA.Common.ITaskControllerCallback> reference)
    {
        nint handlePointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // The handle holds the WeakReference strongly while its target stays weak, so the native
        // callback does not keep the managed callback alive.
        handle.Target = reference;
        return (root);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeCallbackHandle(ig* root)
    {
        nint handlePointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // The slot is zeroed after Free, marking the handle as released.
        handle.Free();
        *(int*)root = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static ig* AllocCallbackHandle(ig* root)
    {
        // Creates the handle with a null target; SetCallbackReference must run before
        // CallbackOnTaskProgress or CallbackOnTaskFinished.
        System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)root = (int)handle.ToPointer();
        return (root);
    }

    internal static string GetQualifiedName(System.Xml.Linq.XElement element)
    {
        // Returns the local name when the element has no namespace or no prefix is in scope for
        // it, and otherwise prefix:local using the prefix in scope; {urn:x}item under
        // xmlns:p="urn:x" gives p:item.
        if (string.IsNullOrEmpty(element.Name.LocalName)) {
            return null;
        }
        if (string.IsNullOrEmpty(element.Name.NamespaceName)) {
            return element.Name.LocalName;
        }
        string prefix = element.GetPrefixOfNamespace(element.Name.Namespace);
        if (string.IsNullOrEmpty(prefix)) {
            return element.Name.LocalName;
        }
        return ((prefix + ":") + element.Name.LocalName);
    }

    internal static galnenia.model.GAServerSettingValidator* GAServerSettingValidatorCopyConstruct(galnenia.model.GAServerSettingValidator* target, galnenia.model.GAServerSettingValidator* source)
    {
        *(byte*)target = *(byte*)source;
        // The flag byte at offset 0 is copied directly, and the string at offset 4 is copied
        // through adg.
        adg((std.an*)((nint)target + 4), (std.an*)((nint)source + 4));
        return (target);
    }

    internal static galnenia.model.GAServerSettingValidator* GAServerSettingValidatorConstruct(galnenia.model.GAServerSettingValidator* validator)
    {
        // Only the string at offset 4 is passed to adi.
        adi((std.an*)((nint)validator + 4));
        return (validator);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GAServerSettingValidatorIsValid(galnenia.model.GAServerSettingValidator* validator)
    {
        // The validator is valid exactly when its first byte is nonzero.
        return *(byte*)validator != 0;
    }

    internal static void DestroyStringMapHolder(std.iu* holder)
    {
        // The holder is passed to bcr as a map.
        bcr((std.iw*)holder);
    }

    internal static void DestroyStringVector(std.iv* vector)
    {
        bcw(vector);
    }

    internal static void ReleaseMarshalContext(msclr.interop.details.ir* context)
    {
        // The int at the context's offset 0 is passed to blh.
        blh(*(int*)context);
    }

    internal static uint StringFindChar(std.an* text, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char ch, uint offset)
    {
        char* data = (char*)text;
        int isLarge;
        // When the value at offset 20 is below 8, characters are read from the struct itself;
        // otherwise offset 0 holds a pointer to them. The length is the value at offset 16.
        if (8u > (uint)(*(int*)((nint)text + 20))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (isLarge != 0) {
            data = (char*)*(int*)text;
        }
        uint size = (uint)(*(int*)((nint)text + 16));
        // An offset at or past the length returns uint.MaxValue, the not-found value.
        if (offset < size) {
            uint remaining = size - offset;
            // Scans 2-byte characters starting at offset; in "abcab", searching for 'b' from 2
            // returns 4, and searching from 5 returns uint.MaxValue.
            char* current = (char*)((int)(offset * 2u) + (nint)data);
            while (0u < remaining) {
                if (*(ushort*)current == ch) {
                    if (current != null) {
                        // The index is the byte distance from data halved, so it counts from the
                        // start of the string, not from offset.
                        return (uint)(int)((nint)current - (nint)data >> 1);
                    }
                    break;
                }
                current = (char*)((nint)current + 2);
                remaining = remaining - 1u;
            }
        }
        return uint.MaxValue;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringVectorAllocate(std.iv* vector, uint newCapacity)
    {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        if (newCapacity == 0u) {
            return false;
        }
        // A capacity above 178956970 calls bdc; each string object takes 24 bytes, so the end is
        // buffer + newCapacity × 24.
        if (newCapacity > 178956970u) {
            bdc();
        }
        std.an* buffer = AllocateStrings((std.fa*)vector, newCapacity);
        *(int*)vector = (int)buffer;
        *(int*)((nint)vector + 4) = (int)buffer;
        *(int*)((nint)vector + 8) = (int)((int)newCapacity * 24 + (nint)buffer);
        return true;
    }

    internal static void FreeStringMapHead(std.ix* map)
    {
        // The map's first four bytes point at a 64-byte node, which is passed to afe.
        afe((void*)*(int*)map, 64u);
    }

    internal static std.ip* StringEnd(std.an* text, std.ip* result)
    {
        char* data = (char*)text;
        int isLarge;
        // Uses the same storage rule as StringFindChar; the end is data plus length × 2 bytes, so
        // length 3 at address 1000 gives 1006.
        if (8u > (uint)(*(int*)((nint)text + 20))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (isLarge != 0) {
            data = (char*)*(int*)text;
        }
        *(int*)result = (int)(*(int*)((nint)text + 16) * 2 + (nint)data);
        return (result);
    }

    internal static std.ip* StringBegin(std.an* text, std.ip* result)
    {
        // Begin is the character data chosen by the same offset-20 test, whether inline or pointed
        // to.
        char* data = (char*)text;
        int isLarge;
        if (8u > (uint)(*(int*)((nint)text + 20))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (isLarge != 0) {
            data = (char*)*(int*)text;
        }
        *(int*)result = (int)data;
        return (result);
    }

    internal static std.an* AllocateStrings(std.fa* allocator, uint count)
    {
        uint byteCount = count * 24u;
        void* memory;
        // Counts above 178956970 would wrap count × 24, so uint.MaxValue is requested instead.
        if (178956970u < count) {
            byteCount = uint.MaxValue;
            memory = afy(byteCount);
        } else if (byteCount >= 4096u) {
            memory = afy(byteCount);
        } else if (byteCount != 0u) {
            memory = @new(byteCount);
        } else {
            memory = null;
        }
        return (std.an*)memory;
    }

    internal static void DeallocateStrings(std.fa* allocator, std.an* pointer, uint count)
    {
        afe((void*)pointer, count * 24u);
    }

    internal static std.jb* StringMapBegin(std.iw* map, std.jb* result)
    {
        *(int*)result = *(int*)map;
        return (result);
    }

    internal static std.jc* StringMapIteratorConstruct(std.jc* iterator, std.iy* node, std.ja* list)
    {
        *(int*)iterator = (int)node;
        return (iterator);
    }

    internal static std.iy* AllocateStringMapNodes(std.jd* allocator, uint count)
    {
        uint byteCount = count * 64u;
        void* memory;
        // Map nodes take 64 bytes, and counts above 67108863 would wrap count × 64, so
        // uint.MaxValue is requested.
        if (67108863u < count) {
            byteCount = uint.MaxValue;
            memory = afy(byteCount);
        } else if (byteCount >= 4096u) {
            memory = afy(byteCount);
        } else if (byteCount != 0u) {
            memory = @new(byteCount);
        } else {
            memory = null;
        }
        return (std.iy*)memory;
    }

    internal static void DeallocateStringMapNodes(std.jd* allocator, std.iy* pointer, uint count)
    {
        // The byte size is count × 64, the same formula used in allocation.
        afe((void*)pointer, count * 64u);
    }

    internal static void FreeStringMapNodeWithAllocator(std.jd* allocator, std.iy* pointer)
    {
        // Frees one 64-byte node whatever allocator is passed, as FreeStringMapNode does.
        afe((void*)pointer, 64u);
    }

    internal static std.an* UnfancyString(std.an* pointer)
    {
        return (pointer);
    }

    internal static void FreeStringMapNode(std.ix* map, std.iy* node)
    {
        afe((void*)node, 64u);
    }

    internal static galnenia.model.CustomPaperReaderWriter* CustomPaperReaderWriterCopyAssign(galnenia.model.CustomPaperReaderWriter* target, galnenia.model.CustomPaperReaderWriter* source)
    {
        return (target);
    }

    internal static galnenia.model.CustomPaperReaderWriter* CustomPaperReaderWriterMoveAssign(galnenia.model.CustomPaperReaderWriter* target, galnenia.model.CustomPaperReaderWriter* source)
    {
        return (target);
    }

    internal static void DestroyCustomPaperHolder(std.es* holder)
    {
        // The holder is passed to bes as its inner type.
        bes((std.et*)holder);
    }

    internal static std.ji* CustomPaperVectorGetData(std.jh* pair)
    {
        // Returns the pair's own address reinterpreted, since the vector data starts at its
        // beginning.
        return (std.ji*)(pair);
    }

    internal static void CustomPaperVectorChangeArray(std.jg* vector, galnenia.model.CustomPaperInfo* newVector, uint newSize, uint newCapacity)
    {
        galnenia.model.CustomPaperInfo* current;
        // Each CustomPaperInfo takes 56 bytes. Every element from first to last is passed to bob,
        // then the old buffer is released with its capacity size: end − first, rounded down to a
        // multiple of 56.
        uint first = (uint)(*(int*)vector);
        if (first != 0u) {
            galnenia.model.CustomPaperInfo* last = (galnenia.model.CustomPaperInfo*)*(int*)((nint)vector + 4);
            current = (galnenia.model.CustomPaperInfo*)first;
            if ((nint)current != (nint)last) {
                do {
                    bob(current);
                    current = (galnenia.model.CustomPaperInfo*)((nint)current + 56);
                } while ((nint)current != (nint)last);
            }
            // first is reread after the loop. The new buffer then gets last = newVector + newSize
            // × 56 and end = newVector + newCapacity × 56; size 2 and capacity 3 at address 2000
            // give 2112 and 2168.
            first = (uint)(*(int*)vector);
            afe((void*)first, (uint)((*(int*)((nint)vector + 8) - (int)first) / 56 * 56));
        }
        *(int*)vector = (int)newVector;
        *(int*)((nint)vector + 4) = (int)((int)newSize * 56 + (nint)newVector);
        *(int*)((nint)vector + 8) = (int)((int)newCapacity * 56 + (nint)newVector);
    }

    internal static uint CustomPaperVectorCalculateGrowth(std.jg* vector, uint newSize)
    {
        // Capacity in 56-byte elements grows by half up to the 76695844 limit; capacity 6 grows to
        // 9 unless newSize is larger.
        uint capacity = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 56);
        uint grown;
        uint half = capacity >> 1;
        if (capacity > 76695844u - half) {
            return (newSize);
        }
        grown = half + capacity;
        uint result;
        if (grown >= newSize) {
            result = grown;
        } else {
            result = newSize;
        }
        return result;
    }

    internal static void CustomPaperVectorClear(std.jg* vector)
    {
        galnenia.model.CustomPaperInfo* current;
        // Each element is passed to bob and then last is reset to first; the buffer and its
        // capacity are kept for reuse.
        galnenia.model.CustomPaperInfo* last = (galnenia.model.CustomPaperInfo*)*(int*)((nint)vector + 4);
        current = (galnenia.model.CustomPaperInfo*)*(int*)vector;
        if ((nint)current != (nint)last) {
            do {
                bob(current);
                current = (galnenia.model.CustomPaperInfo*)((nint)current + 56);
            } while ((nint)current != (nint)last);
        }
        *(int*)((nint)vector + 4) = *(int*)vector;
    }

    internal static void CustomPaperVectorShrinkToFit(std.jg* vector)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int hasUnusedCapacity;
        // Nothing happens when last already equals the capacity end. Otherwise an empty vector
        // goes to bfe and a nonempty one to bff with its element count; first 1000 and last 1112
        // give 2 elements.
        if (*(int*)((nint)vector + 8) == (int)last) {
            hasUnusedCapacity = 0;
        } else {
            hasUnusedCapacity = 1;
        }
        if (hasUnusedCapacity != 0) {
            uint first = (uint)(*(int*)vector);
            if (first == last) {
                bfe(vector);
            } else {
                bff(vector, (uint)((int)(last - first) / 56));
            }
        }
    }

    internal static void CustomPaperVectorReserve(std.jg* vector, uint newCapacity)
    {
        // Only grows: a capacity not above the current one returns unchanged, and above 76695844
        // bew is called before bff.
        if (newCapacity > (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 56)) {
            if (newCapacity > 76695844u) {
                bew();
            }
            bff(vector, newCapacity);
        }
    }
}
