/*
 * Runtime support for a mixed native and managed module: it sizes and frees 16-byte native blocks,
 * drives loading and unloading of the C++ module, and sets up exit-callback lists. Loading goes
 * through LoadLanguageSupport, which raises the count acx and keeps a stage error message in a
 * GCHandle reached through the LanguageSupport pointer. On failure it unwinds through
 * CompleteFailedLoad before throwing. Unloading goes through OnModuleUnloading, which is gated by
 * acy and acp and lowers the same acx count. The scope methods count nested users of a stored
 * object in ads.
 */
using b;
using NativeLayouts;
using GALNENIA.Common;
using GALNENIA.Model;
using GALNENIA.Utility;
using GALNENIA.ViewModel;
using System;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Returns storage for _Count entries of 16 bytes and picks the routine by byte size. For
    /// example, 3 entries give 48 bytes from new, 0 gives null, and 256 entries give 4096 bytes,
    /// which go to ady.
    /// </summary>
    internal static unsafe NativeBlock16Slot113* AllocateNativeBlock(NativeAllocator* allocator, ulong _Count)
    {
        ulong size = _Count * 16ul;
        void* block;
        // 1152921504606846975 is ulong.MaxValue / 16, the largest count whose product with 16
        // still fits. Above it the multiplication would wrap to a small size, so ulong.MaxValue is
        // requested instead.
        if (1152921504606846975ul < _Count)
        {
            size = ulong.MaxValue;
            block = ady(size);
        }
        else if (size < 4096ul)
        {
            // A zero count yields a null pointer rather than a zero-byte allocation.
            if (size != 0ul)
            {
                block = @new(size);
            }
            else
            {
                block = null;
            }
        }
        else
        {
            // Sizes of 4096 bytes or more take the same ady route as the oversized case.
            block = ady(size);
        }
        return (NativeBlock16Slot113*)block;
    }

    /// <summary>
    /// Recomputes the byte size as _Count * 16, so the count passed here must equal the one given
    /// to AllocateNativeBlock for this pointer.
    /// </summary>
    internal static unsafe void FreeNativeBlock(NativeAllocator* allocator, NativeBlock16Slot113* _Ptr, ulong _Count)
    {
        adx(_Ptr, _Count * 16ul);
    }

    internal static unsafe NativeBlock16Slot113* ToNativePointer(NativeBlock16Slot113* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Always throws. The wrapper carries both the original load failure and the one raised later
    /// during cleanup; nestedException is null when that later throw was not an Exception.
    /// </summary>
    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Both overloads always throw ModuleLoadException, and the second one also attaches the
    /// failure that caused it.
    /// </summary>
    internal static void ThrowModuleLoadError(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadError(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// OnModuleUnloading is added through this method in RegisterUnloadEvents.
    /// </summary>
    internal static void RegisterUnloadHandler(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Only a reason value above 1 gives true; 0 and 1 both give false.
        var result = ((__scrt_native_dllmain_reason > 1u) ? 1 : 0);
        return result != 0;
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeShutdownPending()
    {
        // && binds tighter than ||. So this is true when eii() holds with acw clear, or when eij()
        // holds with adc clear and native startup still uninitialized.
        var result = ((eii() && ! acw) || eij() && ! adc && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized) ? 1 : 0;
        return unchecked((byte)result) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetInitializedFlag()
    {
        return acu;
    }

    /// <summary>
    /// This and the following Reset methods put the unload flag, unload guard, exit flag and the
    /// four Progress fields back to their starting values.
    /// </summary>
    internal static void ResetUnloadFlag()
    {
        acy = 0;
    }

    /// <summary>
    /// Setting acp back to 0 lets OnModuleUnloading pass its Interlocked.Exchange gate again.
    /// </summary>
    internal static void ResetUnloadGuard()
    {
        acp = 0;
    }

    internal static void ClearExitPending()
    {
        ada = false;
    }

    internal static void ResetUnloadProgress()
    {
        adb = Progress.NotStarted;
    }

    internal static void ResetInitProgress()
    {
        acr = Progress.NotStarted;
    }

    internal static void ResetShutdownProgress()
    {
        ade = Progress.NotStarted;
    }

    internal static void ResetLoadProgress()
    {
        act = Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* languageSupport)
    {
        // The message is stored before eim runs, so if eim throws, the error thrown by
        // LoadLanguageSupport names this stage; RegisterUnloadEvents follows the same order.
        SetLoadErrorMessage((NativeHandle8*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        eim();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(LanguageSupport* languageSupport)
    {
        SetLoadErrorMessage((NativeHandle8*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(OnModuleUnloading);
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int RunExitCallbacks(void* cookie)
    {
        // Clears acw and adc, which IsNativeShutdownPending reads. _cexit runs only while acz is
        // set, and clearing acz makes a second call skip it.
        _exit_callback();
        acw = false;
        if (acz)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            acz = false;
        }
        adc = false;
        return 0;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnModuleUnloading(object sender, EventArgs e)
    {
        // Does its work only when acy is nonzero and this call is the first to flip acp from 0 to
        // 1. Repeated unload events therefore act once until ResetUnloadGuard runs.
        if (acy != 0 && Interlocked.Exchange(ref acp, 1) == 0)
        {
            // The decrement result is taken before the exit callback so that only the call that
            // drops acx to zero runs ejd; for example, 2 becomes 1 and skips it, while 1 becomes 0
            // and runs it.
            var isLastReference = Interlocked.Decrement(ref acx) == 0;
            RunAppExitCallback();
            if (isLastReference)
            {
                ejd();
            }
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void CompleteFailedLoad(LanguageSupport* languageSupport, Exception innerException)
    {
        // Undoes the count taken in LoadLanguageSupport the same way an unload does, and any throw
        // here is wrapped together with the original failure instead of replacing it.
        try
        {
            var isLastReference = Interlocked.Decrement(ref acx) == 0;
            RunAppExitCallback();
            if (isLastReference)
            {
                ejd();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedLoadFailure(innerException, nestedException);
        }
        catch
        {
            // A non-Exception throw has no object to pass, so only the original failure is kept.
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe LanguageSupport* CreateLoadHandle(LanguageSupport* languageSupport)
    {
        // Writes a fresh GCHandle into the first 8 bytes of languageSupport. SetLoadErrorMessage
        // and GetLoadErrorMessage rely on it being there.
        AllocLoadHandle((NativeHandle8*)languageSupport);
        return languageSupport;
    }

    [SecurityCritical]
    internal static unsafe void FreeLoadHandle(LanguageSupport* languageSupport)
    {
        FreeLoadHandleValue((NativeHandle8*)languageSupport);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void LoadLanguageSupport(LanguageSupport* languageSupport)
    {
        var incremented = false;
        // The empty try with the work in its finally makes the increment and the flag a unit that
        // a thread abort cannot split. The catch blocks then know exactly whether acx must be
        // undone.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Default message, which later stages may overwrite before they run.
            SetLoadErrorMessage((NativeHandle8*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref acx);
                incremented = true;
            }
            eja(languageSupport);
        }
        catch (Exception exception)
        {
            // CompleteFailedLoad runs only if the increment happened, which keeps acx balanced.
            if (incremented)
            {
                CompleteFailedLoad(languageSupport, exception);
            }
            // The thrown text is whatever the handle holds at this point, which is the last stage
            // message set before the failure.
            ThrowModuleLoadError(GetLoadErrorMessage((NativeHandle8*)languageSupport), exception);
        }
        catch
        {
            if (incremented)
            {
                CompleteFailedLoad(languageSupport, null);
            }
            ThrowModuleLoadError(GetLoadErrorMessage((NativeHandle8*)languageSupport), null);
        }
    }

    [SecuritySafeCritical]
    internal static unsafe string GetLoadErrorMessage(NativeHandle8* handle)
    {
        // The first 8 bytes hold a GCHandle as a 64-bit integer written by AllocLoadHandle. Its
        // target is cast to string, so it must be null or a string.
        var handlePtr = new IntPtr((long)(*(long*)handle));
        var gcHandle = (GCHandle)handlePtr;
        return (string)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeHandle8* SetLoadErrorMessage(NativeHandle8* handle, string message)
    {
        var handlePtr = new IntPtr((long)(*(long*)handle));
        var gcHandle = (GCHandle)handlePtr;
        gcHandle.Target = message;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeLoadHandleValue(NativeHandle8* handle)
    {
        var handlePtr = new IntPtr((long)(*(long*)handle));
        var gcHandle = (GCHandle)handlePtr;
        // The handle is freed first and the slot is then zeroed, so the stale value is not read
        // again.
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeHandle8* AllocLoadHandle(NativeHandle8* handle)
    {
        // A normal handle with a null target; messages are later stored through its Target.
        var gcHandle = GCHandle.Alloc(null);
        *(long*)handle = ((IntPtr)gcHandle).ToInt64();
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe System.ValueType GetStoredValue()
    {
        if (adr != null)
        {
            var handlePtr = new IntPtr((long)adr);
            // Returns the GCHandle itself boxed as a ValueType, not the object it refers to; a
            // null adr gives null.
            return (System.ValueType)GCHandle.FromIntPtr(handlePtr);
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetStoredValue(object value)
    {
        // adr is cleared before ejq stores the new value.
        adr = 0L;
        ejq(value);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredValue()
    {
        var result = (ejr() != null) ? 1 : 0;
        return unchecked((byte)result) != 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterInitScope()
    {
        // On first entry a new object is stored and the depth restarts at 0, so after this call
        // ads is 1; nested entries raise it to 2, 3 and so on.
        if (! HasStoredValue())
        {
            SetStoredValue(new object());
            ads = 0;
        }
        ads += 1;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitInitScope()
    {
        ads += -1;
        // Only the exit that brings the depth back to 0 calls ejs; for example, two entries
        // followed by two exits call it once.
        if (ads == 0)
        {
            ejs();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterAndCheckScope()
    {
        EnterInitScope();
        return HasStoredValue();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitScope()
    {
        ExitInitScope();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        var expected = true;
        var result = 0;
        // The list is created only when the scope check finds a stored value. Otherwise 0 is
        // returned and adp, adt and adq keep their values.
        if (EnterAndCheckScope() == expected)
        {
            // 256 bytes hold 32 function pointers of 8 bytes each, matching the capacity of 32.
            // Begin and end start out equal, which marks an empty list.
            var memory = Marshal.AllocHGlobal(256);
            // The pointer is kept encoded with EncodePointer, so readers must decode it before
            // use.
            adp = (delegate*<void>*)EncodePointer(memory.ToPointer());
            adt = adp;
            adq = 32ul;
            result = 1;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        var expected = true;
        if (EnterAndCheckScope() == expected)
        {
            var memory = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(memory.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32ul;
        }
        // Unlike _initatexit_m, this returns 1 even when the scope check fails and no list is set
        // up.
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        IntPtr functionPointer;
        RuntimeMethodHandle methodHandle;
        var moduleHandle = GetThisModuleHandle();
        // The pointer value is reinterpreted as a metadata method token, resolved in the module
        // that holds ThisModule, and the method's native entry point is returned.
        methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
