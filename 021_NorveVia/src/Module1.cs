/*
 * Gathers the helpers that connect the C++ module's native structures to managed code. Win32 calls
 * are wrapped so that a raw code is stored in system_result_t by SetSystemResultCode and later
 * mapped to an HRESULT by ConvertWin32ErrorToHResult. Owner pointers are moved by clearing the
 * source first, and buffers are released through FreeHeapBlock on the process heap. Managed
 * objects travel inside native holders as GCHandle values in m_handle. Loading and unloading share
 * the counter arp and the static flags: LoadCppModule counts an instance, OnUnloadEvent or
 * ReleaseLoadFailure uncounts it, and whichever brings it to zero calls cbv.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

using g;
using ui.services;

using hr = System.Int32;
using PCWSTR = System.Char;

internal unsafe partial class Module1
{
    /// <summary>
    /// Interlocked.Exchange in OnUnloadEvent flips this from 0 to 1, so only one unload event does
    /// the work. FixedAddressValueType keeps each of these statics at a fixed address.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadHandled;
    /// <summary>
    /// initProgress, loadProgress, unloadProgress and finalProgress are set back to Progress.x00 by
    /// their Reset methods.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress initProgress;
    [FixedAddressValueType]
    internal static Progress loadProgress;
    /// <summary>
    /// OnUnloadEvent does nothing while this is zero, and ResetRegistrationCount sets it back to
    /// zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int handlerRegistrationCount;
    [FixedAddressValueType]
    internal static bool startupCompleted;
    [FixedAddressValueType]
    internal static Progress unloadProgress;
    [FixedAddressValueType]
    internal static Progress finalProgress;
    /// <summary>
    /// _initatexit_app_domain sets this equal to __onexitbegin_app_domain, so the list starts
    /// empty. Both hold the encoded value from EncodePointer, not a raw address.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// When non-null, GetManagedValue reads this as a GCHandle pointer. SetManagedValue clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static void* managedHandleValue;
    /// <summary>
    /// Counts EnterNestedScope calls that ExitNestedScope has not yet matched. It restarts at 0
    /// when the lock object is first created.
    /// </summary>
    [FixedAddressValueType]
    internal static int nestingDepth;
    /// <summary>
    /// Slot capacity of the app-domain exit list: 32 after initialization, which matches the
    /// 256-byte block at 8 bytes a slot.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Reverses EncodePointer. The exit-list start pointers stored by the _initatexit methods are
    /// encoded and must pass through this before they are dereferenced.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Passes ptr and 1 to ccw and returns its result. ReleaseReferenceUint makes the same call
    /// shape through ccx, and WaitOnHyLock repeats that ccx call.
    /// </summary>
    internal static uint AddReferenceUint(uint* ptr) { return ccw(ptr, 1); }

    internal static uint ReleaseReferenceUint(uint* ptr) { return ccx(ptr, 1); }

    internal static void DestroyExceptionPtr(std.exception_ptr* a) { __ExceptionPtrDestroy(a); }
    internal static std.exception_ptr* AssignExceptionPtr(std.exception_ptr* a, std.exception_ptr* _Rhs) { __ExceptionPtrAssign(a, _Rhs); return a; }

    /// <summary>
    /// Takes a memory order and does nothing, so no barrier comes from this call.
    /// </summary>
    internal static void CompilerFence(std.memory_order _Order) { }

    /// <summary>
    /// HeapAlloc with flags 0 returns memory that is not zeroed, and it returns null on failure.
    /// FreeTextBuffer, the FreeSizedBlock variants, FreeRttiAddress, DestroyNmObject and the
    /// buffer-releasing Release*Handle helpers all free through FreeHeapBlock on this same heap. So
    /// the blocks they receive must come from this heap.
    /// </summary>
    internal static void* AllocateHeapBlock(ulong size) { return HeapAlloc(GetProcessHeap(), 0, size); }
    internal static void FreeHeapBlock(void* ptr) { HeapFree(GetProcessHeap(), 0, ptr); }

    internal static void DestroyExceptionIterator(eka.exception_stack_iterator* a) { __ExceptionPtrDestroy(a); }
    /// <summary>
    /// Stores the raw code 87, not an HRESULT. ConvertWin32ErrorToHResult later turns 87 into
    /// -2147483578.
    /// </summary>
    internal static eka.windows.system_result_t* SetInvalidArgumentResult(eka.windows.system_result_t* a) { SetSystemResultCode(a, (uint)87); return a; }

    /// <summary>
    /// The handle is written even on failure, where it is null. GetLastError is read directly after
    /// LoadLibraryW, before any other call can replace the thread's error. A stored code of 0 means
    /// success.
    /// </summary>
    internal static eka.windows.system_result_t* LoadLibraryResult(eka.windows.system_result_t* a, PCWSTR* fileName, HINSTANCE__** handle)
    {
        uint resultCode;
        HINSTANCE__* result = LoadLibraryW(fileName);
        *handle = result;
        resultCode = (result != null) ? ((uint)0) : GetLastError();
        SetSystemResultCode(a, resultCode);
        return a;
    }

    /// <summary>
    /// FreeLibrary returns nonzero on success, which records 0. A zero return records the thread's
    /// last error instead.
    /// </summary>
    internal static eka.windows.system_result_t* FreeLibraryResult(eka.windows.system_result_t* a, HINSTANCE__* handle)
    {
        uint resultCode;
        resultCode = (FreeLibrary(handle) != 0) ? ((uint)0) : GetLastError();
        SetSystemResultCode(a, resultCode);
        return a;
    }

    /// <summary>
    /// Same pattern as LoadLibraryResult, but GetModuleHandleW does not load anything. A null
    /// handle with a nonzero code therefore means the module was not already loaded.
    /// </summary>
    internal static eka.windows.system_result_t* GetModuleHandleResult(eka.windows.system_result_t* a, PCWSTR* fileName, HINSTANCE__** handle)
    {
        uint resultCode;
        HINSTANCE__* result = GetModuleHandleW(fileName);
        *handle = result;
        resultCode = (result != null) ? ((uint)0) : GetLastError();
        SetSystemResultCode(a, resultCode);
        return a;
    }

    /// <summary>
    /// Records 0 whatever handle is passed.
    /// </summary>
    internal static eka.windows.system_result_t* SetSuccessResult(eka.windows.system_result_t* a, HINSTANCE__* handle)
    {
        SetSystemResultCode(a, (uint)0);
        return a;
    }

    internal static void ReleaseTraceInfo(eka.eu* a) { ayi((eka.detail.gi*)a); }

    internal static void ReleaseTraceJob(eka.ey* a) { ayj((eka.detail.gj*)a); }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsWindows8OrLater() { return awa() >= 1538; }

    /// <summary>
    /// Task.Result blocks the calling thread until m_taskCompletionSource completes. If the task
    /// faulted, it throws an AggregateException. On a thread that the completion itself waits on,
    /// it waits indefinitely.
    /// </summary>
    internal static NorveVia.Kis.UI.RemoteServicesHolderStruct* GetRemoteServicesHolder()
    {
        return NorveVia.Kis.UI.RemoteServicesHolder.m_taskCompletionSource.Task.Result.get();
    }

    /// <summary>
    /// Returns the previous *value and stores *newValue. newValue is left as it was, so both
    /// locations now hold the same pointer. ExchangeVoidPointer does the same for untyped pointers.
    /// </summary>
    internal static sbyte* ExchangeStringPointer(sbyte** value, sbyte** newValue)
    {
        sbyte* oldValue = *value;
        *value = *newValue;
        return oldValue;
    }

    internal static void* ExchangeVoidPointer(void** value, void** newValue)
    {
        void* oldValue = *value;
        *value = *newValue;
        return oldValue;
    }

    /// <summary>
    /// Returns the previous id and leaves 0 in *value. newValue is not read.
    /// </summary>
    internal static eka.typeid_t ExchangeTypeId(eka.typeid_t* value, eka.mpl_v2.fg* newValue)
    {
        eka.typeid_t oldValue = *value;
        *value = 0;
        return oldValue;
    }

    /// <summary>
    /// Only a bjb result of 0 counts as equal. Any other value, negative or positive, gives false.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool AreEqualPaths(eka.types.ew* a, eka.types.ew* b) { return ((bjb(a, b) == 0) ? ((int)1) : ((int)0)) != 0; }

    /// <summary>
    /// A default storage instance is passed by value, and the HRESULT from bes is returned
    /// unchanged.
    /// </summary>
    internal static hr GetStartDirectoryResult(eka.types.em* path)
    {
        eka.windows.filesystem.detail.GetStartDirectoryImpl storage = default;
        return bes(path, storage);
    }

    /// <summary>
    /// Transfers the tracer. tracer-&gt;m_ptr is cleared before a takes the pointer, so afterwards
    /// only a holds it and releasing tracer releases nothing.
    /// </summary>
    internal static eka.TracerProvider* MoveTracerProvider(eka.TracerProvider* a, eka.eo* tracer)
    {
        eka.ITracer* value = tracer->m_ptr;
        tracer->m_ptr = null;
        a->m_ptr = PassThroughTracer(value);
        return a;
    }

    internal static PCWSTR* GetPathBuffer(eka.types.em* @in, eka.text.detail.fv* buffer) { return @in->m_buffer; }

    /// <summary>
    /// ToString("F") gives the member name, a comma-separated list of names for combined flag
    /// values, or the number. The text is copied to unmanaged UTF-16 memory for bnd and freed right
    /// after, so bnd must be done with the pointer before it returns.
    /// </summary>
    internal static eka.detail.TraceStream2* WriteGuiStartMode(eka.detail.TraceStream2* ts, NorveVia.Kis.UI.Services.GuiStartMode guiStartMode)
    {
        var valueAsString = Marshal.StringToHGlobalUni(guiStartMode.ToString("F"));
        bnd(ts, (PCWSTR*)valueAsString);
        Marshal.FreeHGlobal(valueAsString);
        return ts;
    }

    /// <summary>
    /// A null m_ptr means there is nothing to release. Otherwise cdn receives the pointer.
    /// ReleaseFxHandle and ReleaseNkHandle follow the same null check with cdo and bvd.
    /// </summary>
    internal static void ReleaseFzHandle(eka.fz* a)
    {
        eka.detail.gc* value = a->m_ptr;
        if (value != null)
        {
            cdn(value);
        }
    }

    internal static void ReleaseFxHandle(eka.fx* a)
    {
        eka.detail.gd* value = a->m_ptr;
        if (value != null)
        {
            cdo(value);
        }
    }

    internal static void DeleteGuardBuffer(msclr.interop.details.gf* a) { cdx(a->m_ptr); }

    internal static void FreeTextBuffer(eka.text.detail.fv* a)
    {
        void* value = a->m_buffer;
        if (value != null)
        {
            FreeHeapBlock(value);
        }
    }

    internal static void CloseRegistryKeyIfOpen(eka.detail.ex* a)
    {
        HKEY__* value = a->m_ptr;
        if (value != null)
        {
            ConvertWin32ErrorToHResult((uint)RegCloseKey(value));
        }
    }

    internal static void NoOpRelease(eka.gh* a) { }

    /// <summary>
    /// If a trace stream is attached, the exception is written to it first. The code from bpp is
    /// kept only when it is negative. Zero or any positive value becomes -2147483310, so the result
    /// is always negative: bpp returning 1 gives -2147483310, and returning -5 gives -5.
    /// </summary>
    internal static hr ConvertExceptionToHResult(eka.detail.es* a, eka.exception* e)
    {
        eka.detail.TraceStream2* value = a->m_ptr;
        if (value != null)
        {
            cdi(value, e);
        }
        hr exceptionResult = bpp(e);
        return (exceptionResult < 0) ? exceptionResult : -2147483310;
    }

    /// <summary>
    /// Unlike ConvertExceptionToHResult, this reads no code from e. After the optional trace, the
    /// result is -2147483311 every time.
    /// </summary>
    internal static hr ConvertManagedExceptionToHResult(eka.detail.es* a, eka.Exception* e)
    {
        eka.detail.TraceStream2* value = a->m_ptr;
        if (value != null)
        {
            cdi(value, e);
        }
        return (-2147483311);
    }

    /// <summary>
    /// Same rule as ConvertExceptionToHResult. The code is taken through
    /// GetResultCodeExceptionHResult, which itself calls bpp.
    /// </summary>
    internal static hr ConvertResultCodeExceptionToHResult(eka.detail.es* a, eka.ResultCodeException* e)
    {
        eka.detail.TraceStream2* value = a->m_ptr;
        if (value != null)
        {
            cdi(value, (eka.Exception*)(e));
        }
        hr exceptionResult = GetResultCodeExceptionHResult(e);
        return (exceptionResult < 0) ? exceptionResult : -2147483310;
    }

    internal static eka.ITracer* GetTracerPointer(eka.eo* a) { return a->m_ptr; }

    internal static eka.eo* ClearTracerPointer(eka.eo* a) { a->m_ptr = null; return a; }

    /// <summary>
    /// bvw receives the address 192 bytes past m_ptr, not m_ptr itself, and only when m_ptr is
    /// non-null.
    /// </summary>
    internal static void ReleaseFmHandle(eka.fm* a)
    {
        void* value = a->m_ptr;
        if (value != null)
        {
            bvw((byte*)value + 192);
        }
    }

    internal static PCWSTR* GetEwPath(eka.types.ew* a) { return a->m_buffer; }

    internal static PCWSTR* GetEmPath(eka.types.em* a) { return a->m_buffer; }

    internal static PCWSTR* GetEmPathAlt(eka.types.em* a) { return a->m_buffer; }

    internal static void NoOpDestroy(std.gy* a) { }

    internal static void DestroyPropertyBag(eka.property_bag* a) { bwf((eka.types.fh*)a); }

    internal static hr ComparePaths(eka.types.em* a, eka.types.em* b) { return bjf(a, b); }

    internal static hr ComparePathWithBuffer(eka.types.em* a, PCWSTR** b)
    {
        PCWSTR* value = *b;
        return bkg(a, value);
    }

    internal static sbyte* GetDsString(eka.types.ds* r) { return r->m_buffer; }

    internal static eka.property* GetFirstProperty(eka.types.fh* r) { return GetFhProperty(r); }

    internal static eka.property* GetLastProperty(eka.types.fh* r) { return bzt(r); }

    /// <summary>
    /// Exposes inPath's buffer, not a copy, so the pointer is valid only while inPath keeps that
    /// buffer. The result is always 0.
    /// </summary>
    internal static hr CopyPathOut(eka.types.em* inPath, PCWSTR** outPath)
    {
        *outPath = GetEmStringPointer(inPath);
        return 0;
    }

    internal static PCWSTR* PassThroughPath(PCWSTR* path) { return path; }

    /// <summary>
    /// Reinterprets the address of inPath as the character pointer, so the characters are read from
    /// the object's own bytes. CopyCdPathOut does the same.
    /// </summary>
    internal static hr CopyBwPathOut(d.bw* inPath, PCWSTR** outPath)
    {
        *outPath = (PCWSTR*)(inPath);
        return 0;
    }

    internal static hr CopyCdPathOut(d.cd* inPath, PCWSTR** outPath)
    {
        *outPath = (PCWSTR*)(inPath);
        return 0;
    }

    internal static eka.types.eg* ForwardStreamArg(eka.types.eg* _Arg) { return (_Arg); }

    internal static eka.fx* AttachFxReference(eka.fx* a, eka.attach_ref_t _, eka.detail.ge* p)
    {
        a->m_ptr = PassThroughGe(p);
        return a;
    }

    internal static eka.ITracer** ForwardTracerPointerPointer(eka.ITracer** _Arg) { return (_Arg); }

    internal static eka.trace.dont_ever_use_this_namespace.TraceState* ForwardTraceState(eka.trace.dont_ever_use_this_namespace.TraceState* _Arg) { return (_Arg); }

    internal static eka.fz* AttachFzReference(eka.fz* a, eka.attach_ref_t _, eka.detail.hm* p)
    {
        a->m_ptr = PassThroughHm(p);
        return a;
    }

    internal static int* ReinterpretSourceAsInt(std.hn* _Source) { return ((int*)(_Source)); }

    /// <summary>
    /// _atexit_m receives the address of bdi to run at exit. RegisterCapAtExit does the same for
    /// cap.
    /// </summary>
    internal static void RegisterAtExitDelegate()
    {
        _atexit_m((delegate*<void>)&bdi);
    }

    internal static void FreeTextHolderBuffer(eka.text.detail.hl* a)
    {
        void* value = a->m_buffer;
        if (value != null)
        {
            FreeHeapBlock(value);
        }
    }

    internal static ui.services.memory_control.IMemoryPrefetcher** GetMemoryPrefetcherPointer(eka.ga* a) { return ((ui.services.memory_control.IMemoryPrefetcher**)(a)); }

    internal static eka.ga* ClearGaHandle(eka.ga* a) { a->m_ptr = null; return a; }

    internal static eka.trace.dont_ever_use_this_namespace.ITraceStateProvider** GetTraceStateProviderPointer(eka.fw* a) { return ((eka.trace.dont_ever_use_this_namespace.ITraceStateProvider**)(a)); }

    internal static eka.fw* ClearFwHandle(eka.fw* a) { a->m_ptr = null; return a; }

    internal static product_platform.traces.ITraceControl** GetTraceControlPointer(eka.ft* a) { return ((product_platform.traces.ITraceControl**)(a)); }

    internal static eka.ft* ClearFtHandle(eka.ft* a) { a->m_ptr = null; return a; }

    /// <summary>
    /// Frees m_buffer from the process heap only when bga reports true. Otherwise the buffer is
    /// left alone. ReleaseEhHandle reuses this method, and ReleaseDqHandle and ReleaseDpHandle
    /// follow the same pattern with blu and blv.
    /// </summary>
    internal static void ReleaseDnHandle(eka.dn* a)
    {
        if (bga(a))
        {
            FreeHeapBlock(a->m_buffer);
        }
    }

    internal static PCWSTR* GetEmBuffer(eka.types.em* a) { return a->m_buffer; }

    internal static void NoOpBxtyDestroy(std.he._Bxty* a) { }

    /// <summary>
    /// Same transfer as MoveTracerProvider: source is emptied first, then target takes the pointer.
    /// </summary>
    internal static eka.abi_v1_allocator* MoveAbiV1Allocator(eka.abi_v1_allocator* target, eka.abi_v1_allocator* source)
    {
        eka.IAllocator* value = source->m_ptr;
        source->m_ptr = null;
        target->m_ptr = PassThroughAllocator(value);
        return target;
    }

    /// <summary>
    /// Runs bdq on the object, then frees its 24 bytes only when bit 0 of flags is set. It returns
    /// a either way, so after a freeing call the returned pointer must not be dereferenced.
    /// </summary>
    internal static void* DeleteHmObject(eka.detail.hm* a, uint flags)
    {
        bdq((eka.detail.gc*)a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 24);
        }
        return (a);
    }

    internal static void DestroyIiObject(eka.mpl_v2.ii* a) { cdr((eka.je*)a); }

    internal static void DestroyIjObject(eka.mpl_v2.ij* a) { cds((eka.jf*)a); }

    internal static eka.abi_v2_allocator* PassThroughAbiV2Allocator(eka.abi_v2_allocator* _Arg) { return (_Arg); }

    internal static sbyte* GetBtString(eka.bt* r) { return r->m_buffer; }

    internal static eka.IAllocator* PassThroughAllocator(eka.IAllocator* @object) { return @object; }

    internal static eka.IServiceLocator* PassThroughServiceLocator(eka.IServiceLocator* @object) { return @object; }

    internal static services.prague_facade.IPragueTmFacade* PassThroughTmFacade(services.prague_facade.IPragueTmFacade* @object) { return @object; }

    internal static eka.gl* PassThroughGl(eka.gl* @object) { return ((eka.gl*)(@object)); }

    internal static eka.IObject* CastTracerToObject(eka.ITracer* @object) { return ((eka.IObject*)(@object)); }

    internal static eka.IObject* CastTraceControlToObject(product_platform.traces.ITraceControl* @object) { return ((eka.IObject*)(@object)); }

    internal static hr CopyCharPathToEm(PCWSTR* inPath, eka.types.em* outPath)
    {
        bcu(outPath, inPath, azn(inPath));
        return 0;
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsPathSeparator(PCWSTR ch) { return ('\\' == (ch)) || ('/' == (ch)); }

    internal static PCWSTR* GetEmPathBuffer(eka.types.em* path) { return GetEmRawString(path); }

    internal static threads.IThreadPriorityController* PassThroughPriorityController(threads.IThreadPriorityController* @object) { return @object; }

    internal static eka.ITracer* PassThroughTracer(eka.ITracer* @object) { return @object; }

    internal static eka.abi_v2_allocator* PassThroughAbiV2AllocatorAlt(eka.abi_v2_allocator* _Arg) { return (_Arg); }

    internal static eka.detail.ge* PassThroughGe(eka.detail.ge* @object) { return @object; }

    /// <summary>
    /// n is ignored because HeapFree needs only the pointer. FreeSizedBlockAlt and
    /// FreeSizedBlockTwo behave the same.
    /// </summary>
    internal static void FreeSizedBlock(void* ptr, ulong n) { FreeHeapBlock(ptr); }

    internal static eka.ITracer* CastGeToTracer(eka.detail.ge* @object) { return ((eka.ITracer*)(@object)); }

    internal static void FreeSizedBlockAlt(void* ptr, ulong n) { FreeHeapBlock(ptr); }

    internal static eka.detail.hm* PassThroughHm(eka.detail.hm* @object) { return @object; }

    /// <summary>
    /// Asks bkh for one element more than *_Capacity, then sets *_Capacity back. The caller sees
    /// its own value while the block has a spare element: for 15, bkh is called with 16, and
    /// *_Capacity reads 15 again on return.
    /// </summary>
    internal static PCWSTR* AllocateCapacityBuffer(std.hf* _Al, ulong* _Capacity)
    {
        ulong alignment = (*_Capacity)+ 1; *_Capacity = alignment; PCWSTR* result = bkh(_Al, alignment); *_Capacity = *_Capacity - 1;
        return result;
    }

    internal static eka.detail.hm* PassThroughHmAlt(eka.detail.hm* _Arg) { return (_Arg); }

    internal static eka.detail.ge* PassThroughGeAlt(eka.detail.ge* _Arg) { return (_Arg); }

    /// <summary>
    /// Returns at once when the first ccz call gives anything but 1. Otherwise it calls ccz up to
    /// agh - 1 more times, returning as soon as one gives something else. After that it sleeps 1 ms
    /// between calls until ccz stops returning 1. With agh of 1 the spin loop is skipped and it
    /// goes straight to sleeping.
    /// </summary>
    internal static void WaitForLockRelease(eka.gh* a)
    {
        uint spinCount = agh;
        if (1 == ccz(a->m_backoff_state, 1))
        {
            while (0 != (--spinCount))
            {
                if (1 != ccz(a->m_backoff_state, 1))
                {
                    return;
                }
            }
            do { Sleep(1); } while (1 == ccz(a->m_backoff_state, 1));
        }
    }

    internal static void ResetGtObject(eka.types.gt* a) { byw((eka.types.hu*)a, 0, 0); }

    internal static void ResetGsObject(eka.types.gs* a) { byy((eka.types.ht*)a, 0, 0); }

    internal static void ResetIaObject(eka.types.ia* a) { biw(a); }

    internal static void ResetIcObject(eka.types.ic* a) { biy(a); }

    /// <summary>
    /// Returns 0x7FFFFFFFFFFFFFFE whatever a is. ComputeGrowCapacity uses the same bound to decide
    /// whether doubling is allowed.
    /// </summary>
    internal static ulong GetMaxSize(std.dm* a) { return (0x7FFFFFFFFFFFFFFE); }

    internal static void DestroyCheckResultFailedException(eka.CheckResultFailedException* a) { bpw((eka.ResultCodeException*)a); }

    internal static void DestroyCheckFailedException(eka.CheckFailedException* a) { bpt((eka.Exception*)a); }

    internal static void DestroyJgObject(eka.jg* a) { bpw((eka.ResultCodeException*)a); }

    internal static void DestroyJhObject(eka.jh* a) { bpt((eka.Exception*)a); }

    internal static PCWSTR* GetCharPointerValue(PCWSTR** path) { return *path; }

    internal static avpmain.IServiceUsingLatestBinaries* CastHmToServiceUsingLatestBinaries(eka.detail.hm* @object) { return ((avpmain.IServiceUsingLatestBinaries*)(@object)); }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsPathSeparatorChar([MarshalAs(UnmanagedType.U2)] PCWSTR ch) { return ('\\' == (ch)) || ('/' == (ch)); }

    /// <summary>
    /// Reads only the first byte at path, so a zero first byte counts as empty without measuring a
    /// length. IsEmptyUshortPath does the same with the first 16-bit unit.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsEmptySbytePath(d.u* path) { return *(sbyte*)path == 0; }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsEmptyUshortPath(d.cf* path) { return *(ushort*)path == 0; }

    internal static eka.module_information* MoveModuleInformationRange(eka.module_information* begin, eka.module_information* end, eka.module_information* @out)
    {
        eka.module_information* result = bkr(begin, end, @out);
        bkb(begin, end);
        return result;
    }

    internal static PCWSTR* GetEwBuffer(eka.types.ew* a) { return a->m_buffer; }

    /// <summary>
    /// *b is copied into a local and passed to bmd by value, so bmd works on a copy of the string
    /// object.
    /// </summary>
    internal static hr CompareFiWithBt(eka.fi* a, eka.bt* b)
    {
        eka.bt rightSide = (*b);
        return bmd((eka.detail.hh*)a, rightSide);
    }

    internal static PCWSTR* GetEmCvc(eka.types.em* r) { return GetEmStringPointer(r); }

    internal static PCWSTR* GetEmAzg(eka.types.em* r) { return azg(r); }

    internal static PCWSTR* GetEmRawString(eka.types.em* r) { return r->m_buffer; }

    internal static void DestroyJsModuleInformation(eka.detail.js* a) { bpg((eka.module_information*)a); }

    internal static PCWSTR* GetEmStringPointer(eka.types.em* r) { return r->m_buffer; }

    /// <summary>
    /// The thresholds 127, 2047, 65535 and 1114111 are the one- to four-byte limits of UTF-8. For
    /// example, 233 gives 2 and 8364 gives 3. Values above 1114111 count as 1 byte, and values in
    /// the range 55296 to 57343 are not singled out, so they get 3.
    /// </summary>
    internal static ulong GetUtf8ByteCount(uint src)
    {
        return (ulong)((src <= 127u) ? (1) :
            ((src <= 2047u) ? (2) :
                ((src <= 65535u) ? (3) :
                    ((src <= 1114111u) ? (4) : 1))));
    }

    internal static void ReleaseDqHandle(eka.dq* a)
    {
        if (blu(a))
        {
            FreeHeapBlock(a->m_buffer);
        }
    }

    internal static void ReleaseDpHandle(eka.dp* a)
    {
        if (blv(a))
        {
            FreeHeapBlock(a->m_buffer);
        }
    }

    /// <summary>
    /// Same shape as DeleteHmObject, with bpg as the cleanup and 112 bytes freed when bit 0 of
    /// flags is set.
    /// </summary>
    internal static void* DeleteModuleInformation(eka.module_information* a, uint flags)
    {
        bpg(a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 112);
        }
        return (a);
    }

    internal static PCWSTR* GetCharPointerRef(PCWSTR** r) { return *r; }

    internal static PCWSTR* GetCharPointerRefAlt(PCWSTR** r) { return bmg(r); }

    internal static sbyte* GetSbytePointerRef(sbyte** r) { return *r; }

    internal static sbyte* GetSbytePointerRefAlt(sbyte** r) { return bmh(r); }

    internal static sbyte* AllocateSbyteBlock(ulong n) { return ((sbyte*)(AllocateHeapBlock(n))); }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsEmSameBuffer(eka.types.em* r)
    {
        PCWSTR* str = azg(r);
        return GetEmStringPointer(r) == str;
    }

    /// <summary>
    /// Doubles the capacity when n is smaller than it and the capacity is at most
    /// 0x7FFFFFFFFFFFFFFE, so the product stays within ulong. Otherwise it adds n. The sum then
    /// goes through RoundUpCapacity: capacity 10 with n 3 gives 20, then 22, and capacity 10 with n
    /// 15 gives 25, then 26.
    /// </summary>
    internal static ulong ComputeGrowCapacity(ulong capacity, ulong n)
    {
        ulong newCapacity = ((capacity <= (0x7FFFFFFFFFFFFFFE)) && (n < capacity)) ? (capacity * 2) : (capacity + n);
        return RoundUpCapacity(newCapacity);
    }

    /// <summary>
    /// char values compare as unsigned UTF-16 code units, with no culture or case rules. The
    /// comparer argument c is not used, and CompareWideCharsThreeWay is identical.
    /// </summary>
    internal static hr CompareCharsThreeWay(eka.bn.compare_chars_3way* c, PCWSTR lhs, PCWSTR rhs)
    {
        return (lhs == rhs) ? 0 : ((lhs < rhs) ? (-1) : (1));
    }

    /// <summary>
    /// Gives the even value at n + 2 or just below it, which is always at least n + 1: 20 gives 22,
    /// and 21 also gives 22.
    /// </summary>
    internal static ulong RoundUpCapacity(ulong n) { return n + 2 - ((n + 2) & 1); }

    internal static hr CompareWideCharsThreeWay(eka.dc.compare_chars_3way* c, [MarshalAs(UnmanagedType.U2)] PCWSTR lhs, [MarshalAs(UnmanagedType.U2)] PCWSTR rhs)
    {
        return (lhs == rhs) ? 0 : ((lhs < rhs) ? (-1) : (1));
    }

    /// <summary>
    /// Both bytes are compared unsigned, so bytes with the high bit set sort after ASCII. lhs -1,
    /// that is 0xFF, against rhs 65 gives 1, where a signed comparison would give -1.
    /// </summary>
    internal static hr CompareByteCharsThreeWay(eka.bt.compare_chars_3way* c, sbyte lhs, sbyte rhs)
    {
        return (lhs == rhs) ? 0 : (((byte)(lhs) < (byte)(rhs)) ? (-1) : (1));
    }

    internal static eka.IObject* PassThroughObject(eka.IObject* a) { return a; }

    internal static eka.detail.TraceFinalizer_Ignore* PassThroughTraceFinalizer(eka.detail.TraceFinalizer_Ignore* a,
        eka.detail.TraceLevelTester* _, sbyte* __, hr ___)
    {
        return a;
    }

    internal static eka.detail.TraceStreamProxy* AttachTraceBuffer(eka.detail.TraceStreamProxy* a, eka.detail.TraceBufferHolder* holder)
    {
        bmy((eka.detail.TraceStream2*)a, holder);
        return a;
    }

    internal static eka.detail.TraceStream2* CastProxyToTraceStream(eka.detail.TraceStreamProxy* a) { return (eka.detail.TraceStream2*)a; }

    /// <summary>
    /// Listed Win32 codes get fixed HRESULTs, and several codes can share one result, such as 3, 53
    /// and 267. An unlisted code with any of its upper 16 bits set is treated as an HRESULT and
    /// goes to ConvertFacilityWin32Hresult. Any other code is ORed with -2147024896, which sets the
    /// top bit and facility 7 above the 16-bit code, so 1000 becomes -2147023896.
    /// </summary>
    internal static hr ConvertWin32ErrorToHResult(uint value)
    {
        switch (value)
        {
        case 0:
            return 0;
        case 1:
        case 50:
            return -2147483582;
        case 2:
            return -2147417854;
        case 3:
        case 53:
        case 267:
            return -2147417853;
        case 5:
            return -2147483579;
        case 6:
            return -2147417855;
        case 8:
            return -2147483583;
        case 21:
            return -2147483549;
        case 24:
            return -2147483556;
        case 31:
            return -2147483573;
        case 32:
        case 33:
            return -2147417852;
        case 80:
        case 183:
            return -2147417851;
        case 87:
        case 160:
            return -2147483578;
        case 111:
        case 122:
        case 234:
            return -2147483580;
        case 112:
            return -2147483550;
        case 123:
            return -2147417847;
        case 126:
            return -2147417838;
        case 127:
            return -2147417849;
        case 193:
            return -2147417833;
        case 393:
            return -2147417836;
        case 637:
            return -2147417837;
        case 995:
            return -2147483567;
        case 1168:
            return -2147483572;
        case 1247:
            return -2147483545;
        case 1347:
            return -2147417840;
        case 1413:
            return -2147483554;
        case 1450:
            return -2147483540;
        case 1460:
            return -2147483103;
        case 1630:
            return -2147483555;
        case 14001:
            return -2147417848;
        }
        if (0 != (value & 0xFFFF0000))
        {
            return ConvertFacilityWin32Hresult((int)value);
        }
        return (hr)value | -2147024896;
    }

    /// <summary>
    /// Only negative values whose facility bits equal 7 are unwrapped: their low 16 bits go through
    /// the table again, so 0x80070005 becomes 5 and then -2147483579. Other negative values become
    /// -2147417856, and zero or positive ones become 0. The inner call cannot come back here,
    /// because its input is at most 65535.
    /// </summary>
    internal static hr ConvertFacilityWin32Hresult(int hr)
    {
        return ((hr < 0) ? (((hr & 0x0FFF0000) == 0x00070000) ? (ConvertWin32ErrorToHResult((uint)hr & 0xffff)) : (-2147417856)) : (0));
    }

    internal static hr GetLastErrorAsHResult() { return ConvertWin32ErrorToHResult(GetLastError()); }

    /// <summary>
    /// Keeps the raw Win32 code. Conversion to an HRESULT happens only when GetSystemResultHResult,
    /// its Alt twin or ConvertImplicitSystemResultToHResult reads it.
    /// </summary>
    internal static eka.windows.system_result_t* SetSystemResultCode(eka.windows.system_result_t* a, uint resultCode)
    {
        a->m_result_code = (hr)(resultCode);
        return a;
    }

    internal static hr GetSystemResultHResult(eka.windows.system_result_t* a) { return ConvertWin32ErrorToHResult((uint)a->m_result_code); }

    internal static hr GetSystemResultHResultAlt(eka.windows.system_result_t* a) { return ConvertWin32ErrorToHResult((uint)a->m_result_code); }

    internal static eka.windows.system_result_t* ClearSystemResult(eka.windows.system_result_t* a)
    {
        a->m_result_code = (hr)(0);
        return a;
    }

    /// <summary>
    /// Reads a as a system_result_t at the same address and maps its stored code.
    /// </summary>
    internal static hr ConvertImplicitSystemResultToHResult(eka.windows.detail.implicit_system_result_cast* a)
    {
        eka.windows.system_result_t* result = ((eka.windows.system_result_t*)(a));
        return ConvertWin32ErrorToHResult((uint)result->m_result_code);
    }

    internal static void FreeRttiAddress(eka.rtti.type_t* type, void* address)
    {
        FreeHeapBlock(address);
    }

    internal static void DestroyRttiAny(eka.rtti.any_t* a)
    {
        bom((eka.rtti.any_storage_t*)(a));
    }

    /// <summary>
    /// The first request uses 260 characters, and k doubles each time bpc leaves code 122: 520,
    /// then 1040, and so on, until bpc stores any other code.
    /// </summary>
    internal static eka.windows.system_result_t* GetModuleFileNameWithRetry(
        eka.windows.system_result_t* a, HINSTANCE__* module, eka.types.eg* name)
    {
        uint k = 260;
        bpc(a, module, 260, name);
        // The raw Win32 code is compared with 122, the code for a buffer that is too small.
        if (122 == a->m_result_code)
        {
            do
            {
                k = k * 2;
                bpc(a, module, k, name);
            } while (122 == a->m_result_code);
        }
        return a;
    }

    internal static void ReleaseEhHandle(eka.eh* a) { ReleaseDnHandle((eka.dn*)a); }

    internal static hr GetResultCodeExceptionHResult(eka.ResultCodeException* a) { return bpp((eka.exception*)a); }

    internal static void DestroyBadQueryInterfaceException(eka.BadQueryInterfaceException* a) { bpn((eka.exception*)a); }

    /// <summary>
    /// Maps the two enums member by member, with _eUNDEFINED and _eESS going to differently named
    /// members. Any other value throws ArgumentOutOfRangeException carrying the numeric value as
    /// the actual value.
    /// </summary>
    internal static NorveVia.Platform.UI.Shell.Services.ProductType ConvertProductType(ui.services.ProductType.Type productType)
    {
        switch (productType)
        {
        case ui.services.ProductType.Type._eUNDEFINED:
            return NorveVia.Platform.UI.Shell.Services.ProductType._eDALDARIO_INTERNET_SECURITY_UNDEFINED;

        case ui.services.ProductType.Type._eANTIVIRUS_BASE:
            return NorveVia.Platform.UI.Shell.Services.ProductType._eANTIVIRUS_BASE;

        case ui.services.ProductType.Type._eSAFE_PLACE:
            return NorveVia.Platform.UI.Shell.Services.ProductType._eSAFE_PLACE;

        case ui.services.ProductType.Type._eSAFE_KIDS:
            return NorveVia.Platform.UI.Shell.Services.ProductType._eSAFE_KIDS;

        case ui.services.ProductType.Type._eVPN:
            return NorveVia.Platform.UI.Shell.Services.ProductType._eVPN;

        case ui.services.ProductType.Type._eFILE_STORAGE:
            return NorveVia.Platform.UI.Shell.Services.ProductType._eFILE_STORAGE;

        case ui.services.ProductType.Type._eESS:
            return NorveVia.Platform.UI.Shell.Services.ProductType._eDALDARIO_SECURITY_FOR_WINDOWS_SERVER;

        default:
            throw new System.ArgumentOutOfRangeException(@"productType", (int)((productType)), string.Empty);
        }
    }

    /// <summary>
    /// Returns a new picker on each call; nothing is cached.
    /// </summary>
    internal static NorveVia.Kis.UI.DirectoryObjectPicker.IDirectoryObjectPicker CreateDirectoryObjectPicker()
    {
        return new NorveVia.Kis.UI.Services.DirectoryObjectPicker();
    }

    /// <summary>
    /// a is not used. bmz receives the stream, and the same stream is returned for chaining.
    /// </summary>
    internal static eka.detail.TraceStream2* SubmitTraceStream(eka.detail.TraceSubmitter* a, eka.detail.TraceStream2* traceStream)
    {
        bmz(traceStream);
        return traceStream;
    }

    internal static sbyte* PassThroughFile(sbyte* @file) { return @file; }

    internal static void ReleaseNkHandle(eka.nk* a)
    {
        nl* value = a->m_ptr;
        if (value != null)
        {
            bvd(value);
        }
    }

    /// <summary>
    /// m_handle holds a GCHandle converted to a pointer, and converting it back yields the target.
    /// The cast throws InvalidCastException if the target is of another type.
    /// GetAlertBlockerAction, GetAlertBlocker, GetStorageDeviceEventsAction and
    /// GetStorageDeviceEvents read their holders the same way.
    /// </summary>
    [SecuritySafeCritical]
    internal static NorveVia.Kis.UI.Services.PragueMessageDispatcher GetPragueMessageDispatcher(mz* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        return (NorveVia.Kis.UI.Services.PragueMessageDispatcher)handle.Target;
    }

    /// <summary>
    /// Frees the handle and nulls m_handle so that the released value does not stay in the holder.
    /// FreeNpGcHandle, FreeNqGcHandle, FreeNsGcHandle, FreeNtGcHandle and FreeHandleHolder do the
    /// same for their holders.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeMzGcHandle(mz* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        handle.Free();
        a->m_handle = null;
    }

    /// <summary>
    /// Allocates a new strong handle to r's target instead of sharing r's handle. a and r then each
    /// own one handle, and each must be freed separately.
    /// </summary>
    [SpecialName]
    internal static mz* CopyMzGcHandle(mz* a, mz* r)
    {
        IntPtr T = new IntPtr(r->m_handle);
        IntPtr handle;
        GCHandle handle2 = (GCHandle)T;
        handle = (IntPtr)GCHandle.Alloc(handle2.Target);
        a->m_handle = handle.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeNpGcHandle(np* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        handle.Free();
        a->m_handle = null;
    }

    internal static void FreeNqGcHandle(NorveVia.UI.Clr.nq* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        handle.Free();
        a->m_handle = null;
    }

    internal static hr QueryNrInterface(eka.detail.nr* a, uint iid, void** obj)
    {
        return bvo(a, iid, obj);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeNsGcHandle(ns* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        handle.Free();
        a->m_handle = null;
    }

    internal static void FreeNtGcHandle(NorveVia.UI.Clr.nt* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        handle.Free();
        a->m_handle = null;
    }

    internal static hr QueryNuInterface(eka.detail.nu* a, uint iid, void** obj)
    {
        return bvt(a, iid, obj);
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool HasEtHandle(eka.detail.et* a) { return ((a->m_buffer != null) ? (1) : (0)) != 0; }

    /// <summary>
    /// Closes m_buffer as a Win32 handle only when it is non-null. The HRESULT from
    /// CloseHandleResult is not passed on.
    /// </summary>
    internal static void ReleaseEtHandle(eka.detail.et* a)
    {
        if (HasEtHandle(a))
        {
            CloseHandleResult(a->m_buffer);
        }
    }

    /// <summary>
    /// Only the stored data pointer reaches buh; the copied type value is not used.
    /// </summary>
    internal static void DestroyRttiLambda(
        eka.rtti.detail.destroy_lambda* b, eka.rtti.dx* a, void** m_ptr)
    {
        void* data = *m_ptr;
        eka.rtti.dx type = *a;
        buh(data);
    }

    internal static eka.detail.hi* ReleaseHiHandle(eka.detail.hi* a)
    {
        baq((eka.hj*)a);
        return a;
    }

    /// <summary>
    /// bwi runs while the object is still intact, and then the object's own memory goes back to the
    /// process heap. So a must have been allocated from that heap.
    /// </summary>
    internal static void DestroyNmObject(eka.detail.nm* a)
    {
        bwi(a, 0);
        FreeHeapBlock(a);
    }

    [SecuritySafeCritical]
    internal static Action<NorveVia.Kis.UI.Services.AlertBlocker> GetAlertBlockerAction(np* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        return (Action<NorveVia.Kis.UI.Services.AlertBlocker>)handle.Target;
    }

    internal static NorveVia.Kis.UI.Services.AlertBlocker GetAlertBlocker(NorveVia.UI.Clr.nq* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        return (NorveVia.Kis.UI.Services.AlertBlocker)handle.Target;
    }

    [SecuritySafeCritical]
    internal static Action<NorveVia.Kis.UI.Services.StorageDeviceEvents> GetStorageDeviceEventsAction(ns* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        return (Action<NorveVia.Kis.UI.Services.StorageDeviceEvents>)handle.Target;
    }

    internal static NorveVia.Kis.UI.Services.StorageDeviceEvents GetStorageDeviceEvents(NorveVia.UI.Clr.nt* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        return (NorveVia.Kis.UI.Services.StorageDeviceEvents)handle.Target;
    }

    /// <summary>
    /// A nonzero CloseHandle return means success and maps to 0. On failure, the thread's last
    /// error goes through ConvertWin32ErrorToHResult.
    /// </summary>
    internal static hr CloseHandleResult(void* h) { return (CloseHandle(h)) != 0 ? (0) : (ConvertWin32ErrorToHResult(GetLastError())); }

    /// <summary>
    /// Calls ccx on the object's first bytes with 1 and runs cdz only when that returns 0. The ccx
    /// result is returned either way.
    /// </summary>
    internal static uint WaitOnHyLock(eka.detail.hy* a)
    {
        uint result = ccx((uint*)(a), 1);
        if (0 == result)
        {
            cdz();
        }
        return result;
    }

    internal static void NoOpUnknownVisitor(eka.rtti.Unknown* typeConcept,
        eka.rtti.type_t* type, void* begin, void* end)
    {
    }

    internal static void NoOpPointerVisitor(eka.rtti.Pointer* typeConcept,
        eka.rtti.type_t* type, void* begin, void* end)
    {
    }

    /// <summary>
    /// bft supplies the length first, then byl receives the same str address as a byte string of
    /// that length. The count returned is byl's.
    /// </summary>
    internal static ulong WriteFormattedString(eka.types.eg* os, eka.stream.format_options_t* options, eka.detail.ef* str)
    {
        ulong n = bft((eka.gm*)str); return byl(os, options, (sbyte*)(str), n);
    }

    internal static NorveVia.Kis.UI.Services.StorageDeviceEventsProxy* PassThroughStorageDeviceEventsProxy(NorveVia.Kis.UI.Services.StorageDeviceEventsProxy* @object)
    {
        return @object;
    }

    internal static NorveVia.Kis.UI.Services.AlertBlockerProxy* PassThroughAlertBlockerProxy(NorveVia.Kis.UI.Services.AlertBlockerProxy* @object)
    {
        return @object;
    }

    internal static void FreeSizedBlockTwo(void* ptr, ulong n)
    {
        FreeHeapBlock(ptr);
    }

    internal static eka.detail.nm* PassThroughNm(eka.detail.nm* @object)
    {
        return @object;
    }

    internal static ui.services.debug.IProductDebugger* PassThroughProductDebugger(ui.services.debug.IProductDebugger* @object)
    {
        return @object;
    }

    internal static ui.secure_desktop.ISecureDesktopLauncher* PassThroughSecureDesktopLauncher(ui.secure_desktop.ISecureDesktopLauncher* @object)
    {
        return @object;
    }

    internal static ui.services.ITrayService* PassThroughTrayService(ui.services.ITrayService* @object)
    {
        return @object;
    }

    /// <summary>
    /// True only when CompareFiWithBt on item and m_key returns 0. MatchPropertyByBtAlt applies the
    /// same test to its own key holder.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool MatchPropertyByBt(eka.k.__l2.hv* a, eka.property* item)
    {
        eka.bt* rightSide = a->m_key;
        return (((int)(CompareFiWithBt((eka.fi*)item, rightSide))) == 0) ? true : false;
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool MatchPropertyByBtAlt(eka.j.__l2.hw* a, eka.property* item)
    {
        eka.bt* rightSide = a->m_key;
        return (((int)(CompareFiWithBt((eka.fi*)item, rightSide))) == 0) ? true : false;
    }

    /// <summary>
    /// bvz runs on a before bzb receives a and x. AssignEd takes the same two steps with bwb and
    /// bzd.
    /// </summary>
    internal static eka.types.ec* AssignEc(eka.types.ec* a, eka.types.ec* x) { bvz(a); bzb(a, x); return (a); }

    internal static eka.types.ed* AssignEd(eka.types.ed* a, eka.types.ed* x) { bwb(a); bzd(a, x); return (a); }

    internal static void NoOpIkVisitor(eka.rtti.ik* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }
    internal static void NoOpIlVisitor(eka.rtti.il* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }

    internal static void NoOpImVisitor(eka.rtti.im* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }
    internal static void NoOpIoVisitor(eka.rtti.io* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }

    internal static void NoOpIpVisitor(eka.rtti.ip* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }
    internal static void NoOpIqVisitor(eka.rtti.iq* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }

    internal static void NoOpIrVisitor(eka.rtti.ir* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }
    internal static void NoOpIzVisitor(eka.rtti.iz* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }
    internal static void NoOpJaVisitor(eka.rtti.ja* typeConcept, eka.rtti.type_t* type, void* begin, void* end) { }

    /// <summary>
    /// A weak handle does not keep the object alive. Once the object is collected, Target on this
    /// handle reads null. AllocWeakStorageDeviceEventsHandle behaves the same.
    /// </summary>
    internal static void* AllocWeakAlertBlockerHandle(NorveVia.Kis.UI.Services.AlertBlocker @object)
    {
        IntPtr T = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return T.ToPointer();
    }

    internal static void* AllocWeakStorageDeviceEventsHandle(NorveVia.Kis.UI.Services.StorageDeviceEvents @object)
    {
        IntPtr T = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return T.ToPointer();
    }

    internal static void NoOpJl(eka.jl* a) { }

    internal static eka.fy* AssignFyValue(eka.fy* a, uint* value)
    {
        a->m_ptr = value;
        return a;
    }

    internal static long ReturnZero(eka.mpl_v2.mu A_0) { return 0; }

    internal static eka.property* GetFhProperty(eka.types.fh* a) { return a->m_ptr; }

    /// <summary>
    /// Does nothing when n is 0. For any other n, cah is called once with ptr, b, c and the value
    /// at e. ConstructPropertyRangeUnsigned does the same through cal.
    /// </summary>
    internal static void ConstructPropertyRange(eka.vector_detail.jc* a, eka.property* ptr, ulong n, eka.bt* b, hr* c, uint* e)
    {
        if (0 != n)
        {
            cah(ptr, b, c, (uint)(*e));
        }
    }

    internal static void ConstructPropertyRangeUnsigned(eka.vector_detail.jc* a, eka.property* ptr, ulong n, eka.bt* b, uint* c, uint* e)
    {
        if (0 != n)
        {
            cal(ptr, b, c, (uint)(*e));
        }
    }

    internal static void RegisterCapAtExit()
    {
        _atexit_m((delegate*<void>)&cap);
    }

    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadExceptionWithInner(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUninitializerHandler(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        return !((__scrt_native_dllmain_reason == 0) || (__scrt_native_dllmain_reason == 1));
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// RunExitCallbackAndShutdown clears aro and aru and, when arr is set, resets the startup state
    /// to uninitialized. Those are the conditions that let either clause here become true again.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    [SecuritySafeCritical]
    internal static bool ShouldRunNativeStartup()
    {
        return (cba() && !aro) || (cbb() && !aru && (__scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_state_uninitialized));
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupComplete()
    {
        return arm;
    }

    internal static void ResetRegistrationCount()
    {
        handlerRegistrationCount = 0;
    }

    internal static void ResetUnloadHandled()
    {
        unloadHandled = 0;
    }

    internal static void ResetStartupCompleted()
    {
        startupCompleted = false;
    }

    internal static void ResetUnloadProgress()
    {
        unloadProgress = Progress.x00;
    }

    internal static void ResetInitProgress()
    {
        initProgress = Progress.x00;
    }

    internal static void ResetFinalProgress()
    {
        finalProgress = Progress.x00;
    }

    internal static void ResetLoadProgress()
    {
        loadProgress = Progress.x00;
    }

    /// <summary>
    /// The message is stored before cbe runs, so a failure inside cbe is reported with this text
    /// when GetHandleMessage reads the holder. RegisterUnloadEvents sets its message before
    /// registering, in the same order.
    /// </summary>
    [SecuritySafeCritical]
    internal static void FailDefaultAppDomainInit(LanguageSupport* a)
    {
        SetHandleMessage((ph*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        cbe();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RegisterUnloadEvents(LanguageSupport* a)
    {
        SetHandleMessage((ph*)a, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializerHandler(OnUnloadEvent);
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// _exit_callback always runs first. _cexit, the C runtime exit cleanup, runs only while arr is
    /// set, and arr is then cleared so that a second call skips it. cookie is ignored, and the
    /// result is always 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int RunExitCallbackAndShutdown(void* cookie)
    {
        _exit_callback();
        aro = false;
        if (arr)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_state_uninitialized;
            arr = false;
        }
        aru = false;
        return 0;
    }

    /// <summary>
    /// Runs only when handlerRegistrationCount is nonzero, and Interlocked.Exchange lets only the
    /// caller that finds unloadHandled at 0 proceed, so repeated or concurrent unload events run
    /// the exit callback once. Only the decrement that brings arp to 0 goes on to call cbv after
    /// the app exit callback.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnUnloadEvent(object _, EventArgs __)
    {
        if ((handlerRegistrationCount != 0) && (0 == Interlocked.Exchange(ref unloadHandled, 1)))
        {
            bool isLastUninitializer = 0 == Interlocked.Decrement(ref arp);
            RunAppExitCallback();
            if (isLastUninitializer)
            {
                cbv();
            }
        }
    }

    /// <summary>
    /// Undoes the count that LoadCppModule added and runs the same exit steps as OnUnloadEvent. If
    /// that cleanup throws, the original load failure and the cleanup failure both go into a
    /// ModuleLoadExceptionHandlerException. The parameterless catch handles thrown objects that are
    /// not Exception, passing null.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void ReleaseLoadFailure(LanguageSupport* a, Exception innerException)
    {
        try
        {
            bool isLastUninitializer = 0 == Interlocked.Decrement(ref arp);
            RunAppExitCallback();
            if (isLastUninitializer)
            {
                cbv();
            }
        }
        catch (Exception e)
        {
            ThrowNestedModuleLoadException(innerException, e);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe LanguageSupport* CreateManagedHandleHolder(LanguageSupport* a)
    {
        AllocateHandleHolder((ph*)a);
        return a;
    }

    [SecurityCritical]
    internal static unsafe void DestroyManagedHandleHolder(LanguageSupport* a)
    {
        FreeHandleHolder((ph*)a);
    }

    /// <summary>
    /// The stage message is set first, so every failure has one. The increment of arp sits in the
    /// finally of an empty try inside a constrained region, which a thread abort cannot interrupt,
    /// so instanceCounted always matches whether the count was taken. If cbs fails, the count is
    /// released only when it was taken. ModuleLoadException then carries whatever message is stored
    /// at that moment.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void LoadCppModule(LanguageSupport* a)
    {
        bool instanceCounted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleMessage((ph*)a, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref arp);
                instanceCounted = true;
            }
            cbs(a);
        }
        catch (Exception innerException)
        {
            if (instanceCounted)
            {
                ReleaseLoadFailure(a, innerException);
            }
            ThrowModuleLoadExceptionWithInner(GetHandleMessage((ph*)a), innerException);
        }
        catch
        {
            if (instanceCounted)
            {
                ReleaseLoadFailure(a, null);
            }
            ThrowModuleLoadExceptionWithInner(GetHandleMessage((ph*)a), (Exception)null);
        }
    }

    /// <summary>
    /// Reads the string target of the handle in m_handle. AllocateHandleHolder creates that handle
    /// with a null target, so before any SetHandleMessage this returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetHandleMessage(ph* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        return (string)handle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle without allocating a new one, so
    /// AllocateHandleHolder must already have filled m_handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ph* SetHandleMessage(ph* a, string t)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        handle.Target = t;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandleHolder(ph* a)
    {
        IntPtr T = new IntPtr(a->m_handle);
        GCHandle handle = (GCHandle)T;
        handle.Free();
        a->m_handle = null;
    }

    /// <summary>
    /// Allocates a normal handle with no target. CreateManagedHandleHolder calls this and
    /// DestroyManagedHandleHolder frees it, so each holder needs exactly one destroy.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ph* AllocateHandleHolder(ph* a)
    {
        IntPtr T = (IntPtr)GCHandle.Alloc(null);
        a->m_handle = T.ToPointer();
        return a;
    }

    /// <summary>
    /// Returns the GCHandle itself boxed as a ValueType, not its target, and null when no handle
    /// pointer is stored.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ValueType GetManagedValue()
    {
        if (managedHandleValue != null)
        {
            IntPtr T = new IntPtr(managedHandleValue);
            return GCHandle.FromIntPtr(T);
        }
        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void SetManagedValue(object value)
    {
        managedHandleValue = null;
        cch(value);
    }

    [DebuggerStepThrough]
    [return : MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool HasManagedLockObject()
    {
        return cci() != null;
    }

    /// <summary>
    /// The first entry, when no lock object exists, creates one and restarts the depth at 0. Each
    /// call then adds one, so two nested entries leave a depth of 2, and two ExitNestedScope calls
    /// are needed before ccj runs.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterNestedScope()
    {
        if (HasManagedLockObject() == false)
        {
            SetManagedValue(new object());
            nestingDepth = 0;
        }
        ++nestingDepth;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitNestedScope()
    {
        // Only the exit that brings the depth back to exactly 0 calls ccj.
        --nestingDepth;
        if (nestingDepth == 0)
        {
            ccj();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLockObject()
    {
        Monitor.Enter(cci());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLockObject()
    {
        Monitor.Exit(cci());
    }

    /// <summary>
    /// Enters the monitor only when a lock object exists and reports whether it did. Callers exit
    /// only after a true result, because Monitor.Exit on a lock the thread does not hold throws
    /// SynchronizationLockException.
    /// </summary>
    [DebuggerStepThrough]
    [return : MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool TryEnterLockObject()
    {
        bool was_locked = false;
        if (HasManagedLockObject())
        {
            EnterLockObject();
            was_locked = true;
        }
        return was_locked;
    }

    /// <summary>
    /// Exits whenever a lock object exists and reports that it did, with no check that this thread
    /// holds the lock.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLockObject()
    {
        bool was_locked = false;
        if (HasManagedLockObject())
        {
            ExitLockObject();
            was_locked = true;
        }
        return was_locked;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool BeginInitScope()
    {
        EnterNestedScope();
        return HasManagedLockObject();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EndInitScope()
    {
        ExitNestedScope();
    }

    /// <summary>
    /// Runs only when BeginInitScope reports a lock object. A 256-byte unmanaged block holds 32
    /// function pointers at 8 bytes each. Its address is stored encoded through EncodePointer,
    /// start and end are set equal so the list begins empty, and the capacity is set to 32. The
    /// result is 1 on that path and 0 otherwise.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hr _initatexit_m()
    {
        hr rc = 0;
        if (BeginInitScope() == true)
        {
            IntPtr g__onexitbegin_m_base = Marshal.AllocHGlobal(256);
            ase = (delegate*<void>*)EncodePointer(g__onexitbegin_m_base.ToPointer());
            asi = ase;
            asf = 32;
            rc = 1;
        }
        return (rc);
    }

    /// <summary>
    /// Same setup for the app-domain exit list, using this class's own static fields. It returns 1
    /// whether or not the list was set up.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hr _initatexit_app_domain()
    {
        if (BeginInitScope() == true)
        {
            IntPtr g__onexitbegin_m_base = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(g__onexitbegin_m_base.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return (1);
    }

    /// <summary>
    /// The handle comes from the module that defines ThisModule, which is the module whose tokens
    /// ResolveMethodPointer resolves.
    /// </summary>
    [DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The incoming pointer value is treated as a metadata method token of this module and resolved
    /// through ModuleHandle.ResolveMethodHandle. The result is the native entry point from
    /// GetFunctionPointer. A value that is not a valid method token for this module makes
    /// ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        IntPtr pfn;
        System.RuntimeMethodHandle handle;
        System.ModuleHandle moduleHandle = GetThisModuleHandle();
        handle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        pfn = handle.GetFunctionPointer();
        return (delegate*<void*>)pfn.ToPointer();
    }
}
