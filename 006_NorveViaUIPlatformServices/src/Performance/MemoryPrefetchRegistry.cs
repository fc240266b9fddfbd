/*
 * Collects the current process's virtual memory ranges that are worth prefetching and returns them
 * sorted by address. It covers modules registered by name (native and managed), the code and
 * method-handle regions of registered methods, and CLR heap regions. Heap regions come either from
 * pinned objects or from the runtime facade, depending on an environment variable. Each pointer is
 * resolved through VirtualQuery to a committed region, and the results are merged, split into
 * bounded chunks, deduplicated by start address and traced. Modules and methods must be registered
 * before GetPrefetchAreas is called, or they are not included.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Ui.Runtime;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.UI.Platform.Services.Performance
{
    public class MemoryPrefetchRegistry
    {
        /// <summary>
        /// Largest size in bytes of one returned area (12,582,912). SplitMemoryArea cuts anything
        /// bigger into pieces of at most this size.
        /// </summary>
        private const int MaxAllowedAreaSizeForPrefetch = 12582912;
        /// <summary>
        /// The dependencies are lazy, so the runtime facade is only created on the facade-based
        /// heap path and the environment only when WithoutImprovedPrejit is read.
        /// </summary>
        private readonly Lazy<IRuntimeFacade> _runtimeFacade;
        private readonly Lazy<IEnvironment> _environment;
        private readonly Lazy<UIEtwPublisher> _uiEtwPublisher;
        public MemoryPrefetchRegistry(
            Lazy<IRuntimeFacade> runtimeFacadeFactory,
            Lazy<IEnvironment> environment,
            Lazy<UIEtwPublisher> uiEtwPublisher)
        {
            _runtimeFacade = runtimeFacadeFactory.EnsureArgumentIsNotNull(nameof(runtimeFacadeFactory));
            _environment = environment.EnsureArgumentIsNotNull(nameof(environment));
            _uiEtwPublisher = uiEtwPublisher.EnsureArgumentIsNotNull(nameof(uiEtwPublisher));
        }

        public void RegisterModule(string moduleName)
        {
            // The dictionary serves as a concurrent, case-insensitive set; the value is never
            // read, and TryAdd ignores a name that is already registered.
            RegisteredModules.TryAdd(moduleName, string.Empty);
        }

        public void RegisterMethod(MethodBase methodBase)
        {
            // The handle and function pointer are captured at registration time. Duplicates are
            // not filtered, and their repeated areas collapse later in the GroupBy of
            // GetPrefetchAreas.
            RegisteredMethods.Add(new MethodInfo(methodBase));
        }


        public VirtualMemoryArea[] GetPrefetchAreas()
        {
            using var proc = Process.GetCurrentProcess();
            // In any process whose name does not contain this substring (a case-sensitive
            // Contains), nothing is collected or traced.
            if (!proc.ProcessName.Contains("avpui"))
            {
                return [];
            }

            // Materialized into an array so TraceModules sees the complete module set before the
            // heaps are added.
            var allModulesAreas = GetPrefetchAreasForNativeModules().Concat(GetPrefetchAreasForManagedModules()).ToArray();
            TraceModules(allModulesAreas);

            var allHeapsAreas = GetPrefetchAreasForClrHeaps().ToArray();
            TraceHeaps(allHeapsAreas);

            // Example: a 20,000,000-byte heap area at 0x1000 becomes a 12,582,912-byte chunk at
            // 0x1000 and a 7,417,088-byte chunk after it. If a module area also starts at 0x1000,
            // only the larger chunk survives. Chunks that overlap but start at different addresses
            // are both kept.
            var sortedAreas = allModulesAreas.Concat(allHeapsAreas).SelectMany(SplitMemoryArea).GroupBy(o => o.Address).Select(o => o.OrderByDescending(a => a.SizeInBytes).First()).OrderBy(o => o.Address).ToArray();
            TraceMemoryAreas(sortedAreas);
            return sortedAreas;
        }

        private void TraceModules(VirtualMemoryArea[] modules)
        {
            foreach (var m in modules)
            {
                _uiEtwPublisher.Value.HandleEvent(UIEventType.ModuleForPrefetchLater, $"Module: {m.Name} Start: {m.Address} Size: {m.SizeInBytes}");
            }

            // Each registered name that matches no found module name is reported once as not
            // found.
            foreach (var m in RegisteredModules.Keys.Except(modules.Select(m => m.Name)))
            {
                _uiEtwPublisher.Value.HandleEvent(UIEventType.RegisteredModuleForPrefetchNotFound, m);
            }
        }

        private void TraceHeaps(VirtualMemoryArea[] heaps)
        {
            // The total is taken before splitting and deduplication, so it can differ from the sum
            // traced later.
            _uiEtwPublisher.Value.HandleEvent(UIEventType.HeapsForPrefetchLater, $"HeapsSize: {heaps.Sum(h=>h.SizeInBytes)} ");
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Performance");

        private static void TraceMemoryAreas(VirtualMemoryArea[] areas)
        {
            var sb = new StringBuilder();
            foreach (var area in areas)
            {
                // Address and size are written in hexadecimal, padded to at least eight digits.
                sb.AppendLine($"{area.Address:X8} {area.SizeInBytes:X8}");
            }
            Trace.TraceDebug($"Register areas for prefetch ({areas.Sum(o=>o.SizeInBytes)} bytes): {Environment.NewLine}{sb}");
        }

        private readonly ConcurrentDictionary<string, string> RegisteredModules = new(StringComparer.OrdinalIgnoreCase);

        private readonly ConcurrentBag<MethodInfo> RegisteredMethods = new();

        /// <summary>
        /// Stored in a field so the same long-lived object is pinned on every call, and its
        /// containing region is what the last-generation lookup returns.
        /// </summary>
        readonly byte[] ObjectInLastGenerationHeap = new byte[0];

        private IEnumerable<VirtualMemoryArea> GetPrefetchAreasForLastGenerationManagedHeap()
        {
            return GetManagedHeapAreasForManagedObject(ObjectInLastGenerationHeap);
        }

        private IEnumerable<VirtualMemoryArea> GetPrefetchAreasForZeroGenerationManagedHeap()
        {
            // A newly allocated array is pinned on each call, so the region found is the one
            // holding fresh allocations.
            return GetManagedHeapAreasForManagedObject(new byte[0]);
        }

        private static IEnumerable<VirtualMemoryArea> GetManagedHeapAreasForManagedObject(object managedObject)
        {

            // Объекты существующего  поколения не перемещаются GC, что бы не нарушать ссылочную целостность

            var handle = GCHandle.Alloc(managedObject, GCHandleType.Pinned);
            // The handle is freed in finally even if the query throws. The returned list is
            // already built, so it stays valid after unpinning.
            try
            {
                return GetVirtualMemoryAreasByPointer(handle.AddrOfPinnedObject());
            }
            finally
            {
                handle.Free();
            }
        }


        
        private IEnumerable<VirtualMemoryArea> GetPrefetchAreasForNativeModules()
        {
            using var process = Process.GetCurrentProcess();
            var modules = process.Modules;
            // Names are matched case-insensitively through the dictionary, and each area covers
            // the base address plus ModuleMemorySize.
            var areas = modules.OfType<ProcessModule>().Where(module => RegisteredModules.ContainsKey(module.ModuleName)).Select(module => new VirtualMemoryArea() { Address = (ulong)module.BaseAddress.ToInt64(), SizeInBytes = (ulong)module.ModuleMemorySize, Type = MemoryAreaType.Module, Name = module.ModuleName }).ToArray();
            return areas;
        }

        private IEnumerable<VirtualMemoryArea> GetPrefetchAreasForManagedModules()
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // The pointer queried is the module instance handle plus a fixed 8192 bytes. The area
            // is therefore the region TryGetRegionInfo reports for that address, not a size read
            // from the module.
            var allModules = assemblies.SelectMany(o => o.GetLoadedModules(false)).Where(module => RegisteredModules.ContainsKey(module.Name)).Select(m => new
            {
                name = m.Name, startAddress = Marshal.GetHINSTANCE(m) + 8192
            }).ToArray();
            // The type and name are set on each area so that TraceModules can match it by name.
            var areas = allModules.SelectMany(m => GetVirtualMemoryAreasByPointer(m.startAddress).Select(area =>
            {
                area.Type = MemoryAreaType.Module;
                area.Name = m.name;
                return area;
            })).ToArray();
            return areas;
        }

        private IEnumerable<VirtualMemoryArea> GetPrefetchAreasForJitHeap()
        {

            var areas = new List<VirtualMemoryArea>();
            foreach (var method in RegisteredMethods)
            {

              
                // The function pointer of the method's code; a method without a queryable address
                // contributes nothing.
                nint nativeCode = method.MethodAddress;

                var addresses = GetVirtualMemoryAreasByPointer(nativeCode);

                if (addresses.Count > 0)
                    areas.AddRange(addresses);
            }

            return areas;
        }

        private IEnumerable<VirtualMemoryArea> GetPrefetchAreasForHighFreqHeap()
        {
            var areas = new List<VirtualMemoryArea>();
            foreach (var method in RegisteredMethods)
            {

                // The handle value is used rather than the code pointer, so this finds the region
                // that holds the method's runtime data.
                nint nativeCode = method.MethodHandle;

                var addresses = GetVirtualMemoryAreasByPointer(nativeCode);

                if (addresses.Count > 0)
                    areas.AddRange(addresses);
            }

            return areas;
        }

        private IEnumerable<VirtualMemoryArea> GetPrefetchAreasForHeaps()
        {
            var runtime = _runtimeFacade.Value;
            // Reset runs before every collection. Low- and high-frequency regions of the current
            // domain are joined with the facade's other heap regions and split here; the later
            // split leaves these chunks unchanged.
            runtime.Reset();
            var allHeaps = runtime.GetDomainHeapRegions(HeapType.LowFrequencyHeap, AppDomain.CurrentDomain.Id).Concat(runtime.GetDomainHeapRegions(HeapType.HighFrequencyHeap, AppDomain.CurrentDomain.Id)).Concat(runtime.GetHeapRegions()).SelectMany(SplitMemoryArea).ToList();
            return allHeaps;
        }
        
        private IEnumerable<VirtualMemoryArea> GetPrefetchAreasForClrHeaps()
        {
            var jit = GetPrefetchAreasForJitHeap();
            // Only the exact value "1" selects the pinned-object and method-handle lookups. An
            // unset or different value uses the runtime facade.
            if (WithoutImprovedPrejit)
            {
                return jit.Concat(GetPrefetchAreasForZeroGenerationManagedHeap()).Concat(GetPrefetchAreasForLastGenerationManagedHeap()).Concat(GetPrefetchAreasForHighFreqHeap());
            }
            else
            {
                return jit.Concat(GetPrefetchAreasForHeaps());
            }
        }

        private bool WithoutImprovedPrejit => _environment.Value.ExpandEnvironmentString("%WithoutImprovedPrejit%") == "1";

        private static List<VirtualMemoryArea> GetVirtualMemoryAreasByPointer(nint pointer)
        {
            List<VirtualMemoryArea> areas = new List<VirtualMemoryArea>();
            // At most one area is produced, and a failed lookup yields an empty list.
            if (TryGetRegionInfo(pointer, out var regionInfo))
            {
                areas.Add(new VirtualMemoryArea() { Address = (ulong)regionInfo.StartAddress.ToInt64(), SizeInBytes = (ulong)regionInfo.Size });
            }
            return areas;
        }

        private static List<VirtualMemoryArea> SplitMemoryArea(VirtualMemoryArea area)
        {
            List<VirtualMemoryArea> areas = new List<VirtualMemoryArea>();
            // A zero-size area yields no chunks, and the last chunk takes the remainder. Example:
            // 25,165,825 bytes gives 12,582,912, 12,582,912 and 1.
            for(ulong offset = 0;offset<area.SizeInBytes;offset+= MaxAllowedAreaSizeForPrefetch)
            {
                areas.Add(new VirtualMemoryArea()
                {
                    Address = area.Address + offset, 
                    SizeInBytes = Math.Min(area.SizeInBytes-offset,MaxAllowedAreaSizeForPrefetch), 
                    Type = area.Type, 
                    Name = area.Name
                });
            }
            return areas;
        }


        private static bool TryGetRegionInfo(nint pointer, out RegionInfo regionInfo)
        {
            regionInfo = new RegionInfo();
            if (pointer == nint.Zero)
                return false;

            nuint address = new nuint((ulong)pointer.ToInt64());

            MemoryBasicInformation memInfo = new MemoryBasicInformation();
            int memInfoSize = Marshal.SizeOf(memInfo);

            // VirtualQuery returns the number of bytes written, and fewer than the full structure
            // is treated as failure.
            int result = VirtualQuery(address, ref memInfo, memInfoSize);

            if (result < memInfoSize)
                return false;

            // Reserved or free memory is rejected; only committed pages are returned.
            if ((memInfo.State & MemoryState.Commit) == 0)
                return false;

            ulong startAddress = memInfo.AllocationBase.ToUInt64();

            if (startAddress == 0)
                return false;

            ulong baseAddress = memInfo.BaseAddress.ToUInt64();

            if (baseAddress == 0)
                return false;

            // The area runs from the allocation base to the end of the queried sub-region.
            // Example: base 0x10004000 inside an allocation at 0x10000000 with a region size of
            // 0x2000 gives start 0x10000000 and size 0x6000.
            long offset = (long)(baseAddress - startAddress);

            var regionSize = memInfo.RegionSize.ToInt64();

            if (regionSize <= 0)
                return false;

            long span = offset + regionSize;
            if (span > int.MaxValue)
            {
                startAddress = baseAddress;
                // Even the queried region alone is capped at int.MaxValue bytes.
                span = Math.Min(regionSize, int.MaxValue);
            }

            regionInfo.StartAddress = new IntPtr((long)startAddress);
            // The size is an int, so a span from the allocation base beyond int range falls back
            // to the queried sub-region alone.
            regionInfo.Size = (int)span;



            return true;
        }

        /// <summary>
        /// This nested type shadows System.Reflection.MethodInfo inside this class, so
        /// RegisteredMethods holds these structs.
        /// </summary>
        readonly struct MethodInfo
        {
            public MethodInfo(MethodBase method)
            {
                MethodHandle = method.MethodHandle.Value;
                MethodAddress = method.MethodHandle.GetFunctionPointer();
            }

        public nint MethodHandle { get; }
        public nint MethodAddress { get;  }
    }

        /// <summary>
        /// Sequential layout follows the Win32 MEMORY_BASIC_INFORMATION field order. Pointer-sized
        /// fields track process bitness, so Marshal.SizeOf matches what VirtualQuery writes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct MemoryBasicInformation
        {
            public nuint BaseAddress;

            public nuint AllocationBase;
            public uint AllocationProtect;

            public nint RegionSize;

            public uint State;
            public uint Protect;
            public uint Type;
        }

        /// <summary>
        /// State values are bit flags tested with bitwise AND, and only Commit is read here.
        /// </summary>
        static class MemoryState
        {
            public const uint Commit = 4096u;
            public const uint Free = 65536u;
            public const uint Reserve = 8192u;
        }

        struct RegionInfo
        {
            public nint StartAddress;
            public int Size;
        }

        /// <summary>
        /// Queries the region containing lpAddress and returns the number of bytes written, or zero
        /// on failure.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        static extern int VirtualQuery(
            nuint lpAddress,
            ref MemoryBasicInformation lpBuffer,
            int dwLength);

    }
}
