/*
 * Declares fixed-size opaque value types for native data blocks, plus support for module loading:
 * an exception type for load failures and a process-wide stack of cleanup handlers. Each
 * NativeBlock struct takes its byte size from its StructLayout attribute and exposes no members.
 * ModuleUninitializer is built once by its static constructor, which creates the shared lock first
 * and then the instance that subscribes to domain unload and process exit. Callers register
 * handlers through AddHandler, and when either event fires SingletonDomainUnload runs them all
 * under that lock, most recently added first.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;


/// <summary>
/// NativeCppClass marks the type as an unmanaged native type, and UnsafeValueType tells the runtime
/// it holds a buffer that could overflow; Size=120 makes the block 120 bytes even though its only
/// field takes 8.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=120)]
internal struct NativeBlock120
{
    /// <summary>
    /// As an Int64, this lone field gives the block 8-byte alignment; it is private, so managed
    /// code doesn't read into the block through it.
    /// </summary>
    private Int64 aiua;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=121)]
internal struct NativeBlock121
{
    private Int64 aiuf;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=122)]
internal struct NativeBlock122
{
    private Int64 aiug;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=123)]
internal struct NativeBlock123
{
    private Int64 aiws;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=124)]
internal struct NativeBlock124
{
    private Int64 aiuk;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=125)]
internal struct NativeBlock125
{
    private Int64 aivn;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=27)]
internal struct NativeBlock27
{
    private Int64 acmi;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=126)]
internal struct NativeBlock126
{
    private Int64 acnj;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=127)]
internal struct NativeBlock127
{
    private Int64 aiuv;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=128)]
internal struct NativeBlock128
{
    private Int64 aiuh;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=129)]
internal struct NativeBlock129
{
    private Int64 aivi;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=130)]
internal struct NativeBlock130
{
    private Int64 aiud;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=131)]
internal struct NativeBlock131
{
    private Int64 aiul;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=132)]
internal struct NativeBlock132
{
    private Int64 aclx;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=133)]
internal struct NativeBlock133
{
    private Int64 acmz;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=134)]
internal struct NativeBlock134
{
    private Int64 aiuw;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=135)]
internal struct NativeBlock135
{
    private Int64 aiuj;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=28)]
internal struct NativeBlock28
{
    private Int64 aclv;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=136)]
internal struct NativeBlock136
{
    private Int64 acop;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=137)]
internal struct NativeBlock137
{
    private Int64 acod;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=138)]
internal struct NativeBlock138
{
    private Int64 aium;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=139)]
internal struct NativeBlock139
{
    private Int64 aiui;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=140)]
internal struct NativeBlock140
{
    private Int64 aiux;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=141)]
internal struct NativeBlock141
{
    private Int64 aiun;
}

[System.Runtime.CompilerServices.NativeCppClass,
System.Runtime.CompilerServices.UnsafeValueType,
System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=142)]
internal struct NativeBlock142
{
    private Int64 acor;
}

namespace b
{
    /// <summary>
    /// Serializable, with the protected SerializationInfo constructor that runtime deserialization
    /// needs to rebuild the exception.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const String Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A singleton stack of EventHandler cleanup callbacks; it derives from the non-generic Stack,
    /// so entries are objects that are cast back to EventHandler when run.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// Shared by AddHandler and SingletonDomainUnload, so registration and the unload pass
        /// can't overlap across threads.
        /// </summary>
        private static object @lock;

        /// <summary>
        /// The only instance, created by the static constructor; the instance constructor is
        /// private.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;
        
        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One handler serves both events, so cleanup runs on domain unload and on process
            // exit.
            var handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            // With lockTaken and Monitor.Enter(ref), the finally block releases the lock only if
            // it was actually acquired, even when Enter is interrupted.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the delegate's target ahead of time, so it can run during unload
                // without being compiled then.
                RuntimeHelpers.PrepareDelegate(handler);
                // Because handlers are pushed, the unload pass enumerates the stack top first and
                // runs them in reverse order of registration: register A then B, and B runs before
                // A.
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(@lock);
            }
        }


        /// <summary>
        /// PrePrepareMethod marks this callback for preparation ahead of time, like the handlers it
        /// runs.
        /// </summary>
        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(Object source, EventArgs arguments)
        {
            bool lockTaken = false;
            try
            {
                // Holding the lock keeps AddHandler on other threads from changing the stack
                // mid-pass; a handler that calls AddHandler on this thread re-enters the lock and
                // changes the stack during enumeration, which Stack's enumerator rejects with
                // InvalidOperationException.
                Monitor.Enter(@lock, ref lockTaken);

                // Handlers are not popped, and an exception from one stops the rest and propagates
                // to whatever raised the event.
                foreach (EventHandler entryPoint in this)
                    entryPoint.Invoke(source, arguments);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(@lock);
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock must exist before the instance, since AddHandler and the unload callback
            // both enter it.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }
    }
}
