/*
 * Runtime helpers for this module: freeing memory through the C runtime's free, setting up a GC
 * handle slot, registering an exit handler, and resolving this module's method tokens to function
 * pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using b;

internal partial class Module1
{
    [DllImport("ucrtbase.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);

    [DebuggerStepThrough, SecuritySafeCritical]
    internal static unsafe NativeDiskHandle* InitGcHandleSlot(NativeDiskHandle* slot)
    {
        // Allocates a normal GCHandle with no target and writes its value into the slot's first
        // eight bytes. The same slot pointer is returned to the caller.
        nint handle = (nint)GCHandle.Alloc(null);

        *(long*)slot = (long)handle;
        return slot;
    }

    internal static unsafe void FreeMemory(void* _Ptr)
    {
        free(_Ptr);
    }

    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m(&vtn);
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetCurrentModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        nint functionPointer;
        RuntimeMethodHandle methodHandle;
        ModuleHandle moduleHandle = GetCurrentModuleHandle();

        // The incoming pointer holds a metadata token, not an address. Its low 32 bits are
        // resolved against this module, and the resolved method's native entry point is returned
        // in its place.
        methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)(void*)functionPointer;
    }
}
