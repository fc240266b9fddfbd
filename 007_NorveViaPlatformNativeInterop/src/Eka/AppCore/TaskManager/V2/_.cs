/*
 * Wraps native task-manager, AVZ facade, IPM and HVM monitor structures as managed EkaStruct
 * objects, each tied to a native address that GetNativeValue returns. Properties read or write
 * memory at that address and call GC.KeepAlive afterwards, so the wrapper stays reachable until
 * the raw access finishes. Equality is by value, field by field. Derived wrappers first call
 * base.Equals, then compare their own fields, nested wrappers through those wrappers' Equals, and
 * lists through Enumerable.SequenceEqual. Every Equals returns false for null or for an object of
 * an unrelated type before it reads any field.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.AvzFacade;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.HvmMonitorTask;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    [NativeStructInfo(Id = 1186485925u)]
    public partial class TaskTypeInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the same id that appears in the NativeStructInfo
        /// attribute. The protected ones take the id as a parameter so a subclass can pass its own.
        /// One form takes only a holder, the other an owner plus a raw pointer.
        /// </summary>
        internal TaskTypeInfo(IStructHolder holder)
            : base(holder, 1186485925u)
        {
        }

        internal unsafe TaskTypeInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1186485925u)
        {
        }

        protected unsafe TaskTypeInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TaskTypeInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address from GetNativeValue cast to the typed native struct. There is no
        /// GC.KeepAlive here, so the caller must keep this wrapper reachable for as long as it uses
        /// the pointer.
        /// </summary>
        internal unsafe global::app_core.task_manager.v2.TaskTypeInfo* NativePointer()
        {
            return (global::app_core.task_manager.v2.TaskTypeInfo*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// Reads and writes the first four bytes at the native address as an int. In an unchecked
        /// context the casts keep the 32-bit pattern, so writing 4294967295 stores -1 and reading
        /// it back gives 4294967295 again.
        /// </summary>
        public unsafe uint Clsid
        {
            get
            {
                int result = *(int*)((EkaStruct)this).GetNativeValue();
                // Without this call, the wrapper could become unreachable once GetNativeValue has
                // returned and be collected while the pointer is still being dereferenced.
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((EkaStruct)this).GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The return value is marshalled as a one-byte bool. An instance of a class derived from
        /// TaskTypeInfo also passes the `as` cast below, so only the fields listed here decide the
        /// result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TaskTypeInfo taskTypeInfo = obj as TaskTypeInfo;
            if (taskTypeInfo == null)
            {
                return false;
            }
            // The && chain stops at the first field that differs, so later properties are not
            // read. SequenceEqual needs the same length and the same order and calls Equals on
            // each pair, so lists [a, b] and [b, a] compare unequal.
            bool result = Clsid == taskTypeInfo.Clsid && SettingsType == taskTypeInfo.SettingsType && ConstructIface == taskTypeInfo.ConstructIface && SettingsIface == taskTypeInfo.SettingsIface && Enumerable.SequenceEqual(StatisticsIfaces, taskTypeInfo.StatisticsIfaces) && Enumerable.SequenceEqual(EventsIfaces, taskTypeInfo.EventsIfaces) && Enumerable.SequenceEqual(RequestsIfaces, taskTypeInfo.RequestsIfaces) && Enumerable.SequenceEqual(RequiredServices, taskTypeInfo.RequiredServices);
            // Keeps both wrappers alive until every property read on them, including the list
            // enumerations, is done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 499008947u)]
    public partial class TaskProfileDescriptor : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// TaskProfileDescriptor is the base that TaskSessionDescriptor extends. Its constructors
        /// follow the same pattern: the internal ones use the attribute id, and the protected ones
        /// let a subclass pass its id.
        /// </summary>
        internal TaskProfileDescriptor(IStructHolder holder)
            : base(holder, 499008947u)
        {
        }

        internal unsafe TaskProfileDescriptor(IStructHolder owner, void* pointer)
            : base(owner, pointer, 499008947u)
        {
        }

        protected unsafe TaskProfileDescriptor(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TaskProfileDescriptor(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::app_core.task_manager.v2.TaskProfileDescriptor* NativePointer()
        {
            return (global::app_core.task_manager.v2.TaskProfileDescriptor*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// Reads the text at the struct's start through Module1.ReadNativeText and copies it into a
        /// new managed string. The returned value therefore no longer refers to the native buffer.
        /// The property has no setter here.
        /// </summary>
        public unsafe string TaskName
        {
            get
            {
                string result = new string(global::Module1.ReadNativeText((NativeTextBuffer*)((EkaStruct)this).GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TaskProfileDescriptor taskProfileDescriptor = obj as TaskProfileDescriptor;
            if (taskProfileDescriptor == null)
            {
                return false;
            }
            // TaskType is read only after the names match. String == compares contents ordinally,
            // and two null values count as equal.
            bool result = false;
            string taskName = taskProfileDescriptor.TaskName;
            if (TaskName == taskName)
            {
                string taskType = taskProfileDescriptor.TaskType;
                if (TaskType == taskType)
                {
                    result = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    [NativeStructInfo(Id = 730627428u)]
    public partial class PrincipalInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The constructors mirror the other wrappers. The internal forms fix the id to the
        /// attribute's value.
        /// </summary>
        internal PrincipalInfo(IStructHolder holder)
            : base(holder, 730627428u)
        {
        }

        internal unsafe PrincipalInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 730627428u)
        {
        }

        protected unsafe PrincipalInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PrincipalInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::app_core.task_manager.PrincipalInfo* NativePointer()
        {
            return (global::app_core.task_manager.PrincipalInfo*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// Uses Module1.ReadNativeChars on a NativeCharBuffer, not the NativeTextBuffer reader that
        /// TaskName uses, and copies the result into a new managed string.
        /// </summary>
        public unsafe string Domain
        {
            get
            {
                string result = new string(global::Module1.ReadNativeChars((NativeCharBuffer*)((EkaStruct)this).GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            PrincipalInfo principalInfo = obj as PrincipalInfo;
            if (principalInfo == null)
            {
                return false;
            }
            // Compares Domain first and reads Name only when the domains match.
            // RequestInformation.Equals relies on this method to compare its nested principal.
            bool result = false;
            string domain = principalInfo.Domain;
            if (Domain == domain)
            {
                string name = principalInfo.Name;
                if (Name == name)
                {
                    result = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    [NativeStructInfo(Id = (uint)3342971572)]
    public partial class RequestInformation : Common.RequestInformation, IUnknownStruct
    {
        /// <summary>
        /// No constructors are declared here, so construction goes through the base
        /// Common.RequestInformation. The pointer is the same address, retyped to the V2 native
        /// struct.
        /// </summary>
        internal unsafe global::app_core.task_manager.v2.RequestInformation* NativePointer()
        {
            return (global::app_core.task_manager.v2.RequestInformation*)((EkaStruct)this).GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RequestInformation requestInformation = obj as RequestInformation;
            if (requestInformation == null)
            {
                return false;
            }
            bool result = false;
            // base.Equals is the Common.RequestInformation override. It repeats its own null and
            // type checks and compares the inherited fields. PrincipalInfo is fetched only when
            // those fields match.
            if (base.Equals((object)requestInformation))
            {
                PrincipalInfo principalInfo = ((RequestInformation)this).PrincipalInfo;
                PrincipalInfo principalInfo2 = requestInformation.PrincipalInfo;
                // The comparison uses this side's PrincipalInfo.Equals, so the result depends on
                // Domain and Name as compared there.
                if (((PrincipalInfo)principalInfo).Equals((object)principalInfo2))
                {
                    result = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = (uint)2605711472)]
    public partial class TaskPoliciedConfiguration : TaskConfiguration, IUnknownStruct
    {
        /// <summary>
        /// Retypes the native address as a TaskPoliciedConfiguration. The object's layout begins
        /// with whatever TaskConfiguration exposes.
        /// </summary>
        internal unsafe global::app_core.task_manager.v2.TaskPoliciedConfiguration* NativePointer()
        {
            return (global::app_core.task_manager.v2.TaskPoliciedConfiguration*)((EkaStruct)this).GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TaskPoliciedConfiguration taskPoliciedConfiguration = obj as TaskPoliciedConfiguration;
            if (taskPoliciedConfiguration == null)
            {
                return false;
            }
            bool result = false;
            // The TaskConfiguration fields are compared first. MandatoryFields wrappers are
            // fetched from both sides only when those fields match, and are then compared with
            // SettingsManager.MandatoryFields.Equals.
            if (base.Equals((object)taskPoliciedConfiguration))
            {
                SettingsManager.MandatoryFields mandatoryFields = ((TaskPoliciedConfiguration)this).MandatoryFields;
                SettingsManager.MandatoryFields mandatoryFields2 = taskPoliciedConfiguration.MandatoryFields;
                if (((SettingsManager.MandatoryFields)mandatoryFields).Equals((object)mandatoryFields2))
                {
                    result = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = (uint)3804490178)]
    public partial class TaskSessionDescriptor : TaskProfileDescriptor, IUnknownStruct
    {
        /// <summary>
        /// TaskSessionDescriptor adds SessionId to the TaskName and TaskType checks it inherits
        /// from TaskProfileDescriptor.
        /// </summary>
        internal unsafe global::app_core.task_manager.v2.TaskSessionDescriptor* NativePointer()
        {
            return (global::app_core.task_manager.v2.TaskSessionDescriptor*)((EkaStruct)this).GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TaskSessionDescriptor taskSessionDescriptor = obj as TaskSessionDescriptor;
            if (taskSessionDescriptor == null)
            {
                return false;
            }
            bool result;
            // Two descriptors with the same TaskName and TaskType but different SessionId values
            // compare unequal. SessionId is not read when base.Equals fails.
            if (base.Equals((object)taskSessionDescriptor) && SessionId == taskSessionDescriptor.SessionId)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 1759291803u)]
    public partial class TaskState : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// TaskState wraps a native state record. Its equality uses State, Reason and ResultCode.
        /// </summary>
        internal TaskState(IStructHolder holder)
            : base(holder, 1759291803u)
        {
        }

        internal unsafe TaskState(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1759291803u)
        {
        }

        protected unsafe TaskState(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TaskState(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::app_core.task_manager.v2.TaskState* NativePointer()
        {
            return (global::app_core.task_manager.v2.TaskState*)((EkaStruct)this).GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TaskState taskState = obj as TaskState;
            if (taskState == null)
            {
                return false;
            }
            bool result;
            // All three fields must match. For example, the same State with a different ResultCode
            // gives false.
            if (State == taskState.State && Reason == taskState.Reason && ResultCode == taskState.ResultCode)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 2886635758u)]
    public partial class TaskTimestamps : EkaStruct, IUnknownStruct
    {
        internal TaskTimestamps(IStructHolder holder)
            : base(holder, 2886635758u)
        {
        }

        internal unsafe TaskTimestamps(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2886635758u)
        {
        }

        protected unsafe TaskTimestamps(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TaskTimestamps(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::app_core.task_manager.v2.TaskTimestamps* NativePointer()
        {
            return (global::app_core.task_manager.v2.TaskTimestamps*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// Copies the datetime_t at the struct's start into a local and converts it with
        /// Module1.FromUnixSeconds. Each get builds a fresh DateTime. The property has no setter
        /// here.
        /// </summary>
        public unsafe DateTime StartTime
        {
            get
            {
                datetime_t val = default(datetime_t);
                global::app_core.task_manager.v2.TaskTimestamps* obj = (global::app_core.task_manager.v2.TaskTimestamps*)((EkaStruct)this).GetNativeValue();
                val = *(datetime_t*)obj;
                DateTime result = global::Module1.FromUnixSeconds(val);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TaskTimestamps taskTimestamps = obj as TaskTimestamps;
            if (taskTimestamps == null)
            {
                return false;
            }
            bool result;
            // StartTime from the other side is read before the comparison. DateTime == compares
            // ticks only, so values that differ only in Kind count as equal. Duration and
            // ActivePeriod are checked only if the start times match.
            DateTime startTime = taskTimestamps.StartTime;
            if (StartTime == startTime && Duration == taskTimestamps.Duration && ActivePeriod == taskTimestamps.ActivePeriod)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = (uint)3171167029)]
    public partial class TaskPolicy : TaskConfiguration, IUnknownStruct
    {
        /// <summary>
        /// TaskPolicy shares the TaskConfiguration base with TaskPoliciedConfiguration but adds
        /// PolicyAttributes instead of MandatoryFields.
        /// </summary>
        internal unsafe global::app_core.task_manager.v2.TaskPolicy* NativePointer()
        {
            return (global::app_core.task_manager.v2.TaskPolicy*)((EkaStruct)this).GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TaskPolicy taskPolicy = obj as TaskPolicy;
            if (taskPolicy == null)
            {
                return false;
            }
            bool result = false;
            // PolicyAttributes is compared through SettingsManager.PolicyAttributes.Equals, and
            // only after the inherited TaskConfiguration fields are equal.
            if (base.Equals((object)taskPolicy))
            {
                SettingsManager.PolicyAttributes policyAttributes = ((TaskPolicy)this).PolicyAttributes;
                SettingsManager.PolicyAttributes policyAttributes2 = taskPolicy.PolicyAttributes;
                if (((SettingsManager.PolicyAttributes)policyAttributes).Equals((object)policyAttributes2))
                {
                    result = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.AvzFacade
{
    [NativeStructInfo(Id = 2577520965u)]
    public partial class AvzCustomScript : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// AvzCustomScript is also the base of AvzCustomScriptThreat. Its internal constructors fix
        /// the attribute's id.
        /// </summary>
        internal AvzCustomScript(IStructHolder holder)
            : base(holder, 2577520965u)
        {
        }

        internal unsafe AvzCustomScript(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2577520965u)
        {
        }

        protected unsafe AvzCustomScript(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AvzCustomScript(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::avz_facade.AvzCustomScript* NativePointer()
        {
            return (global::avz_facade.AvzCustomScript*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// The getter copies characters from the struct's start through Module1.ReadNativeChars.
        /// The setter does not write memory directly: it passes this, 0 and the value to
        /// AppCore.TaskManager.V2.TaskRecordFields.SetText.
        /// </summary>
        public unsafe string ScriptBase
        {
            get
            {
                string result = new string(global::Module1.ReadNativeChars((NativeCharBuffer*)((EkaStruct)this).GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
            set => AppCore.TaskManager.V2.TaskRecordFields.SetText(this, 0, value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AvzCustomScript avzCustomScript = obj as AvzCustomScript;
            if (avzCustomScript == null)
            {
                return false;
            }
            bool result;
            string scriptBase = avzCustomScript.ScriptBase;
            // Both ScriptBase and ScriptId must match. AvzCustomScriptThreat.Equals reuses this
            // check through base.Equals.
            if (ScriptBase == scriptBase && ScriptId == avzCustomScript.ScriptId)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 3811843633u)]
    public partial class TaskSettings : EkaStruct, IUnknownStruct
    {
        internal TaskSettings(IStructHolder holder)
            : base(holder, 3811843633u)
        {
        }

        internal unsafe TaskSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3811843633u)
        {
        }

        protected unsafe TaskSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TaskSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::avz_facade.TaskSettings* NativePointer()
        {
            return (global::avz_facade.TaskSettings*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// Script is read like ScriptBase, with a copy into a new managed string. Writes go through
        /// TaskRecordFields.SetText with 0.
        /// </summary>
        public unsafe string Script
        {
            get
            {
                string result = new string(global::Module1.ReadNativeChars((NativeCharBuffer*)((EkaStruct)this).GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
            set => AppCore.TaskManager.V2.TaskRecordFields.SetText(this, 0, value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TaskSettings taskSettings = obj as TaskSettings;
            if (taskSettings == null)
            {
                return false;
            }
            // The string fields are compared one level at a time. ScriptBaseFolder is read only if
            // Script matches, and ScriptBackupBaseFolder only if ScriptBaseFolder matches.
            bool result = false;
            string script = taskSettings.Script;
            if (Script == script)
            {
                string scriptBaseFolder = taskSettings.ScriptBaseFolder;
                if (ScriptBaseFolder == scriptBaseFolder)
                {
                    string scriptBackupBaseFolder = taskSettings.ScriptBackupBaseFolder;
                    // CustomScripts are compared in order with AvzCustomScript.Equals on each
                    // pair. IsScheduledRun is the last field checked.
                    if (ScriptBackupBaseFolder == scriptBackupBaseFolder && ScriptMode == taskSettings.ScriptMode && Enumerable.SequenceEqual(CustomScripts, taskSettings.CustomScripts) && IsScheduledRun == taskSettings.IsScheduledRun)
                    {
                        result = true;
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 147682111u)]
    public partial class AvzScanResult : EkaStruct, IUnknownStruct
    {
        internal AvzScanResult(IStructHolder holder)
            : base(holder, 147682111u)
        {
        }

        internal unsafe AvzScanResult(IStructHolder owner, void* pointer)
            : base(owner, pointer, 147682111u)
        {
        }

        protected unsafe AvzScanResult(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AvzScanResult(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::avz_facade.AvzScanResult* NativePointer()
        {
            return (global::avz_facade.AvzScanResult*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// Holds a 32-bit result at the struct's start. The int casts keep the bit pattern, as they
        /// do for TaskTypeInfo.Clsid.
        /// </summary>
        public unsafe uint Result
        {
            get
            {
                int result = *(int*)((EkaStruct)this).GetNativeValue();
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((EkaStruct)this).GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AvzScanResult avzScanResult = obj as AvzScanResult;
            if (avzScanResult == null)
            {
                return false;
            }
            bool result;
            // Equality needs both Result and HasBackup to match. AvzScanStatistics.Equals uses
            // this method for each element of ScanResults.
            if (Result == avzScanResult.Result && HasBackup == avzScanResult.HasBackup)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 4150141497u)]
    public partial class AvzCustomScriptThreat : AvzCustomScript, IUnknownStruct
    {
        /// <summary>
        /// Retypes the native address as AvzCustomScriptThreat. The object is still read through
        /// the AvzCustomScript members it inherits.
        /// </summary>
        internal unsafe global::avz_facade.AvzCustomScriptThreat* NativePointer()
        {
            return (global::avz_facade.AvzCustomScriptThreat*)((EkaStruct)this).GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AvzCustomScriptThreat avzCustomScriptThreat = obj as AvzCustomScriptThreat;
            if (avzCustomScriptThreat == null)
            {
                return false;
            }
            bool result;
            // base.Equals compares ScriptBase and ScriptId. Severity, IsActive and HasBackup are
            // then checked in that order, and checking stops at the first difference.
            if (base.Equals((object)avzCustomScriptThreat) && Severity == avzCustomScriptThreat.Severity && IsActive == avzCustomScriptThreat.IsActive && HasBackup == avzCustomScriptThreat.HasBackup)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 785086908u)]
    public partial class AvzPersistentData : EkaStruct, IUnknownStruct
    {
        internal AvzPersistentData(IStructHolder holder)
            : base(holder, 785086908u)
        {
        }

        internal unsafe AvzPersistentData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 785086908u)
        {
        }

        protected unsafe AvzPersistentData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AvzPersistentData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::avz_facade.AvzPersistentData* NativePointer()
        {
            return (global::avz_facade.AvzPersistentData*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// Each get builds a new AvzCustomScriptThreatVector rather than returning a cached list,
        /// so two reads give two distinct list objects.
        /// </summary>
        public unsafe IList<AvzCustomScriptThreat> CustomScriptThreats
        {
            get
            {
                void* nativeValue = ((EkaStruct)this).GetNativeValue();
                // The StructHolderFieldReference pairs this object's m_holder with the field's
                // address, which ties the vector to the same holder as this wrapper.
                IList<AvzCustomScriptThreat> result = new AvzCustomScriptThreatVector((IStructHolder)new StructHolderFieldReference(m_holder, nativeValue));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AvzPersistentData avzPersistentData = obj as AvzPersistentData;
            if (avzPersistentData == null)
            {
                return false;
            }
            bool result;
            // Two fresh vectors are compared element by element with AvzCustomScriptThreat.Equals.
            // IsRollbackPossible is checked only if the sequences match.
            if (Enumerable.SequenceEqual(CustomScriptThreats, avzPersistentData.CustomScriptThreats) && IsRollbackPossible == avzPersistentData.IsRollbackPossible)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 2781762072u)]
    public partial class AvzScanStatistics : AppCore.TaskManager.Task.ProgressStatistics, IUnknownStruct
    {
        /// <summary>
        /// Retypes the native address as the AVZ statistics struct. Its layout starts with the
        /// fields that ProgressStatistics exposes.
        /// </summary>
        internal unsafe global::avz_facade.AvzScanStatistics* ToProgressStatisticsPointer()
        {
            return (global::avz_facade.AvzScanStatistics*)((EkaStruct)this).GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AvzScanStatistics avzScanStatistics = obj as AvzScanStatistics;
            if (avzScanStatistics == null)
            {
                return false;
            }
            bool result = false;
            // The ProgressStatistics base fields are compared first. LastEvent is read only when
            // they match.
            if (base.Equals((object)avzScanStatistics))
            {
                string lastEvent = avzScanStatistics.LastEvent;
                if (LastEvent == lastEvent)
                {
                    IList<AvzScanResult> scanResults = ((AvzScanStatistics)this).ScanResults;
                    IList<AvzScanResult> scanResults2 = avzScanStatistics.ScanResults;
                    // ScanResults are compared in order using AvzScanResult.Equals, which looks at
                    // Result and HasBackup. NeedReboot is checked only after the lists match.
                    if (Enumerable.SequenceEqual(scanResults, scanResults2) && NeedReboot == avzScanStatistics.NeedReboot)
                    {
                        AvzPersistentData persistentData = ((AvzScanStatistics)this).PersistentData;
                        AvzPersistentData persistentData2 = avzScanStatistics.PersistentData;
                        // PersistentData is compared last, through AvzPersistentData.Equals, which
                        // covers its threat list and IsRollbackPossible.
                        if (((AvzPersistentData)persistentData).Equals((object)persistentData2))
                        {
                            result = true;
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 1751142427u)]
    public partial class UpgradeProtectionPage : ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Retypes the native address as the IPM upgrade page struct. The object also carries the
        /// CustomizableItem fields.
        /// </summary>
        internal unsafe global::ipm.UpgradeProtectionPage* NativePointer()
        {
            return (global::ipm.UpgradeProtectionPage*)((EkaStruct)this).GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            UpgradeProtectionPage upgradeProtectionPage = obj as UpgradeProtectionPage;
            if (upgradeProtectionPage == null)
            {
                return false;
            }
            bool result = false;
            // The CustomizableItem base fields are checked first. ContentUri and TargetProductType
            // are then compared as strings, each read only if the previous check passed.
            if (base.Equals((object)upgradeProtectionPage))
            {
                string contentUri = upgradeProtectionPage.ContentUri;
                if (ContentUri == contentUri)
                {
                    string targetProductType = upgradeProtectionPage.TargetProductType;
                    if (TargetProductType == targetProductType)
                    {
                        result = true;
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.HvmMonitorTask
{
    /// <summary>
    /// Settings wraps a single-flag native struct. Unlike the other wrappers it is declared as a
    /// plain class rather than a partial one.
    /// </summary>
    [NativeStructInfo(Id = (uint)942762800)]
    public class Settings : EkaStruct, IUnknownStruct
    {
        internal Settings(IStructHolder holder)
            : base(holder, 942762800u)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 942762800u)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::system_interceptors.hvm_monitor_task.Settings* NativePointer()
        {
            return (global::system_interceptors.hvm_monitor_task.Settings*)((EkaStruct)this).GetNativeValue();
        }

        /// <summary>
        /// The first byte of the struct holds the flag. The property is marshalled as a one-byte
        /// bool in both directions.
        /// </summary>
        public unsafe bool EnableBootHypervisor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a stored 2 gives true just as 1 does.
                bool result = *(byte*)((EkaStruct)this).GetNativeValue() != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((EkaStruct)this).GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Settings settings = obj as Settings;
            if (settings == null)
            {
                return false;
            }
            bool result;
            // EnableBootHypervisor is the only field compared. Two settings whose bytes are 1 and
            // 2 therefore compare equal, because both read as true.
            if (EnableBootHypervisor == settings.EnableBootHypervisor)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
