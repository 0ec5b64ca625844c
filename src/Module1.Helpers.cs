internal partial class Module1
{
    /// <summary>
    /// Returns "" without reading the buffer when IsStringEmpty reports an empty string; otherwise
    /// the string(char*) constructor copies characters from the GetStringData pointer up to the
    /// first null character, so any text after an embedded null is dropped.
    /// </summary>
    internal static unsafe string ReadNativeString(std.CppString* s)
    {
        if (IsStringEmpty(s))
        {
            return "";
        }
        return new string(GetStringData(s));
    }

    /// <summary>
    /// Walks pList from index 0 and appends the native implementation of each FrameType entry to
    /// arr, which is reinterpreted as a std.FrameTypeInfoVector. Entries that are null or of
    /// another type fail the "as" cast and are skipped silently. With an empty list the guard skips
    /// the loop, so arr is untouched. Count is re-read on each pass.
    /// </summary>
    internal static unsafe void CopyFrameTypes(System.Collections.ArrayList pList, DShowLib.FrameTypeInfoArray* arr)
    {
        int index = 0;
        if (0 < pList.Count)
        {
            do
            {
                BRARERIX.Imaging.FrameType frameType = pList[index] as BRARERIX.Imaging.FrameType;
                if (frameType != null)
                {
                    // getImpl supplies the native object that is pushed. Output order follows list
                    // order, minus the skipped entries.
                    PushBackFrameTypeInfo((std.FrameTypeInfoVector*)arr, frameType.getImpl());
                }
                index = index + 1;
            } while (index < pList.Count);
        }
    }

    internal static unsafe void InitFilterAdapter(BRARERIX.Imaging.CFrameFilterAdapter* adapter, char* module)
    {
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseFrameFilterHandle(FrameFilterHandle* handle)
    {
        // The first 8 bytes behind the handle hold the IntPtr form of a GCHandle. It is read back
        // and converted with the explicit GCHandle cast, which is GCHandle.FromIntPtr and throws
        // InvalidOperationException when the stored value is zero.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // Freeing the GCHandle lets the collector reclaim its target. Zeroing the slot afterwards
        // means a second release throws at the cast instead of freeing a stale handle.
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe BRARERIX.Imaging.FrameFilterImpl GetFrameFilterFromHandle(FrameFilterHandle* handle)
    {
        // Only reads the handle and does not free it, so ownership stays with the slot. The cast
        // throws InvalidCastException if the target is another type and returns null if the target
        // is null.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (BRARERIX.Imaging.FrameFilterImpl)gcHandle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseMutexHandle(MutexHandle* handle)
    {
        // Same read, free and zero sequence as ReleaseFrameFilterHandle, applied to a slot that
        // holds a Mutex.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Threading.Mutex GetMutexFromHandle(MutexHandle* handle)
    {
        // Returns the Mutex held by the handle without freeing it. A zeroed slot makes the
        // GCHandle conversion throw.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (System.Threading.Mutex)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Threading.Mutex GetMutexFromHandleChecked(MutexHandle* handle)
    {
        // Performs the same lookup as GetMutexFromHandle.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (System.Threading.Mutex)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe BRARERIX.Imaging.FrameFilterImpl GetFrameFilterFromHandleChecked(FrameFilterHandle* handle)
    {
        // Performs the same lookup as GetFrameFilterFromHandle.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (BRARERIX.Imaging.FrameFilterImpl)gcHandle.Target;
    }

    /// <summary>
    /// Follows a destroy-then-optionally-free pattern. wf runs first; memory is released only when
    /// bit 0 of flags is set. With flags 1 the object is destroyed and freed. With flags 0 it is
    /// only destroyed and the storage stays with the caller. The pointer is returned in both cases,
    /// but after a delete it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DisposeBz(bz* instance, uint flags)
    {
        wf(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// Same flag rule as DisposeBz: DestroyVideoFormatDesc always runs, and delete runs only when
    /// bit 0 is set, for example flags 3 also frees.
    /// </summary>
    internal static unsafe void* DisposeVideoFormatDesc(DShowLib.VideoFormatDesc* instance, uint flags)
    {
        DestroyVideoFormatDesc(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseDeviceLostHandle(DeviceLostHandle* handle)
    {
        // Same release sequence as ReleaseFrameFilterHandle. The slot is zeroed so repeat calls
        // fail at the conversion.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseImageAvailableHandle(ImageAvailableHandle* handle)
    {
        // Same release sequence for the handle that holds an ImageAvailableDelegate.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseOverlayUpdateHandle(OverlayUpdateHandle* handle)
    {
        // Same release sequence for the handle that holds an OverlayUpdateDelegate.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ObjectHandle* AllocateHandle(ObjectHandle* handle)
    {
        // GCHandle.Alloc(null) creates a normal handle with an empty target. Its pointer value is
        // stored as 64 bits in the slot. The matching free is ReleaseAllocatedHandle, and skipping
        // it keeps the handle table entry alive.
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = ptr.ToInt64();
        // Returns the same pointer it was given, so the call can be chained.
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseAllocatedHandle(ObjectHandle* handle)
    {
        // Counterpart of AllocateHandle. It frees the handle and zeroes the slot.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe BRARERIX.Imaging.DeviceLostDelegate GetDeviceLostDelegate(DeviceLostHandle* handle)
    {
        // Reads the delegate without freeing the handle. The caller can invoke it as often as
        // needed until ReleaseDeviceLostHandle runs.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (BRARERIX.Imaging.DeviceLostDelegate)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe BRARERIX.Imaging.ImageAvailableDelegate GetImageAvailableDelegate(ImageAvailableHandle* handle)
    {
        // Same non-owning lookup as GetDeviceLostDelegate, for the image-available delegate.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (BRARERIX.Imaging.ImageAvailableDelegate)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe BRARERIX.Imaging.OverlayUpdateDelegate GetOverlayUpdateDelegate(OverlayUpdateHandle* handle)
    {
        // Same non-owning lookup, for the overlay-update delegate.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (BRARERIX.Imaging.OverlayUpdateDelegate)gcHandle.Target;
    }

    /// <summary>
    /// Bit 0 of flags decides whether delete follows the abq teardown; the same rule holds for
    /// every Dispose method below.
    /// </summary>
    internal static unsafe void* DisposeCj(std.cj* instance, uint flags)
    {
        abq(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// abr always runs; delete only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DisposeCm(std.cm* instance, uint flags)
    {
        abr(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// abs always runs; delete only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DisposeCp(std.cp* instance, uint flags)
    {
        abs(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// abt always runs; delete only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DisposeCs(std.cs* instance, uint flags)
    {
        abt(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// abu always runs; delete only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DisposeCv(std.cv* instance, uint flags)
    {
        abu(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// abv always runs; delete only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DisposeCy(std.cy* instance, uint flags)
    {
        abv(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// abw always runs; delete only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DisposeDb(std.db* instance, uint flags)
    {
        abw(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// abx always runs; delete only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DisposeDe(std.de* instance, uint flags)
    {
        abx(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// DestroyDeBayerTransform always runs; delete only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DisposeDeBayerTransform(DShowLib.DeBayerTransform* instance, uint flags)
    {
        DestroyDeBayerTransform(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// DestroyNativeAviCompressor always runs; delete only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DisposeNativeAviCompressor(NativeAviCompressor* instance, uint flags)
    {
        DestroyNativeAviCompressor(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    /// <summary>
    /// DestroyNativeMediaStreamContainer always runs; delete only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DisposeNativeMediaStreamContainer(NativeMediaStreamContainer* instance, uint flags)
    {
        DestroyNativeMediaStreamContainer(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    internal static string getRelativeSearchPath()
    {
        // RelativeSearchPath is null when the domain has no private bin path, and in that case
        // null is returned rather than the base directory.
        string relativePath = System.AppDomain.CurrentDomain.RelativeSearchPath;
        if (relativePath == null)
        {
            return null;
        }
        // Path.Combine joins the base directory with the relative path, so "bin" under base "app"
        // gives "app" + separator + "bin". If relativePath is already rooted, Path.Combine returns
        // it unchanged.
        return System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, relativePath);
    }

    internal static unsafe void* DisposeNativeElement(NativeElement* instance, uint flags)
    {
        // DestroyNativeElement always runs; delete only when bit 0 of flags is set.
        DestroyNativeElement(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    internal static unsafe void* DisposePropertyElementNative(PropertyElementNative* instance, uint flags)
    {
        // DestroyPropertyElementNative always runs; delete only when bit 0 of flags is set.
        DestroyPropertyElementNative(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    internal static unsafe void* DisposeAf(af* instance, uint flags)
    {
        // tt always runs; delete only when bit 0 of flags is set.
        tt(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    internal static unsafe void* DisposeCppString(std.CppString* instance, uint flags)
    {
        // ResetString always runs; delete only when bit 0 of flags is set.
        ResetString(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    internal static bool IsNativeRuntimeAlive()
    {
        // uint.MaxValue in the dllmain reason counts as alive, and so does any vcclrit reason
        // other than uint.MaxValue. Otherwise the result is false only for dllmain reason 0 or 1.
        // Example: dllmain 0 with vcclrit uint.MaxValue gives false, while dllmain 2 gives true.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static void ThrowHandlerFailure(System.Exception innerException, System.Exception nestedException)
    {
        // Never returns. Both the failure being handled and the one raised while handling it are
        // kept on the new exception.
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException(CrtImplementationDetails.ModuleLoadException.Nested, innerException, nestedException);
    }

    internal static void ThrowLoadFailure(string errorMessage)
    {
        // Never returns; wraps the message in a ModuleLoadException.
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowLoadFailureWithInner(string errorMessage, System.Exception innerException)
    {
        // Never returns. The inner exception is preserved so the original cause stays visible.
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUninitializer(System.EventHandler handler)
    {
        // The handler is added to the module uninitializer, which is how OnProcessUnload gets
        // attached in RegisterUnloadEvents.
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int UnloadCookieHandler(void* cookie)
    {
        // The cookie is ignored and the method always reports 0.
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [System.Security.SecuritySafeCritical]
    internal static bool IsStartupPending()
    {
        // True while either part still has work to do. The per-process part counts when it exists
        // but is not initialized. The native part counts only when it exists, is not initialized,
        // and its startup state is still __uninitialized.
        return (HasPerProcess() && !InitializedPerProcess) || (HasNative() && !InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    internal static bool IsStartupComplete()
    {
        return DefaultDomainEntered;
    }

    internal static void ResetDomainInitialized()
    {
        // Setting this back to 0 reopens the DomainInitialized check in OnProcessUnload.
        DomainInitialized = 0;
    }

    internal static void ResetDomainUninitialized()
    {
        // Clearing this lets OnProcessUnload's Interlocked.Exchange succeed again, so unload work
        // can run once more.
        DomainUninitialized = 0;
    }

    internal static void ClearPendingFlag()
    {
        IsInitialized = false;
    }

    internal static void ResetLoadState()
    {
        CurrentState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetProgressState()
    {
        TargetState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetUninitState()
    {
        PendingState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetCompletionState()
    {
        PreviousState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* support)
    {
        // The message is stored before the step runs. If InitializeDefaultDomain throws,
        // InitializeModule's catch reads this text through GetErrorMessage and reports it.
        SetErrorMessage((ErrorMessageHandle*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* support)
    {
        // Same pattern: a failure while attaching OnProcessUnload is reported with this message.
        SetErrorMessage((ErrorMessageHandle*)support, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new System.EventHandler(OnProcessUnload));
    }

    [System.Security.SecurityCritical]
    internal static void InvokeAppExitCallback()
    {
        _app_exit_callback();
    }

    [System.Security.SecurityCritical]
    internal static unsafe int RunExitCallbacks(void* cookie)
    {
        // Order matters. Exit callbacks run before the flags are cleared. _cexit and the
        // startup-state reset happen only when native startup was driven from the static
        // constructor, and InitializedNative is cleared in every case. The cookie is unused and 0
        // is always returned.
        _exit_callback();
        InitializedPerProcess = false;
        if (InitializedNativeFromCCTOR)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            InitializedNativeFromCCTOR = false;
        }
        InitializedNative = false;
        return 0;
    }

    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnProcessUnload(object source, System.EventArgs arguments)
    {
        // Runs at most once per initialized domain. Interlocked.Exchange returns the previous
        // value, so only the first caller that flips DomainUninitialized from 0 to 1 proceeds, and
        // later unload events do nothing.
        if (DomainInitialized != 0 && System.Threading.Interlocked.Exchange(ref DomainUninitialized, 1) == 0)
        {
            // The last-domain decision is made before the callback runs. Example: a count of 1
            // drops to 0, so after the app exit callback the default domain is uninitialized.
            bool isLast = System.Threading.Interlocked.Decrement(ref DefaultDomainCount) == 0;
            InvokeAppExitCallback();
            if (isLast)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal static unsafe void HandleUnloadFailure(CrtImplementationDetails.LanguageSupport* support, System.Exception innerException)
    {
        try
        {
            // Undoes the increment InitializeModule made, then runs the same exit steps as
            // OnProcessUnload.
            bool isLast = System.Threading.Interlocked.Decrement(ref DefaultDomainCount) == 0;
            InvokeAppExitCallback();
            if (isLast)
            {
                UninitializeDefaultDomain();
            }
        }
        catch (System.Exception nestedException)
        {
            // A failure during this cleanup is thrown wrapped together with the original load
            // exception. In that case InitializeModule's own ThrowLoadFailureWithInner is not
            // reached.
            ThrowHandlerFailure(innerException, nestedException);
        }
    }

    [System.Security.SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* AllocateLanguageSupportHandle(CrtImplementationDetails.LanguageSupport* support)
    {
        // The LanguageSupport block begins with an error-message handle. It gets a GCHandle with
        // an empty target here and is freed by FreeLanguageSupportHandle.
        AllocateErrorHandle((ErrorMessageHandle*)support);
        return support;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void FreeLanguageSupportHandle(CrtImplementationDetails.LanguageSupport* support)
    {
        FreeErrorHandle((ErrorMessageHandle*)support);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void InitializeModule(CrtImplementationDetails.LanguageSupport* support)
    {
        // Records whether DefaultDomainCount was raised, so the catch undoes the count only when
        // it really changed.
        bool incremented = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetErrorMessage((ErrorMessageHandle*)support, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Doing the increment inside a finally block keeps it and the flag update
                // together; a thread abort cannot land between them because the runtime does not
                // abort inside finally blocks.
                System.Threading.Interlocked.Increment(ref DefaultDomainCount);
                incremented = true;
            }
            InitializeLanguageSupport(support);
        }
        catch (System.Exception ex)
        {
            // On failure the count is rolled back first. Then a ModuleLoadException is thrown
            // carrying whichever message the failing step last stored.
            if (incremented)
            {
                HandleUnloadFailure(support, ex);
            }
            ThrowLoadFailureWithInner(GetErrorMessage((ErrorMessageHandle*)support), ex);
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe ErrorMessageHandle* AllocateErrorHandle(ErrorMessageHandle* handle)
    {
        // Same allocation as AllocateHandle. SetErrorMessage and GetErrorMessage need this to have
        // run, since a zero slot makes their GCHandle conversion throw.
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = ptr.ToInt64();
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeErrorHandle(ErrorMessageHandle* handle)
    {
        // Frees the message handle and zeroes the slot, so later SetErrorMessage or
        // GetErrorMessage calls on it throw.
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ErrorMessageHandle* SetErrorMessage(ErrorMessageHandle* handle, string message)
    {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // Replaces the previous message. Only the latest one set before a failure is reported.
        gcHandle.Target = message;
        return handle;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetErrorMessage(ErrorMessageHandle* handle)
    {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // Returns null if no message has been set since allocation.
        return (string)gcHandle.Target;
    }

    internal static unsafe char* wmemcpy(char* destination, char* source, ulong count)
    {
        // count is in UTF-16 characters, and each takes 2 bytes, so count 5 copies 10 bytes.
        // memcpy gives no guarantee for overlapping ranges; use wmemmove for those.
        return (char*)memcpy(destination, source, count * 2ul);
    }

    internal static unsafe char* wmemmove(char* destination, char* source, ulong count)
    {
        // memmove copies overlapping source and destination ranges correctly. The character count
        // is scaled by 2 in the same way.
        return (char*)memmove(destination, source, count * 2ul);
    }

    internal static unsafe char* CopyWideChars(char* destination, char* source, ulong count)
    {
        return wmemcpy(destination, source, count);
    }

    internal static unsafe char* MoveWideChars(char* destination, char* source, ulong count)
    {
        return wmemmove(destination, source, count);
    }

    internal static unsafe void RunFacetCleanup()
    {
        std._Fac_node* node;
        int lockId;
        bool locked = false;
        lockId = 0;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Acquiring the lock and setting the flag inside a finally keeps them paired, so
                // the outer finally releases the lock exactly when it was taken.
                EnterStdLock(lockId);
                locked = true;
            }
            while (_Fac_head != null)
            {
                node = _Fac_head;
                // A node's first field is its next pointer. The head is advanced before the node
                // is disposed, because the node's memory is freed in the next step.
                _Fac_head = *(std._Fac_node**)_Fac_head;
                // Flag 1 destroys and frees the node. The loop stops once the head is null, which
                // leaves the list empty.
                DisposeFacNode(node, 1u);
            }
        }
        finally
        {
            if (locked)
            {
                LeaveStdLock(lockId);
            }
        }
    }

    internal static unsafe void* DisposeFacNode(std._Fac_node* instance, uint flags)
    {
        DestroyFacNode(instance);
        if ((flags & 1u) != 0u)
        {
            delete(instance);
        }
        return instance;
    }

    internal static unsafe void RegisterCleanupAtExit()
    {
        // The address of RunCleanupAtExit is passed as a function pointer, so facet cleanup runs
        // through the app-domain at-exit list.
        _atexit_m_appdomain((delegate*<void>)&RunCleanupAtExit);
    }

    internal static void RunCleanupAtExit()
    {
        RunFacetCleanup();
    }

    internal static unsafe std.CppString* AssignStringFrom(std.CppString* target, std.CppString* source)
    {
        // The target is tidied first and then assigned from source with offset 0 and count
        // ulong.MaxValue.
        TidyString(target, false, 0ul);
        AssignString(target, source, 0ul, ulong.MaxValue);
        return target;
    }

    internal static unsafe void ResetString(std.CppString* target)
    {
        TidyString(target, true, 0ul);
    }

    internal static unsafe std.CppAllocator* AssignAllocator(std.CppAllocator* target, std.CppAllocator* source)
    {
        // Copies nothing and returns target unchanged.
        return target;
    }

    internal static unsafe char* AllocateWideChars(std.CppAllocator* allocator, ulong count)
    {
        // The allocator argument is not used; only count reaches AllocateCharBuffer.
        return AllocateCharBuffer(count, 0L);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe System.ValueType GetAtExitLockHandle()
    {
        // A zero field means no lock handle exists, and null is returned. Otherwise the stored
        // value is rebuilt into a GCHandle and returned boxed, which is why the return type is
        // ValueType.
        if (AtExitLockHandle != 0L)
        {
            System.IntPtr ptr = new System.IntPtr(AtExitLockHandle);
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(ptr);
        }
        return null;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ConstructAtExitLock(object value)
    {
        // The field is cleared before SetAtExitLock runs, so it starts from no handle.
        AtExitLockHandle = 0L;
        SetAtExitLock(value);
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static bool IsAtExitLockInitialized()
    {
        return GetAtExitLock() != null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void IncrementAtExitLockDepth()
    {
        // The lock object is created lazily. The depth restarts at 0 whenever a new lock is built,
        // so the first call leaves the depth at 1.
        if (!IsAtExitLockInitialized())
        {
            ConstructAtExitLock(new object());
            AtExitLockDepth = 0;
        }
        AtExitLockDepth = AtExitLockDepth + 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void DecrementAtExitLockDepth()
    {
        // Paired with IncrementAtExitLockDepth. Two increments and then two decrements give depths
        // 2, 1, 0, and the lock is destroyed on the second decrement.
        AtExitLockDepth = AtExitLockDepth - 1;
        if (AtExitLockDepth == 0)
        {
            DestructAtExitLock();
        }
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterAtExitLock()
    {
        // The lock must already exist, because Monitor.Enter throws ArgumentNullException for a
        // null object.
        System.Threading.Monitor.Enter(GetAtExitLock());
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ExitAtExitLock()
    {
        // Must follow a matching EnterAtExitLock on the same thread, or Monitor.Exit throws.
        System.Threading.Monitor.Exit(GetAtExitLock());
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static bool TryEnterAtExitLock()
    {
        // Enters only when the lock exists. The result tells the caller whether a matching exit is
        // owed.
        bool locked = false;
        if (IsAtExitLockInitialized())
        {
            EnterAtExitLock();
            locked = true;
        }
        return locked;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static bool TryExitAtExitLock()
    {
        // Mirrors TryEnterAtExitLock and exits only when the lock exists.
        bool unlocked = false;
        if (IsAtExitLockInitialized())
        {
            ExitAtExitLock();
            unlocked = true;
        }
        return unlocked;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static bool EnterScopeAndCheck()
    {
        // Raises the depth, creating the lock on first use, and then reports whether a lock object
        // is present.
        IncrementAtExitLockDepth();
        return IsAtExitLockInitialized();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ExitScope()
    {
        DecrementAtExitLockDepth();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (EnterScopeAndCheck())
        {
            // 256 bytes hold 32 entries of 8 bytes each, which matches the list size stored below.
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(buffer.ToPointer());
            // Begin and end start equal and encoded, which marks the exit list as empty.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32ul;
            // This variant returns 1 only when the scope check passed. The app-domain variant
            // below always returns 1.
            result = 1;
        }
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (EnterScopeAndCheck())
        {
            // Same 256-byte, 32-entry layout as _initatexit_m, kept in the app-domain exit list
            // fields.
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(buffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32ul;
        }
        return 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        // Resolves to the module that defines ThisModule, which is the module ResolveMethodPointer
        // resolves tokens in.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        System.IntPtr pointer;
        System.RuntimeMethodHandle methodHandle;
        System.ModuleHandle moduleHandle = GetThisModuleHandle();
        // The pointer value is treated as a metadata method token and truncated to int.
        // ResolveMethodHandle throws if the token does not name a method in this module.
        methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        // Returns the native entry point of the resolved method as a callable function pointer.
        pointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}

namespace std
{
    /// <summary>
    /// Size = 40 reserves 40 bytes even though only one 8-byte field is declared. The Module1
    /// string routines reach the remaining bytes through the pointer.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
    internal struct CppString
    {
        private long Storage;

        public static unsafe void AssignFrom(CppString* target, CppString* source)
        {
            // Delegates to AssignStringFrom, which tidies the target before copying.
            Module1.AssignStringFrom(target, source);
        }

        public static unsafe void Destroy(CppString* target)
        {
            // Delegates to ResetString, which calls TidyString with true.
            Module1.ResetString(target);
        }
    }

    /// <summary>
    /// Has no fields, so assignment between two allocators changes nothing.
    /// </summary>
    internal struct CppAllocator
    {
        public static unsafe void AssignFrom(CppAllocator* target, CppAllocator* source)
        {
            Module1.AssignAllocator(target, source);
        }
    }
}
