/*
 * Declares the V2 task-manager interfaces, the task state enums, and a separate AppCtrl namespace
 * of application enums. ITaskManager returns ITaskType and ITaskProfile objects by type or name. A
 * profile holds revisioned configuration and creates ITaskSession objects through
 * CreateTaskSession, choosing how with SessionCreationDisposition. Sessions start, stop, pause and
 * resume asynchronously. Each such call returns an IAsyncOperationController and reports back
 * through IStateChangeRequestCompletionCallback. State transitions arrive through the
 * ITaskStateEvents passed in at session creation. Configuration and settings are changed by
 * handing modifier interfaces to the async update calls.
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

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// RequestResolved delivers an int result with an EkaStruct response; Pend takes a uint
    /// duration and answers with a ResultCode.
    /// </summary>
    [Interface(Id = 0x3D87772Du)]
    public interface IRequestCompleteCallback : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool RequestResolved(int result, EkaStruct response);
        ResultCode Pend(uint duration);
    }

    [Interface(Id = 0xFB320D95u)]
    public interface IStateChangeRequestCompletionCallback : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// The int resultCode is the outcome of one state-change request started by an ITaskSession
        /// async call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool StateChangeRequestCompleted(int resultCode);
    }

    [Interface(Id = 0xDC2F7355u)]
    public interface ITaskConfigurationEvents : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Supplies both current and previous configuration plus the current revision, so a handler
        /// can diff without keeping its own copy.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTaskConfigurationChanged(ITaskProfile profile, TaskProfileDescriptor profileDescriptor, uint currentConfigurationRevision, TaskConfiguration currentConfiguration, TaskConfiguration previousConfiguration, RequestInformation requestInformation);
    }

    [Interface(Id = 0x5AE6BC1Au)]
    public interface ITaskConfigurationModifier : IUnknownInterface
    {
        /// <summary>
        /// configuration is passed by ref so the modifier can change the caller's value;
        /// ConfigurationUpdateRequestCompleted then reports the result and the new revision.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateTaskConfiguration(uint options, ref TaskConfiguration configuration);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ConfigurationUpdateRequestCompleted(int result, uint newRevision);
    }

    /// <summary>
    /// Same two-step shape as ITaskConfigurationModifier but over a PragueStructureWrapper;
    /// ITaskProfile.UpdateConfigurationAsync_PragueAdHoc takes this type.
    /// </summary>
    [Interface(Id = 0x3FD903EBu)]
    public interface ITaskConfigurationModifierPragueAdHoc : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateTaskConfiguration_PragueAdHoc(ref PragueStructureWrapper configuration);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ConfigurationUpdateRequestCompleted(int result, uint newRevision);
    }

    [Interface(Id = 0x1DD70F8Cu)]
    public interface ITaskManager : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Activate();

        [return: MarshalAs(UnmanagedType.U1)]
        bool Deactivate();

        IList<string> GetTaskTypes();
        ITaskType GetTaskType(string type);
        IList<string> GetTaskNames(string type);
        ITaskProfile GetTaskProfile(string name);
        /// <summary>
        /// Creating, cloning and deleting profiles take a RequestInitiator; the clone call takes
        /// the new name before the existing one.
        /// </summary>
        ITaskProfile CreateTaskProfile(Eka.AppCore.Common.RequestInitiator initiator, string name, string type, uint creationFlags);
        ITaskProfile CloneTaskProfile_KisAdHoc(Eka.AppCore.Common.RequestInitiator initiator, string newProfileName, string existingProfileName, uint creationFlags);

        [return: MarshalAs(UnmanagedType.U1)]
        bool DeleteTaskProfile(Eka.AppCore.Common.RequestInitiator initiator, string name);

        /// <summary>
        /// Mirrors the policy calls on IServiceManager, keyed by a task type string instead of a
        /// uint service key.
        /// </summary>
        TaskPolicy GetTaskPolicy(string taskType, RequestInformation requestInformation);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetTaskPolicy(Eka.AppCore.Common.RequestInitiator initiator, string taskType, TaskPolicy policy);

        [return: MarshalAs(UnmanagedType.U1)]
        bool RemoveTaskPolicy(Eka.AppCore.Common.RequestInitiator initiator, string taskType);

        [return: MarshalAs(UnmanagedType.U1)]
        bool EnableTaskPolicy(Eka.AppCore.Common.RequestInitiator initiator);

        [return: MarshalAs(UnmanagedType.U1)]
        bool DisableTaskPolicy(Eka.AppCore.Common.RequestInitiator initiator);
    }

    [Interface(Id = 0x5FE5C018u)]
    public interface ITaskProfile : IUnknownInterface, System.IDisposable
    {
        TaskProfileDescriptor GetDescriptor();
        /// <summary>
        /// Returns an IAsyncOperationController rather than a result; the outcome is reported to
        /// the modifier's ConfigurationUpdateRequestCompleted.
        /// </summary>
        IAsyncOperationController UpdateConfigurationAsync(Eka.AppCore.Common.RequestInitiator initiator, uint options, ITaskConfigurationModifier modifier);
        IAsyncOperationController RequestTaskSettingsCustomizationAsync(Eka.AppCore.Common.RequestInitiator initiator);
        IAsyncOperationController UpdateConfigurationAsync_PragueAdHoc(Eka.AppCore.Common.RequestInitiator initiator, uint options, ITaskConfigurationModifierPragueAdHoc modifier);
        /// <summary>
        /// Both configuration and its revision come back through out parameters; the revision is
        /// what update callbacks compare against.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetConfiguration(uint options, out TaskConfiguration configuration, out uint revision, RequestInformation requestInformation);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPoliciedConfiguration(uint options, out TaskPoliciedConfiguration configuration, out uint revision, RequestInformation requestInformation);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetConfiguration_PragueAdHoc(ref PragueStructureWrapper configuration, ref uint revision, RequestInformation requestInformation);

        [return: MarshalAs(UnmanagedType.U1)]
        bool AdjustSettingsToLevel(uint level, EkaStruct settings);
        TaskConfiguration GetFactoryConfiguration(uint options);
        DateTime GetPlannedStartTime();

        /// <summary>
        /// The session comes back through an out parameter beside a ResultCode; stateEvents is the
        /// receiver for that session's transitions.
        /// </summary>
        ResultCode CreateTaskSession(SessionCreationDisposition creationDisposition, ITaskStateEvents stateEvents, out ITaskSession session);

        ResultCode GetActiveTaskSessionAccessor(out ITaskSession activeSessionAccessor);
        string GetProperty(string name);

        public enum SessionCreationDisposition : uint
        {
            /// <summary>
            /// The explicit 0 anchors the sequence: OpenExisting is 1, OpenAlways 2,
            /// LegacyRestartPrevious 3, then CreateNewSessionAlways 4 up to
            /// CreateAndWaitForCompletion 7; inserting or reordering a member shifts every later
            /// value.
            /// </summary>
            CreateNew = 0,
            OpenExisting,
            OpenAlways,
            LegacyRestartPrevious,
            // The ones below are given no value anywhere; they take the next free values.
            CreateNewSessionAlways,
            SharedSession,
            UseOld,
            CreateAndWaitForCompletion
        }
    }

    [Interface(Id = 0xEF6BFC3u)]
    public interface ITaskSession : IUnknownInterface, System.IDisposable
    {
        TaskSessionDescriptor GetDescriptor();
        ITaskProfile GetTaskProfile();
        /// <summary>
        /// Each state change comes in a plain form and a "2" form that also takes RequestFlag
        /// values, such as IgnoreTaskEnabledState.
        /// </summary>
        IAsyncOperationController StartTaskAsync(Eka.AppCore.Common.RequestInitiator initiator, IStateChangeRequestCompletionCallback completionCallback);
        IAsyncOperationController StartTaskAsync2(Eka.AppCore.Common.RequestInitiator initiator, RequestFlag flags, IStateChangeRequestCompletionCallback completionCallback);
        IAsyncOperationController StopTaskAsync(Eka.AppCore.Common.RequestInitiator initiator, IStateChangeRequestCompletionCallback completionCallback);
        IAsyncOperationController StopTaskAsync2(Eka.AppCore.Common.RequestInitiator initiator, RequestFlag flags, IStateChangeRequestCompletionCallback completionCallback);
        IAsyncOperationController PauseTaskAsync(Eka.AppCore.Common.RequestInitiator initiator, IStateChangeRequestCompletionCallback completionCallback);
        IAsyncOperationController PauseTaskAsync2(Eka.AppCore.Common.RequestInitiator initiator, RequestFlag flags, IStateChangeRequestCompletionCallback completionCallback);
        IAsyncOperationController ResumeTaskAsync(Eka.AppCore.Common.RequestInitiator initiator, IStateChangeRequestCompletionCallback completionCallback);
        IAsyncOperationController ResumeTaskAsync2(Eka.AppCore.Common.RequestInitiator initiator, RequestFlag flags, IStateChangeRequestCompletionCallback completionCallback);
        IAsyncOperationController UpdateSettingsAsync(Eka.AppCore.Common.RequestInitiator initiator, ITaskSettingsModifier modifier);
        /// <summary>
        /// GetSettings2 differs only by the added RequestInformation; both return the level and
        /// revision through out parameters and fill settings, which is marked Out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSettings(out uint level, [Out] EkaStruct settings, out uint revision);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSettings2(out uint level, [Out] EkaStruct settings, out uint revision, Eka.AppCore.Common.RequestInformation requestInformation);
        /// <summary>
        /// GetState returns a TaskState for a request context, while GetState_PragueAdHoc returns a
        /// plain uint.
        /// </summary>
        TaskState GetState(RequestInformation requestInformation);
        uint GetState_PragueAdHoc();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetStatistics([Out] EkaStruct statistics);
        TaskTimestamps GetTimestamps();
        RequestInformation GetStartRequestInformation();

        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdatePriority();
    }

    [Interface(Id = 0x8ED142FBu)]
    public interface ITaskSettingsModifier : IUnknownInterface
    {
        /// <summary>
        /// settingsLevel is passed by ref, so the modifier may change the level along with the
        /// settings.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateTaskSettings(ref uint settingsLevel, EkaStruct settings);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SettingsUpdateRequestCompleted(int resultCode, uint settingsRevision);
    }

    [Interface(Id = 0x939628D5u)]
    public interface ITaskStateEvents : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Passes the session and its descriptor with previous and current TaskState, plus the
        /// RequestInformation of the change.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTaskStateChanged(ITaskSession session, TaskSessionDescriptor sessionDescriptor, TaskState previousState, TaskState currentState, RequestInformation requestInformation);
    }

    [Interface(Id = 0xA0803700u)]
    public interface ITaskType : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// AdjustSettingsToLevel has the same signature as on ITaskProfile, so settings can be
        /// adjusted from either a type or a profile.
        /// </summary>
        TaskTypeInfo GetTypeInfo();

        [return: MarshalAs(UnmanagedType.U1)]
        bool AdjustSettingsToLevel(uint level, EkaStruct settings);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetFactoryConfiguration(ref TaskConfiguration configuration);
    }

    /// <summary>
    /// Same 24-byte internal stub layout as the other stubs: one declared long inside a fixed Size
    /// of 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct TaskConfigurationEventsStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct TaskConfigurationModifierPragueAdHocStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct TaskConfigurationModifierStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct TaskSettingsModifierStub
    {
        long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    struct TaskStateEventsStub
    {
        long storage;
    }

    public enum TaskExecutionState : uint
    {
        /// <summary>
        /// Starting is 0 and the values count up: Stopped is 6, then Idle 7, StartedAutomatic 8,
        /// StartedManual 9, SuspendedByUser 10, SuspendedByTaskManager 11 and Failed 12.
        /// </summary>
        Starting = 0,
        Running,
        Pausing,
        Paused,
        Resuming,
        Stopping,
        Stopped,
        // The updater's task states; given no value anywhere, they take the next free values (its
        // finished state is Stopped).
        Idle,
        StartedAutomatic,
        StartedManual,
        SuspendedByUser,
        SuspendedByTaskManager,
        Failed
    }

    public enum TaskStateReason : uint
    {
        /// <summary>
        /// Request is 0, NeverRun 1, Completed 2 and Failed 3; RaiseAnUnexpectedError is 4, Abort 5
        /// and StopTaskByReboot 6.
        /// </summary>
        Request = 0,
        NeverRun,
        Completed,
        Failed,
        // Given no value anywhere; it takes the next free value.
        RaiseAnUnexpectedError,
        // The updater's stop reasons (an aborted run, a stop by reboot); given no value anywhere, they
        // take the next free values.
        Abort,
        StopTaskByReboot
    }

    /// <summary>
    /// A 64-bit value whose only named bit is bit 0; with no Flags attribute, ToString on a value
    /// other than 0 or 1 prints the bare number.
    /// </summary>
    public enum RequestFlag : ulong
    {
        None = 0x0000000000000000,
        IgnoreTaskEnabledState = 0x0000000000000001
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl
{
    /// <summary>
    /// Undefined is 0xFFFFFFFF, the uint maximum with every bit set, well apart from the group
    /// values 0 to 3.
    /// </summary>
    public enum ApplicationGroupId : uint
    {
        Trusted = 0x00000000,
        LowRestricted = 0x00000001,
        HighRestricted = 0x00000002,
        UnTrusted = 0x00000003,
        Undefined = 0xFFFFFFFF
    }

    /// <summary>
    /// Every member has an explicit value from 0 to 5, so reordering them does not change the
    /// numbers.
    /// </summary>
    public enum GroupSource : uint
    {
        Unknown = 0x00000000,
        Signature = 0x00000001,
        KSN = 0x00000002,
        AvDetect = 0x00000003,
        User = 0x00000004,
        Default = 0x00000005
    }

    public enum HipsApplicationStartStatus : uint
    {
        /// <summary>
        /// Values 0 to 3 are explicit; the leading commas are only layout.
        /// </summary>
        Default = 0x00000000
        , Allow = 0x00000001
        , Deny = 0x00000002
        , Ask = 0x00000003
    }

    namespace AvstreamMonitor
    {
        /// <summary>
        /// Another 24-byte internal stub, declared in the nested AvstreamMonitor namespace, with
        /// one long inside the fixed size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
        struct AccessNotifyEventsStub
        {
            long storage;
        }
    }
}
