// The fields of the application facade's records (task and service descriptors, task configs, the
// execution result, the service policy) that their Equals reads. The native layouts give no offsets:
// inferred, the fields laid out one after another in the order the code reads them (texts and nested
// records 32 bytes, lists 16), after the fields the files already read at offset 0.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    public partial class Credentials
    {
        public unsafe string Password
        {
            get
            {
                string value = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)TaskRecordFields.At(this, 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class TaskTimestamps
    {
        // StartTime is the 8-byte native time at 0; the two spans follow as 8-byte counts.
        public unsafe ulong Duration
        {
            get { ulong value = *(ulong*)TaskRecordFields.At(this, 8); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe ulong ActivePeriod
        {
            get { ulong value = *(ulong*)TaskRecordFields.At(this, 16); global::System.GC.KeepAlive(this); return value; }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager
{
    public partial class ComponentDescriptor
    {
        public uint SettingsTypeId => TaskRecordFields.U32(this, 4);

        public uint ConstructIfaceId => TaskRecordFields.U32(this, 8);

        public uint SettingsIfaceId => TaskRecordFields.U32(this, 12);

        public IList<uint> Interfaces => TaskRecordFields.UInt32List(this, 16);

        public string ModuleUpdateCategoryName => TaskRecordFields.Text(this, 32);

        public string ModulePath => TaskRecordFields.Text(this, 64);
    }

    public partial class ServiceDescriptor
    {
        internal ServiceDescriptor(IStructHolder holder) : base(holder, 2732597299u) { }
        internal unsafe ServiceDescriptor(IStructHolder owner, void* pointer) : base(owner, pointer, 2732597299u) { }
        protected unsafe ServiceDescriptor(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ServiceDescriptor(IStructHolder holder, uint id) : base(holder, id) { }

        // The service's own fields follow the component descriptor's (which end at 96).
        public uint ServiceKey => TaskRecordFields.U32(this, 96);

        public string ServiceName => TaskRecordFields.Text(this, 104);

        public string BasesUpdateCategoryName => TaskRecordFields.Text(this, 136);

        public uint ControlFlags => TaskRecordFields.U32(this, 168);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;

    public partial class ExecutionResult
    {
        // StopReason, read by the native helper, is the first 4-byte value.
        public uint StopInitiator => TaskRecordFields.U32(this, 4);

        public unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task.ErrorInfo Error
        {
            get
            {
                var value = new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task.ErrorInfo(m_holder, TaskRecordFields.At(this, 8));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class MonitoringTaskConfig
    {
        // IsStartAllowed is the flag at 0.
        public unsafe TaskSettings Settings
        {
            get { var value = new TaskSettings(m_holder, TaskRecordFields.At(this, 8)); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class OnDemandTaskConfig
    {
        // The optional schedule, read by the native helpers, comes first (16 bytes).
        public unsafe Credentials Credentials
        {
            get { var value = new Credentials(m_holder, TaskRecordFields.At(this, 16)); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe TaskSettings Settings
        {
            get { var value = new TaskSettings(m_holder, TaskRecordFields.At(this, 80)); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class OnDemandTaskConfigOptional
    {
        internal OnDemandTaskConfigOptional(IStructHolder holder) : base(holder, 91748340u) { }
        internal unsafe OnDemandTaskConfigOptional(IStructHolder owner, void* pointer) : base(owner, pointer, 91748340u) { }
        protected unsafe OnDemandTaskConfigOptional(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected OnDemandTaskConfigOptional(IStructHolder holder, uint id) : base(holder, id) { }

        public uint Options => TaskRecordFields.U32(this, 112);
    }

    public partial class TaskStartupConfig
    {
        // Settings lies at 0.
        public unsafe Credentials Credentials
        {
            get { var value = new Credentials(m_holder, TaskRecordFields.At(this, 32)); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class ServicePolicy
    {
        // The optional settings, read by the native helpers, come first (16 bytes).
        public unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes PolicyAttributes
        {
            get
            {
                var value = new NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes(m_holder, TaskRecordFields.At(this, 16));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
