/*
 * Declares managed interfaces for native services, settings and on-demand task control, plus six
 * stub structs. Each interface carries a numeric Id in its Interface attribute and derives from
 * IUnknownInterface. Manager interfaces (IServiceManager, IOnDemandTaskManager) read and change
 * service settings, policies, task configs and sessions. Changes are reported back through event
 * interfaces, which the matching subscription interfaces hand out per service, task, task type or
 * session, or unscoped. The stub structs reserve 24 bytes each of opaque storage.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.AppCore;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    /// <summary>
    /// Every Interface Id in this document is distinct; give any new interface its own value,
    /// because a repeated Id would make two declarations indistinguishable by that number.
    /// </summary>
    [Interface(Id = 0xE6A9199Bu)]
    public interface IMonitoringTaskStateEventsSubscription : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Returns an events object scoped to one named task, whereas Subscribe takes an
        /// IMonitoringTaskStateEvents implementation the caller already has.
        /// </summary>
        MonitoringTaskStateEvents SubscribeOnTaskEvents(string taskName);

        /// <summary>
        /// MarshalAs U1 makes the bool cross the boundary as one byte (0 false, nonzero true)
        /// instead of the default four-byte Win32 BOOL, so the native method must return a single
        /// byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Subscribe(IMonitoringTaskStateEvents events);
    }

    [Interface(Id = 0x36D8AA31u)]
    public interface IServiceManager : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// This and SetServiceSettings address a service by name; the methods from
        /// GetServiceSettings2 on use a uint serviceKey instead.
        /// </summary>
        EkaStruct GetServiceSettings(string serviceName);
        ResultCode SetServiceSettings(string serviceName, EkaStruct settings);
        ServiceConfig GetDefaultServiceConfig(string serviceName);
        /// <summary>
        /// Unlike the name-based overload, this fills a caller-supplied EkaStruct and reports its
        /// outcome as a uint rather than returning a new struct.
        /// </summary>
        uint GetServiceSettings2(uint serviceKey, EkaStruct settings);
        /// <summary>
        /// settings is marked Out, so the call fills it rather than reading from it.
        /// </summary>
        uint GetPoliciedServiceSettings(uint serviceKey, [Out] EkaStruct settings, AppCore.SettingsManager.MandatoryFields mandatoryFields, Eka.AppCore.Common.RequestInformation requestInformation);

        /// <summary>
        /// Takes the finished settings together with a settingsRevision, while
        /// UpdateServiceSettings below passes an ISettingsModifier instead of a finished struct.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool TryUpdateServiceSettings(uint serviceKey, uint initiator, EkaStruct settings, uint settingsRevision);
        uint UpdateServiceSettings(uint serviceKey, uint initiator, ISettingsModifier settingsModifier);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDefaultServiceSettings(uint serviceKey, EkaStruct settings);
        System.Collections.Generic.IList<ServiceManager.ServiceDescriptor> GetServiceList(uint iid);
        System.Collections.Generic.IList<ServiceManager.ComponentDescriptor> GetComponentsList(uint iid);
        /// <summary>
        /// The getter takes a RequestInformation, while the set, remove, enable and disable calls
        /// below take a RequestInitiator.
        /// </summary>
        ServicePolicy GetServicePolicy(uint serviceKey, Eka.AppCore.Common.RequestInformation requestInformation);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetServicePolicy(Eka.AppCore.Common.RequestInitiator initiator, uint serviceKey, ServicePolicy policy);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RemoveServicePolicy(Eka.AppCore.Common.RequestInitiator initiator, uint serviceKey);

        [return: MarshalAs(UnmanagedType.U1)]
        bool EnableServicePolicy(Eka.AppCore.Common.RequestInitiator initiator);

        [return: MarshalAs(UnmanagedType.U1)]
        bool DisableServicePolicy(Eka.AppCore.Common.RequestInitiator initiator);

        [return: MarshalAs(UnmanagedType.U1)]
        bool FlushSettings();
        IServiceLocator GetServiceLocator();

        Temporary.IUpdatableSettingsUpdateTransaction CreateUpdatableSettingsUpdateTransaction();
    }

    [Interface(Id = 0x838A16D3u)]
    public interface IServiceSettingsEvents : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Receives the service name and its settings as an EkaStruct.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnSettingsChanged(string serviceName, EkaStruct ekaStruct);
    }

    [Interface(Id = 0x7869F3FDu)]
    public interface IServiceSettingsEventsSubscription : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Scopes a subscription to one service name; Subscribe takes no name, and Unsubscribe
        /// takes an IServiceSettingsEvents to end one.
        /// </summary>
        ServiceSettingsEvents SubscribeOnServiceEvents(string serviceName);
        ServiceSettingsEvents Subscribe();

        [return: MarshalAs(UnmanagedType.U1)]
        bool Unsubscribe(IServiceSettingsEvents serviceSettingsEvents);
    }

    /// <summary>
    /// ISettingsModifier is the only interface in this namespace that derives from neither
    /// IDisposable nor another interface that does.
    /// </summary>
    [Interface(Id = 0x439F2E16u)]
    public interface ISettingsModifier : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateSettings(EkaStruct settings);
    }

    [Interface(Id = 0xEC5616E1u)]
    public interface IOnDemandTask : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Start and StartWithConfig report a uint, while Stop, Pause and Resume return a one-byte
        /// bool; every control call takes a uint initiator.
        /// </summary>
        uint Start(uint initiator);

        uint StartWithConfig(uint initiator, TaskStartupConfig startupInfo);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Stop(uint initiator);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Pause(uint initiator);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Resume(uint initiator);

        System.DateTime GetPlannedStartTime();
        /// <summary>
        /// GetTimestamps and GetExecutionResult hand results back through out parameters with a
        /// ResultCode, while GetStatistics fills a caller-provided EkaStruct passed by ref.
        /// </summary>
        ResultCode GetTimestamps(out AppCore.TaskManager.TaskTimestamps times);
        ResultCode GetStatistics(ref EkaStruct statistics);
        uint GetState();
        ResultCode GetExecutionResult(out ExecutionResult result);
    }

    [Interface(Id = 0x8674F2A7u)]
    public interface IOnDemandTaskConfigEvents : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// The initiator's principal id arrives as a list of bytes, next to the task descriptor and
        /// new config.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTaskSettingsChanged(TaskManager.TaskDescriptor taskDescriptor, OnDemandTaskConfig config, IList<byte> initiatorPrincipalId);
    }

    [Interface(Id = 0x8CDB6036u)]
    public interface IOnDemandTaskConfigEventsSubscription : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Three scopes: one task name, one task type, or all tasks through Subscribe.
        /// </summary>
        OnDemandTaskConfigEvents SubscribeOnTaskEvents(string taskName);
        OnDemandTaskConfigEvents SubscribeOnTaskTypeEvents(string taskType);
        OnDemandTaskConfigEvents Subscribe();
    }

    [Interface(Id = 0x6E3B94EBu)]
    public interface IOnDemandTaskManager : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// CreateTaskWithConfig below takes the same arguments plus an OnDemandTaskConfigOptional.
        /// </summary>
        IOnDemandTask CreateTask(string taskName, string taskType, uint creationFlags);

        [return: MarshalAs(UnmanagedType.U1)]
        bool DeleteTask(string taskName);

        IList<string> GetTaskNames();
        IList<string> GetTaskNamesByType(string taskType);
        IOnDemandTask GetTask(string taskName);

        /// <summary>
        /// GetTaskConfig and GetDefaultTaskConfig take the config by ref, so the callee can
        /// overwrite the caller's variable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTaskConfig(string taskName, ref OnDemandTaskConfigOptional taskConfig);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetTaskConfig(string taskName, OnDemandTaskConfigOptional taskConfig);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDefaultTaskConfig(string taskName, ref OnDemandTaskConfigOptional taskConfig);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSettingsForLevel(string taskName, ref AppCore.TaskManager.TaskSettings settings);

        /// <summary>
        /// GetSession yields the read-only session interface and GetSessionController one that also
        /// stops, pauses and resumes; GetActualSessionId returns a uint of the same type these
        /// take.
        /// </summary>
        IOnDemandTaskSession GetSession(uint sessionId);
        IOnDemandTaskSessionController GetSessionController(uint sessionId);
        uint GetActualSessionId(string taskName);
        string GetTaskType(string taskName);

        IOnDemandTask CreateTaskWithConfig(string taskName, string taskType, uint creationFlags, OnDemandTaskConfigOptional taskConfig);
        /// <summary>
        /// This GetType takes a string, so it overloads rather than hides object.GetType(); a call
        /// with no arguments still resolves to object.GetType().
        /// </summary>
        TaskManager.ITaskType GetType(string typeId);
    }

    [Interface(Id = 0x445B6486u)]
    public interface IOnDemandTaskSession : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Unlike IOnDemandTask, GetTimestamps and GetExecutionResult here return their values
        /// directly, without a ResultCode.
        /// </summary>
        uint GetStartInitiator();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSettings(ref TaskManager.TaskSettings settings);
        TaskManager.TaskTimestamps GetTimestamps();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetStatistics(ref EkaStruct statistics);
        uint GetState();
        ExecutionResult GetExecutionResult();
    }

    /// <summary>
    /// Inherits every session getter and adds the three control calls with the same signatures as
    /// on IOnDemandTask.
    /// </summary>
    [Interface(Id = 0x5133725Eu)]
    public interface IOnDemandTaskSessionController : IUnknownInterface, IOnDemandTaskSession
    {

        [return: MarshalAs(UnmanagedType.U1)]
        bool Stop(uint initiator);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Pause(uint initiator);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Resume(uint initiator);
    }

    [Interface(Id = 0x33203021u)]
    public interface IOnDemandTaskStateEvents : IUnknownInterface, System.IDisposable
    {

        /// <summary>
        /// Carries both the previous and the current execution state, so a handler sees the
        /// transition without tracking state itself.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTaskStateChanged(TaskManager.TaskDescriptor taskDescriptor, TaskManager.TaskExecutionState previousState, TaskManager.TaskExecutionState currentState, uint initiator, IList<byte> initiatorPrincipalId);
    }

    [Interface(Id = 0x48E89C67u)]
    public interface IOnDemandTaskStateEventsSubscription : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Four scopes: one session id, one task name, one task type, or all via Subscribe.
        /// </summary>
        OnDemandTaskStateEvents SubscribeOnSessionEvents(uint sessionId);
        OnDemandTaskStateEvents SubscribeOnTaskEvents(string taskName);
        OnDemandTaskStateEvents SubscribeOnTaskTypeEvents(string taskType);
        OnDemandTaskStateEvents Subscribe();
    }

    /// <summary>
    /// Size = 24 makes each stub occupy 24 bytes though it declares one 8-byte long; having no
    /// access modifier, these structs are internal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct MonitoringTaskConfigEventsStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct MonitoringTaskStateEventsStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct OnDemandTaskConfigEventsStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct OnDemandTaskStateEventsStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct ServiceSettingsEventsStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct SettingsModifierStub
    {
        long storage;
    }
}
