/*
 * Exposes a native object and its service locator as a managed IMemoryMonitor through BaseProxy.
 * Its five working-set members are explicit interface implementations, reachable only through
 * IMemoryMonitor.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.MemoryMonitor
{
  /// <inheritdoc/>
  internal class MemoryMonitorProxy : BaseProxy, IMemoryMonitor
  {
    internal unsafe MemoryMonitorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Each of the five members throws the NativeObjectCall.Absent() exception on entry. The
        /// ref arguments of IsWorkingSetRegulated and GetWorkingSetSize keep the caller's values,
        /// and no bool is returned.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.MemoryMonitor.IMemoryMonitor.RegulateWorkingSet(bool @regulate) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.MemoryMonitor.IMemoryMonitor.IsWorkingSetRegulated(ref bool @regulated) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Because size is passed by ref, the language requires the caller to assign the ulong
        /// before the call.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.MemoryMonitor.IMemoryMonitor.GetWorkingSetSize(ref ulong @size) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.MemoryMonitor.IMemoryMonitor.TrimWorkingSet() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.MemoryMonitor.IMemoryMonitor.FlushModifiedPages() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
