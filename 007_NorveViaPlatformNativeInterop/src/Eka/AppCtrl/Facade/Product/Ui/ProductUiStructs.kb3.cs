using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.UI.Framework.Eka.NativeStructs;

// The records that the application control's info providers (ProductUiInterfaces.cs) hand out, with the
// members their callers read: applications, processes, modules and their runtime figures, and the
// fields of the KSN records that ModuleKsnInfo and its Equals compare. The native layouts are inferred:
// the fields lie one after the other in the order the callers name them. No struct id is given in the
// code for ApplicationInfo, ModuleInfo, ProcessInfo, ProcessesRTInfo, ProcessRTInfo, SystemPerformanceInfo
// and their nested records, so their NativeStructInfo carries none.
namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    using eka = app_ctrl.facade.product.ui;

    [NativeStructInfo]
    public unsafe class ApplicationInfo : EkaStruct, IUnknownStruct
    {
        public enum StartupMode : uint
        {
            AppUi_SM_Startup = 1,
        }

        internal ApplicationInfo(IStructHolder holder) : base(holder, 0u) { }
        internal ApplicationInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ApplicationInfo* Native => (eka.ApplicationInfo*)GetNativeValue();

        public ulong Id { get { var r = Native->id; GC.KeepAlive(this); return r; } }

        public ModuleInfo ExecModuleInfo => new ModuleInfo(m_holder, &Native->exec_module_info);

        public ApplicationGroup Group => new ApplicationGroup(m_holder, &Native->group);

        public ApplicationExecuteInfo ExecuteInfo => new ApplicationExecuteInfo(m_holder, &Native->execute_info);

        public StartupMode StartupModeProperty { get { var r = (StartupMode)Native->startup_mode; GC.KeepAlive(this); return r; } }
    }

    [NativeStructInfo]
    public unsafe class ModuleInfo : EkaStruct, IUnknownStruct
    {
        public ModuleInfo() { }
        internal ModuleInfo(IStructHolder holder) : base(holder, 0u) { }
        internal ModuleInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ModuleInfo* Native => (eka.ModuleInfo*)GetNativeValue();

        public ulong Id { get { var r = Native->id; GC.KeepAlive(this); return r; } }

        public string Path { get { var r = new string(Module1.ReadNativeTextChars(&Native->path)); GC.KeepAlive(this); return r; } }

        public ulong Size { get { var r = Native->size; GC.KeepAlive(this); return r; } }

        public ModuleVersionInfo VersionInfo => new ModuleVersionInfo(m_holder, &Native->version_info);

        public ModuleTimesInfo TimesInfo => new ModuleTimesInfo(m_holder, &Native->times_info);
    }

    [NativeStructInfo]
    public unsafe class ModuleVersionInfo : EkaStruct, IUnknownStruct
    {
        internal ModuleVersionInfo(IStructHolder holder) : base(holder, 0u) { }
        internal ModuleVersionInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ModuleVersionInfo* Native => (eka.ModuleVersionInfo*)GetNativeValue();

        private string Text(global::NativeLayouts.types.NativeTextBuffer* field)
        {
            var r = new string(Module1.ReadNativeTextChars(field));
            GC.KeepAlive(this);
            return r;
        }

        public string Description => Text(&Native->description);

        public string Product => Text(&Native->product);

        public string Vendor => Text(&Native->vendor);

        public string FileVersionString => Text(&Native->file_version);
    }

    [NativeStructInfo]
    public unsafe class ModuleTimesInfo : EkaStruct, IUnknownStruct
    {
        public ModuleTimesInfo() { }
        internal ModuleTimesInfo(IStructHolder holder) : base(holder, 0u) { }
        internal ModuleTimesInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ModuleTimesInfo* Native => (eka.ModuleTimesInfo*)GetNativeValue();

        public DateTime Create { get { var r = Module1.FromUnixSeconds(Native->create); GC.KeepAlive(this); return r; } }

        public DateTime Modify { get { var r = Module1.FromUnixSeconds(Native->modify); GC.KeepAlive(this); return r; } }
    }

    [NativeStructInfo]
    public unsafe class ApplicationGroup : EkaStruct, IUnknownStruct
    {
        [Flags]
        public enum GroupFlags : uint
        {
            UserOperation = 0x1,
            UserAddedRule = 0x2,
        }

        internal ApplicationGroup(IStructHolder holder) : base(holder, 0u) { }
        internal ApplicationGroup(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ApplicationGroup* Native => (eka.ApplicationGroup*)GetNativeValue();

        public RestrictionGroup GroupId { get { var r = (RestrictionGroup)Native->group_id; GC.KeepAlive(this); return r; } }

        public GroupFlags Flags { get { var r = (GroupFlags)Native->flags; GC.KeepAlive(this); return r; } }
    }

    [NativeStructInfo]
    public unsafe class ApplicationExecuteInfo : EkaStruct, IUnknownStruct
    {
        internal ApplicationExecuteInfo(IStructHolder holder) : base(holder, 0u) { }
        internal ApplicationExecuteInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ApplicationExecuteInfo* Native => (eka.ApplicationExecuteInfo*)GetNativeValue();

        public DateTime LastStartTime { get { var r = Module1.FromUnixSeconds(Native->last_start_time); GC.KeepAlive(this); return r; } }

        public uint ExecuteCount { get { var r = Native->execute_count; GC.KeepAlive(this); return r; } }
    }

    [NativeStructInfo]
    public unsafe class ProcessInfo : EkaStruct, IUnknownStruct
    {
        internal ProcessInfo(IStructHolder holder) : base(holder, 0u) { }
        internal ProcessInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ProcessInfo* Native => (eka.ProcessInfo*)GetNativeValue();

        /// <summary>The process's unique id (not the system pid, which is Info.Pid).</summary>
        public ulong Id { get { var r = Native->id; GC.KeepAlive(this); return r; } }

        public ulong ParentId { get { var r = Native->parent_id; GC.KeepAlive(this); return r; } }

        public ulong AppId { get { var r = Native->app_id; GC.KeepAlive(this); return r; } }

        public ApplicationGroup Group => new ApplicationGroup(m_holder, &Native->group);

        public ProcessDetails Info => new ProcessDetails(m_holder, &Native->info);
    }

    [NativeStructInfo]
    public unsafe class ProcessDetails : EkaStruct, IUnknownStruct
    {
        internal ProcessDetails(IStructHolder holder) : base(holder, 0u) { }
        internal ProcessDetails(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ProcessDetails* Native => (eka.ProcessDetails*)GetNativeValue();

        public uint Pid { get { var r = Native->pid; GC.KeepAlive(this); return r; } }

        public string Name { get { var r = new string(Module1.ReadNativeTextChars(&Native->name)); GC.KeepAlive(this); return r; } }

        public string UserName { get { var r = new string(Module1.ReadNativeTextChars(&Native->user_name)); GC.KeepAlive(this); return r; } }

        public DateTime CreateTime { get { var r = Module1.FromUnixSeconds(Native->create_time); GC.KeepAlive(this); return r; } }
    }

    [NativeStructInfo]
    public unsafe class ProcessesRTInfo : EkaStruct, IUnknownStruct
    {
        public ProcessesRTInfo() { }
        internal ProcessesRTInfo(IStructHolder holder) : base(holder, 0u) { }
        internal ProcessesRTInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ProcessesRTInfo* Native => (eka.ProcessesRTInfo*)GetNativeValue();

        /// <summary>A live view over the native vector, not a copy.</summary>
        public IList<ProcessRTInfo> ProcessesInfo => new ProcessRTInfoVector(new StructHolderFieldReference(m_holder, &Native->processes_info));

        public SystemPerformanceInfo SystemSummaryInfo => new SystemPerformanceInfo(m_holder, &Native->system_summary_info);
    }

    [NativeStructInfo]
    public unsafe class ProcessRTInfo : EkaStruct, IUnknownStruct
    {
        public ProcessRTInfo() { }
        internal ProcessRTInfo(IStructHolder holder) : base(holder, 0u) { }
        internal ProcessRTInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.ProcessRTInfo* Native => (eka.ProcessRTInfo*)GetNativeValue();

        public ulong WorkingSetSize { get { var r = Native->working_set_size; GC.KeepAlive(this); return r; } }

        public ulong ReadByteCount { get { var r = Native->read_byte_count; GC.KeepAlive(this); return r; } }

        public ulong WriteByteCount { get { var r = Native->write_byte_count; GC.KeepAlive(this); return r; } }

        public ulong UserTime { get { var r = Native->user_time; GC.KeepAlive(this); return r; } }

        public ulong KernelTime { get { var r = Native->kernel_time; GC.KeepAlive(this); return r; } }
    }

    [NativeStructInfo]
    public unsafe class SystemPerformanceInfo : EkaStruct, IUnknownStruct
    {
        public SystemPerformanceInfo() { }
        internal SystemPerformanceInfo(IStructHolder holder) : base(holder, 0u) { }
        internal SystemPerformanceInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.SystemPerformanceInfo* Native => (eka.SystemPerformanceInfo*)GetNativeValue();

        public ulong UserProcessorTime { get { var r = Native->user_processor_time; GC.KeepAlive(this); return r; } }

        public ulong KernelProcessorTime { get { var r = Native->kernel_processor_time; GC.KeepAlive(this); return r; } }

        public ulong IdleProcessorTime { get { var r = Native->idle_processor_time; GC.KeepAlive(this); return r; } }

        public ulong PhysicalMemoryTotal { get { var r = Native->physical_memory_total; GC.KeepAlive(this); return r; } }

        public ulong PhysicalMemoryAvailable { get { var r = Native->physical_memory_available; GC.KeepAlive(this); return r; } }
    }

    internal class ProcessRTInfoVector : VectorWrapperBase<ProcessRTInfo>
    {
        public ProcessRTInfoVector(IStructHolder holder) : base(holder) { }

        public override void Add(ProcessRTInfo item) => InsertImpl(Count, item);

        public override void Insert(int index, ProcessRTInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    // The fields that ModuleKsnInfo's and WisdomOfCrowdsInfo's Equals and the file advisor read.
    public partial class ModuleKsnInfo
    {
        public unsafe ReputationGroup ReputationGroupProperty { get { var r = (ReputationGroup)ModuleKsnPointer()->reputation_group; GC.KeepAlive(this); return r; } }

        public unsafe WisdomOfCrowdsInfo WocInfo => new WisdomOfCrowdsInfo(m_holder, &ModuleKsnPointer()->woc_info);

        public unsafe VerdictInfo VerdictInfoProperty { get { var r = (VerdictInfo)ModuleKsnPointer()->verdict_info; GC.KeepAlive(this); return r; } }

        public unsafe VerdictSource VerdictSourceProperty { get { var r = (VerdictSource)ModuleKsnPointer()->verdict_source; GC.KeepAlive(this); return r; } }
    }

    public partial class WisdomOfCrowdsInfo
    {
        public unsafe DateTime FirstRequestTime { get { var r = Module1.FromUnixSeconds(CrowdsInfoPointer()->first_request_time); GC.KeepAlive(this); return r; } }

        public unsafe WocGroupSharing GroupSharing => new WocGroupSharing(m_holder, &CrowdsInfoPointer()->group_sharing);

        public unsafe WocGeoSharing GeoSharing => new WocGeoSharing(m_holder, &CrowdsInfoPointer()->geo_sharing);

        public unsafe DangerLevel DangerLevelProperty { get { var r = (DangerLevel)CrowdsInfoPointer()->danger_level; GC.KeepAlive(this); return r; } }
    }

    [NativeStructInfo]
    public unsafe class WocGroupSharing : EkaStruct, IUnknownStruct
    {
        internal WocGroupSharing(IStructHolder holder) : base(holder, 0u) { }
        internal WocGroupSharing(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.WocGroupSharing* Native => (eka.WocGroupSharing*)GetNativeValue();

        public byte PercentTrusted { get { var r = Native->percent_trusted; GC.KeepAlive(this); return r; } }

        public byte PercentLowRestricted { get { var r = Native->percent_low_restricted; GC.KeepAlive(this); return r; } }

        /// <summary>255 marks the sharing figures as unknown.</summary>
        public byte PercentHiRestricted { get { var r = Native->percent_hi_restricted; GC.KeepAlive(this); return r; } }

        public byte PercentUntrusted { get { var r = Native->percent_untrusted; GC.KeepAlive(this); return r; } }
    }

    public partial class WocGeoSharing
    {
        public unsafe byte PercentOthers { get { var r = GeoSharingPointer()->percent_others; GC.KeepAlive(this); return r; } }
    }

    [NativeStructInfo]
    public unsafe class WocGeoSharingItem : EkaStruct, IUnknownStruct
    {
        internal WocGeoSharingItem(IStructHolder holder) : base(holder, 0u) { }
        internal WocGeoSharingItem(IStructHolder owner, void* pointer) : base(owner, pointer, 0u) { }

        private eka.WocGeoSharingItem* Native => (eka.WocGeoSharingItem*)GetNativeValue();

        /// <summary>The country code's characters, one byte each, up to the first zero.</summary>
        public byte[] CountryCode
        {
            get
            {
                var code = new List<byte>();
                for (int i = 0; i < 4 && Native->country_code[i] != 0; i++)
                    code.Add(Native->country_code[i]);
                GC.KeepAlive(this);
                return code.ToArray();
            }
        }

        public byte Percent { get { var r = Native->percent; GC.KeepAlive(this); return r; } }
    }
}

namespace app_ctrl.facade.product.ui
{
    public unsafe partial struct ApplicationInfo
    {
        internal ulong id;
        internal ModuleInfo exec_module_info;
        internal ApplicationGroup group;
        internal ApplicationExecuteInfo execute_info;
        internal uint startup_mode;
    }

    public unsafe partial struct ModuleInfo
    {
        internal ulong id;
        internal global::NativeLayouts.types.NativeTextBuffer path;
        internal ulong size;
        internal ModuleVersionInfo version_info;
        internal ModuleTimesInfo times_info;
    }

    public unsafe partial struct ModuleVersionInfo
    {
        internal global::NativeLayouts.types.NativeTextBuffer description;
        internal global::NativeLayouts.types.NativeTextBuffer product;
        internal global::NativeLayouts.types.NativeTextBuffer vendor;
        internal global::NativeLayouts.types.NativeTextBuffer file_version;
    }

    public unsafe partial struct ModuleTimesInfo
    {
        internal ulong create;
        internal ulong modify;
    }

    public unsafe partial struct ApplicationGroup
    {
        internal uint group_id;
        internal uint flags;
    }

    public unsafe partial struct ApplicationExecuteInfo
    {
        internal ulong last_start_time;
        internal uint execute_count;
    }

    public unsafe partial struct ProcessInfo
    {
        internal ulong id;
        internal ulong parent_id;
        internal ulong app_id;
        internal ApplicationGroup group;
        internal ProcessDetails info;
    }

    public unsafe partial struct ProcessDetails
    {
        internal uint pid;
        internal global::NativeLayouts.types.NativeTextBuffer name;
        internal global::NativeLayouts.types.NativeTextBuffer user_name;
        internal ulong create_time;
    }

    public unsafe partial struct ProcessesRTInfo
    {
        internal global::eka.types.vector_t processes_info;
        internal SystemPerformanceInfo system_summary_info;
    }

    public unsafe partial struct ProcessRTInfo
    {
        internal ulong working_set_size;
        internal ulong read_byte_count;
        internal ulong write_byte_count;
        internal ulong user_time;
        internal ulong kernel_time;
    }

    public unsafe partial struct SystemPerformanceInfo
    {
        internal ulong user_processor_time;
        internal ulong kernel_processor_time;
        internal ulong idle_processor_time;
        internal ulong physical_memory_total;
        internal ulong physical_memory_available;
    }

    public unsafe partial struct ModuleKsnInfo
    {
        internal uint reputation_group;
        internal WisdomOfCrowdsInfo woc_info;
        internal uint verdict_info;
        internal uint verdict_source;
    }

    public unsafe partial struct WisdomOfCrowdsInfo
    {
        internal uint users_count;
        internal ulong first_request_time;
        internal WocGroupSharing group_sharing;
        internal WocGeoSharing geo_sharing;
        internal uint danger_level;
    }

    public unsafe partial struct WocGroupSharing
    {
        internal byte percent_trusted;
        internal byte percent_low_restricted;
        internal byte percent_hi_restricted;
        internal byte percent_untrusted;
    }

    public unsafe partial struct WocGeoSharing
    {
        internal global::eka.types.vector_t geo_sharing_list;
        internal byte percent_others;
    }

    public unsafe partial struct WocGeoSharingItem
    {
        internal fixed byte country_code[4];
        internal byte percent;
    }
}
