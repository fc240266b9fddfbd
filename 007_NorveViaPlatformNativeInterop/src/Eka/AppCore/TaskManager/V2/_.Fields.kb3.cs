using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.AvzFacade;

// The constructors and fields of the task manager's records in _.cs that its Equals methods and the task
// services read and set. The native layouts are inferred: each record's fields follow the one that _.cs
// reads at offset 0, in the order its Equals names them; a native text takes 32 bytes, a vector 16.
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// The native text that _.cs casts a record's memory to; the same memory as NativeLayouts.types.NativeTextBuffer.
    /// </summary>
    internal struct NativeTextBuffer
    {
    }

    internal static unsafe class TaskRecordFields
    {
        internal static byte* At(EkaStruct record, int offset) => (byte*)record.GetNativeValue() + offset;

        internal static uint U32(EkaStruct record, int offset)
        {
            var value = *(uint*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static void SetU32(EkaStruct record, int offset, uint value)
        {
            *(uint*)At(record, offset) = value;
            GC.KeepAlive(record);
        }

        internal static long I64(EkaStruct record, int offset)
        {
            var value = *(long*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static bool Flag(EkaStruct record, int offset)
        {
            var value = *At(record, offset) != 0;
            GC.KeepAlive(record);
            return value;
        }

        internal static void SetFlag(EkaStruct record, int offset, bool value)
        {
            *At(record, offset) = value ? (byte)1 : (byte)0;
            GC.KeepAlive(record);
        }

        internal static string Text(EkaStruct record, int offset)
        {
            var value = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }

        internal static void SetText(EkaStruct record, int offset, string value)
        {
            Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)At(record, offset), value);
            GC.KeepAlive(record);
        }

        internal static IList<uint> UInt32List(EkaStruct record, int offset)
            => NativeFieldAccess.ReadUInt32List(record.m_holder, (ulong)offset, 16, 0);

        internal static StructHolderFieldReference Field(EkaStruct record, int offset)
            => new StructHolderFieldReference(record.m_holder, At(record, offset));
    }

    public partial class TaskTypeInfo
    {
        public uint SettingsType => TaskRecordFields.U32(this, 4);

        public uint ConstructIface => TaskRecordFields.U32(this, 8);

        public uint SettingsIface => TaskRecordFields.U32(this, 12);

        public IList<uint> StatisticsIfaces => TaskRecordFields.UInt32List(this, 16);

        public IList<uint> EventsIfaces => TaskRecordFields.UInt32List(this, 32);

        public IList<uint> RequestsIfaces => TaskRecordFields.UInt32List(this, 48);

        public IList<uint> RequiredServices => TaskRecordFields.UInt32List(this, 64);
    }

    public partial class TaskProfileDescriptor
    {
        public string TaskType => TaskRecordFields.Text(this, 32);
    }

    public partial class TaskSessionDescriptor
    {
        internal TaskSessionDescriptor(IStructHolder holder) : base(holder, 3804490178u) { }
        internal unsafe TaskSessionDescriptor(IStructHolder owner, void* pointer) : base(owner, pointer, 3804490178u) { }
        protected unsafe TaskSessionDescriptor(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected TaskSessionDescriptor(IStructHolder holder, uint id) : base(holder, id) { }

        public uint SessionId => TaskRecordFields.U32(this, 64);
    }

    public partial class RequestInformation
    {
        /// <summary>A new native record: the empty request information the task settings read with.</summary>
        public RequestInformation() : this(NativePragueStruct.Create(3342971572u)) { }
        internal RequestInformation(IStructHolder holder) : base(holder, 3342971572u) { }
        internal unsafe RequestInformation(IStructHolder owner, void* pointer) : base(owner, pointer, 3342971572u) { }
        protected unsafe RequestInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected RequestInformation(IStructHolder holder, uint id) : base(holder, id) { }

        // The principal follows the common request fields, whose record size the code does not give;
        // it is taken to start 64 bytes in.
        public unsafe PrincipalInfo PrincipalInfo => new PrincipalInfo(m_holder, TaskRecordFields.At(this, 64));

        /// <summary>The issue time as the task base stamps it; the record holds it as a file time.</summary>
        public new DateTime IssuedTime
        {
            get => DateTime.FromFileTime((long)base.IssuedTime);
            set => base.IssuedTime = (ulong)value.ToFileTime();
        }
    }

    public partial class TaskPoliciedConfiguration
    {
        internal TaskPoliciedConfiguration(IStructHolder holder) : base(holder, 2605711472u) { }
        internal unsafe TaskPoliciedConfiguration(IStructHolder owner, void* pointer) : base(owner, pointer, 2605711472u) { }
        protected unsafe TaskPoliciedConfiguration(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected TaskPoliciedConfiguration(IStructHolder holder, uint id) : base(holder, id) { }

        // After the configuration record, whose size the code does not give (taken as 64 bytes).
        public unsafe SettingsManager.MandatoryFields MandatoryFields => new SettingsManager.MandatoryFields(m_holder, TaskRecordFields.At(this, 64));
    }

    public partial class TaskPolicy
    {
        internal TaskPolicy(IStructHolder holder) : base(holder, 3171167029u) { }
        internal unsafe TaskPolicy(IStructHolder owner, void* pointer) : base(owner, pointer, 3171167029u) { }
        protected unsafe TaskPolicy(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected TaskPolicy(IStructHolder holder, uint id) : base(holder, id) { }

        public unsafe SettingsManager.PolicyAttributes PolicyAttributes => new SettingsManager.PolicyAttributes(m_holder, TaskRecordFields.At(this, 64));
    }

    public partial class TaskState
    {
        public TaskExecutionState State => (TaskExecutionState)TaskRecordFields.U32(this, 0);

        public TaskStateReason Reason
        {
            get => (TaskStateReason)TaskRecordFields.U32(this, 4);
            set => TaskRecordFields.SetU32(this, 4, (uint)value);
        }

        public ResultCode ResultCode => (ResultCode)TaskRecordFields.U32(this, 8);
    }

    public partial class TaskTimestamps
    {
        /// <summary>A new native record, the statistic wrapper's value before the first refresh.</summary>
        public TaskTimestamps() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(2886635758u))
        {
        }

        /// <summary>The run's length in ticks (callers add it to StartTime with AddTicks).</summary>
        public long Duration => TaskRecordFields.I64(this, 8);

        /// <summary>The time the task was active, in ticks.</summary>
        public long ActivePeriod => TaskRecordFields.I64(this, 16);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    public partial class PrincipalInfo
    {
        public string Name => V2.TaskRecordFields.Text(this, 32);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AvzFacade
{
    public partial class AvzCustomScript
    {
        public AvzCustomScript() { }

        public uint ScriptId
        {
            get => TaskRecordFields.U32(this, 32);
            set => TaskRecordFields.SetU32(this, 32, value);
        }
    }

    public partial class AvzCustomScriptThreat
    {
        public AvzCustomScriptThreat() { }
        internal AvzCustomScriptThreat(IStructHolder holder) : base(holder, 4150141497u) { }
        internal unsafe AvzCustomScriptThreat(IStructHolder owner, void* pointer) : base(owner, pointer, 4150141497u) { }
        protected unsafe AvzCustomScriptThreat(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected AvzCustomScriptThreat(IStructHolder holder, uint id) : base(holder, id) { }

        public uint Severity
        {
            get => TaskRecordFields.U32(this, 40);
            set => TaskRecordFields.SetU32(this, 40, value);
        }

        public bool IsActive => TaskRecordFields.Flag(this, 44);

        public bool HasBackup => TaskRecordFields.Flag(this, 45);
    }

    public partial class TaskSettings
    {
        public string ScriptBaseFolder
        {
            get => TaskRecordFields.Text(this, 32);
            set => TaskRecordFields.SetText(this, 32, value);
        }

        public string ScriptBackupBaseFolder
        {
            get => TaskRecordFields.Text(this, 64);
            set => TaskRecordFields.SetText(this, 64, value);
        }

        public ScriptExecutionMode ScriptMode
        {
            get => (ScriptExecutionMode)TaskRecordFields.U32(this, 96);
            set => TaskRecordFields.SetU32(this, 96, (uint)value);
        }

        /// <summary>A live view over the native vector of scripts, not a copy.</summary>
        public IList<AvzCustomScript> CustomScripts => new AvzCustomScriptVector(TaskRecordFields.Field(this, 104));

        public bool IsScheduledRun => TaskRecordFields.Flag(this, 120);
    }

    public partial class AvzScanResult
    {
        public bool HasBackup => TaskRecordFields.Flag(this, 4);
    }

    public partial class AvzPersistentData
    {
        public bool IsRollbackPossible => TaskRecordFields.Flag(this, 16);
    }

    public partial class AvzScanStatistics
    {
        // After the progress record, whose size the code does not give (taken as 64 bytes).
        public string LastEvent => TaskRecordFields.Text(this, 64);

        public IList<AvzScanResult> ScanResults => new AvzScanResultVector(TaskRecordFields.Field(this, 96));

        public bool NeedReboot => TaskRecordFields.Flag(this, 112);

        public unsafe AvzPersistentData PersistentData => new AvzPersistentData(m_holder, TaskRecordFields.At(this, 120));
    }

    internal class AvzCustomScriptVector : VectorWrapperBase<AvzCustomScript>
    {
        public AvzCustomScriptVector(IStructHolder holder) : base(holder) { }

        public override void Add(AvzCustomScript item) => InsertImpl(Count, item);

        public override void Insert(int index, AvzCustomScript item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    internal class AvzCustomScriptThreatVector : VectorWrapperBase<AvzCustomScriptThreat>
    {
        public AvzCustomScriptThreatVector(IStructHolder holder) : base(holder) { }

        public override void Add(AvzCustomScriptThreat item) => InsertImpl(Count, item);

        public override void Insert(int index, AvzCustomScriptThreat item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    internal class AvzScanResultVector : VectorWrapperBase<AvzScanResult>
    {
        public AvzScanResultVector(IStructHolder holder) : base(holder) { }

        public override void Add(AvzScanResult item) => InsertImpl(Count, item);

        public override void Insert(int index, AvzScanResult item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public partial class UpgradeProtectionPage
    {
        internal UpgradeProtectionPage(IStructHolder holder) : base(holder, 1751142427u) { }
        internal unsafe UpgradeProtectionPage(IStructHolder owner, void* pointer) : base(owner, pointer, 1751142427u) { }
        protected unsafe UpgradeProtectionPage(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected UpgradeProtectionPage(IStructHolder holder, uint id) : base(holder, id) { }

        // After the customizable item's fields, whose record size the code does not give (taken as 64 bytes).
        public string ContentUri => TaskRecordFields.Text(this, 64);

        public string TargetProductType => TaskRecordFields.Text(this, 96);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager
{
    public partial class MandatoryFields
    {
        /// <summary>The nested members' mandatory fields, the vector after the 16-byte buffer of the primitive members.</summary>
        public unsafe IList<MandatoryFields> MandatoryCompoundMembers
            => new MandatoryFieldsVector(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 16));
    }

    internal class MandatoryFieldsVector : VectorWrapperBase<MandatoryFields>
    {
        public MandatoryFieldsVector(IStructHolder holder) : base(holder) { }

        public override void Add(MandatoryFields item) => InsertImpl(Count, item);

        public override void Insert(int index, MandatoryFields item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}

internal partial class Module1
{
    // _.cs reads a record's native text through its own name for the native text type.
    internal static unsafe char* ReadNativeText(NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.NativeTextBuffer* text)
        => ReadNativeText((NativeLayouts.types.NativeTextBuffer*)text);
}
