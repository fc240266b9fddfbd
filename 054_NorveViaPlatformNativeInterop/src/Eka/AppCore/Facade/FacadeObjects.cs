/*
 * Connects managed callers to the native task and service layer through two kinds of classes. The
 * proxy classes pass the native object pointer and service locator pointer straight to BaseProxy.
 * Each of their interface members is an explicit implementation whose body throws the exception
 * returned by NativeObjectCall.Absent(). The two event classes work the other way: native code
 * calls their interface callback, which raises a .NET event to every attached handler, hands any
 * handler exception to NativeInteropExceptionPolicy and returns true. Each event class keeps an
 * int flag so that its add accessor calls Subscribe at most once, on the first handler added, and
 * skips it once SetCleanupFunction has marked the object subscribed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using eka;
using eka.impl;
using Exception = System.Exception;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    /// <summary>
    /// <para>【中文解释】服务管理器组件</para>
    /// <para>[Eng]Service Manager Component</para>
    /// </summary>
    internal unsafe class ServiceManagerProxy : BaseProxy, IServiceManager
    {
        #region internal unsafe ServiceManagerProxy(IObject* @object, IServiceLocator* serviceLocator)
        /// <summary>
        /// <para>【中文解释】构造函数</para>
        /// <para>[Engl]Constructor</para>
        /// </summary>
        /// <param name="object">
        /// <para>【中文解释】原生对象的指针。</para>
        /// <para>[Engl]Pointer to the native object.</para>
        /// </param>
        /// <param name="serviceLocator">
        /// <para>【中文解释】原生服务定位器的指针。</para>
        /// <para>[Engl]Pointer to the native service locator.</para>
        /// </param>
        internal ServiceManagerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        #endregion
        /// <summary>
        /// Every IServiceManager member below is an explicit interface implementation, so it can be
        /// reached only through an IServiceManager reference. Each one throws the exception
        /// produced by NativeObjectCall.Absent() without looking at its arguments, so argument
        /// values such as a null service name or a zero key do not change the outcome.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetServiceSettings(string @serviceName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The body throws before any work is done, so a caller never receives a ResultCode from
        /// this member and has to handle the exception instead.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.SetServiceSettings(string @serviceName, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceConfig global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetDefaultServiceConfig(string @serviceName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetServiceSettings2(uint @serviceKey, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetPoliciedServiceSettings(uint @serviceKey, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings, global::NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.MandatoryFields @mandatoryFields, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInformation @requestInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.TryUpdateServiceSettings(uint @serviceKey, uint @initiator, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings, uint @settingsRevision) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.UpdateServiceSettings(uint @serviceKey, uint @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ISettingsModifier @settingsModifier) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetDefaultServiceSettings(uint @serviceKey, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager.ServiceDescriptor> global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetServiceList(uint @iid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager.ComponentDescriptor> global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetComponentsList(uint @iid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServicePolicy global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetServicePolicy(uint @serviceKey, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInformation @requestInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.SetServicePolicy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, uint @serviceKey, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServicePolicy @policy) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.RemoveServicePolicy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, uint @serviceKey) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.EnableServicePolicy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.DisableServicePolicy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.FlushSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The locator pointer given to the constructor is passed to BaseProxy, but this member
        /// does not use it; it throws like the other members.
        /// </summary>
        global::NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.GetServiceLocator() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceManager.CreateUpdatableSettingsUpdateTransaction() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// <para>【中文解释】按需任务组件</para>
    /// <para>[Eng]On Demand task component</para>
    /// </summary>
    internal unsafe class OnDemandTaskProxy : BaseProxy, IOnDemandTask
    {
        #region internal unsafe OnDemandTaskProxy(IObject* @object, IServiceLocator* serviceLocator)
        /// <summary>
        /// <para>【中文解释】构造函数。</para>
        /// <para>[Engl]Constructor</para>
        /// </summary>
        /// <param name="object">
        /// <para>【中文解释】原生对象的指针。</para>
        /// <para>[Engl]Pointer to the native object.</para>
        /// </param>
        /// <param name="serviceLocator">
        /// <para>【中文解释】原生服务定位器的指针。</para>
        /// <para>[Engl]Pointer to the native service locator.</para>
        /// </param>
        internal OnDemandTaskProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        #endregion
        /// <summary>
        /// Each IOnDemandTask member is an explicit implementation that throws the
        /// NativeObjectCall.Absent() exception, so Start, Stop, Pause and Resume change no task
        /// state, whatever initiator value is passed.
        /// </summary>
        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.Start(uint @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.StartWithConfig(uint @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.TaskStartupConfig @startupInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.Stop(uint @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.Pause(uint @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.Resume(uint @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No DateTime is produced, and no default DateTime is returned as a fallback.
        /// </summary>
        global::System.DateTime global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.GetPlannedStartTime() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.GetTimestamps(out global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskTimestamps @times) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref argument keeps whatever the caller passed, because the body throws before
        /// touching it.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.GetStatistics(ref global::NorveVia.Platform.NativeInterop.Details.EkaStruct @statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.GetState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask.GetExecutionResult(out global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ExecutionResult @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// <para>【中文解释】按需任务会话组件。</para>
    /// <para>[Eng]On Demand task session component.</para>
    /// </summary>
    internal unsafe class OnDemandTaskSessionProxy : BaseProxy, IOnDemandTaskSession
    {
        #region internal unsafe OnDemandTaskSessionProxy(IObject* @object, IServiceLocator* serviceLocator)
        /// <summary>
        /// <para>【中文解释】构造函数。</para>
        /// <para>[Engl]Constructor</para>
        /// </summary>
        /// <param name="object">
        /// <para>【中文解释】原生对象的指针。</para>
        /// <para>[Engl]Pointer to the native object.</para>
        /// </param>
        /// <param name="serviceLocator">
        /// <para>【中文解释】原生服务定位器的指针。</para>
        /// <para>[Engl]Pointer to the native service locator.</para>
        /// </param>
        internal OnDemandTaskSessionProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        #endregion
        /// <summary>
        /// IOnDemandTaskSession members follow the same pattern: explicit implementations that
        /// throw the NativeObjectCall.Absent() exception, so GetState and GetExecutionResult report
        /// nothing about a session.
        /// </summary>
        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetStartInitiator() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref settings argument is left as passed, since the exception ends the call first.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetSettings(ref global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskTimestamps global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetTimestamps() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetStatistics(ref global::NorveVia.Platform.NativeInterop.Details.EkaStruct @statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ExecutionResult global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetExecutionResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// <para>[Eng]On Demand task manager component.</para>
    /// </summary>
    internal unsafe class OnDemandTaskManagerProxy : BaseProxy, IOnDemandTaskManager
    {
        /// <summary>
        /// <para>[Engl]Constructor</para>
        /// </summary>
        /// <param name="object">
        /// <para>[Engl]Pointer to the native object.</para>
        /// </param>
        /// <param name="serviceLocator">
        /// <para>[Engl]Pointer to the native service locator.</para>
        /// </param>
        internal OnDemandTaskManagerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// CreateTask, GetTask, GetSession and the other IOnDemandTaskManager members throw the
        /// NativeObjectCall.Absent() exception; none of them builds an OnDemandTaskProxy or
        /// OnDemandTaskSessionProxy here.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.CreateTask(string @taskName, string @taskType, uint @creationFlags) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.DeleteTask(string @taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetTaskNames() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetTaskNamesByType(string @taskType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetTask(string @taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref config is not filled in, and no bool result reaches the caller.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetTaskConfig(string @taskName, ref global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigOptional @taskConfig) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.SetTaskConfig(string @taskName, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigOptional @taskConfig) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetDefaultTaskConfig(string @taskName, ref global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigOptional @taskConfig) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetSettingsForLevel(string @taskName, ref global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetSession(uint @sessionId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetSessionController(uint @sessionId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetActualSessionId(string @taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        string global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetTaskType(string @taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.CreateTaskWithConfig(string @taskName, string @taskType, uint @creationFlags, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigOptional @taskConfig) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// As an explicit interface implementation, this GetType(string) does not clash with
        /// object.GetType(); calling GetType() on a proxy reference still returns the runtime type.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskManager.GetType(string @typeId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// <para>[Eng]Receives on-demand task state change notifications.</para>
    /// </summary>
    public partial class OnDemandTaskStateEvents : IOnDemandTaskStateEvents
    {
        /// <summary>
        /// Combined delegate of all handlers attached through OnTaskStateChangedEvent, null when
        /// none is attached. It is changed only under lock(this) and read without a lock when the
        /// event is raised.
        /// </summary>
        private OnTaskStateChangedHandler m_OnTaskStateChangedHandler;
        /// <summary>
        /// Pointer to a native CleanupFunctor, null from construction until SetCleanupFunction
        /// stores one.
        /// </summary>
        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Subscription flag, 0 or 1, kept as an int so Interlocked.CompareExchange can act on it;
        /// once set to 1 it is not set back to 0 in this class.
        /// </summary>
        private int m_isSubscribed;

        /// <summary>
        /// Starts with no cleanup pointer and the flag at 0, so the first handler attached will
        /// trigger Subscribe.
        /// </summary>
        internal unsafe OnDemandTaskStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Stores the native cleanup pointer and sets the flag to 1. Example: construct, call
        /// SetCleanupFunction, then add a handler; CompareExchange then sees 1 and Subscribe is not
        /// called.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// Returns no interface for any T; every call throws NotSupportedException unless a derived
        /// class overrides it.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// <para>[Eng]Raised when the execution state of an on-demand task changes.</para>
        /// </summary>
        public event OnTaskStateChangedHandler OnTaskStateChangedEvent
        {
            // Attaching a handler first combines it into the delegate under the lock, then tries
            // to move the flag from 0 to 1.
            add
            {
                lock (this) m_OnTaskStateChangedHandler += value;
                // CompareExchange returns the old value, so only the caller that sees 0 calls
                // Subscribe. Example: two threads add handlers to a fresh object; one sees 0 and
                // subscribes, the other sees 1 and does not. Subscribe runs outside the lock,
                // after the new handler is already attached.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            // Removing a handler only updates the delegate; the flag stays 1 even after the last
            // handler goes, so a later add does not call Subscribe again.
            remove
            {
                lock (this) m_OnTaskStateChangedHandler -= value;
            }
        }

        /// <summary>
        /// <para>[Eng]invoke OnTaskStateChangedHandler.</para>
        /// </summary>
        [SpecialName]
        public void raise_OnTaskStateChangedEvent(TaskDescriptor taskDescriptor, TaskExecutionState previousState, TaskExecutionState currentState, uint initiator, IList<byte> initiatorPrincipalId)
        {
            // Copying the field into a local means a remove on another thread between the null
            // check and the call cannot cause a null invocation; a handler removed after the copy
            // may still be called once.
            var handler = m_OnTaskStateChangedHandler;
            // Handlers run in the order they were added; if one throws, the later ones are not
            // called and the exception goes back to the caller.
            handler?.Invoke(taskDescriptor, previousState, currentState, initiator, initiatorPrincipalId);
        }

        /// <summary>
        /// The bool result is marshalled as a single unsigned byte for the native caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IOnDemandTaskStateEvents.OnTaskStateChanged(TaskDescriptor taskDescriptor, TaskExecutionState previousState, TaskExecutionState currentState, uint initiator, IList<byte> initiatorPrincipalId)
        {
            // Entry point reached through IOnDemandTaskStateEvents; the arguments go to the event
            // unchanged.
            try
            {
                raise_OnTaskStateChangedEvent(taskDescriptor, previousState, currentState, initiator, initiatorPrincipalId);
            }
            catch (Exception e)
            {
                // An exception from any handler is passed to the exception policy instead of
                // leaving this method directly; what happens next depends on that policy.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // True is returned whether the handlers finished or one threw, so the native caller
            // cannot tell the two cases apart from the result.
            return true;
        }

        /// <summary>
        /// Hook for derived classes, called from the add accessor on the first attachment; the base
        /// version does nothing.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// <para>[Eng] Releases the resources used by this type.</para>
        /// </summary>
        /// <param name="disposing">
        /// <para>[Eng] True when called from Dispose; false otherwise.</para>
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both Dispose paths lead to Cleanup; the disposing flag is not consulted, so true and
            // false behave the same.
            this.Cleanup();
        }

        /// <summary>
        /// <para>【中文解释】释放所有与该类型相关的资源。</para>
        /// <para>[Eng] Releases all resources used by this type.</para>
        /// </summary>
        public void Dispose()
        {
            // Calls the virtual overload with true so that a derived override runs.
            this.Dispose(true);
            // Tells the runtime not to run a finalizer for this object after explicit disposal.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Signature every OnTaskStateChangedEvent handler must match; the arguments are those
        /// passed to OnTaskStateChanged.
        /// </summary>
        public delegate void OnTaskStateChangedHandler(TaskDescriptor taskDescriptor, TaskExecutionState previousState, TaskExecutionState currentState, uint initiator, IList<byte> initiatorPrincipalId);
    }

    /// <summary>
    /// <para>[Eng]Subscription to on-demand task state events.</para>
    /// </summary>
    internal unsafe class OnDemandTaskStateEventsSubscriptionProxy : BaseProxy, IOnDemandTaskStateEventsSubscription
    {
        /// <summary>
        /// <para>[Engl]Constructor</para>
        /// </summary>
        /// <param name="object">
        /// <para>[Engl]Pointer to the native object.</para>
        /// </param>
        /// <param name="serviceLocator">
        /// <para>[Engl]Pointer to the native service locator.</para>
        /// </param>
        internal OnDemandTaskStateEventsSubscriptionProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Each subscription method is declared to return an OnDemandTaskStateEvents sink, but its
        /// body throws the NativeObjectCall.Absent() exception, so no sink is created through this
        /// proxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEventsSubscription.SubscribeOnSessionEvents(uint @sessionId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEventsSubscription.SubscribeOnTaskEvents(string @taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEventsSubscription.SubscribeOnTaskTypeEvents(string @taskType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// <para>[Eng]Receives on-demand task settings change notifications.</para>
    /// </summary>
    public partial class OnDemandTaskConfigEvents : IOnDemandTaskConfigEvents
    {
        /// <summary>
        /// Combined settings-change handlers, null when none is attached; written under lock(this),
        /// read without a lock when raised.
        /// </summary>
        private OnTaskSettingsChangedHandler m_OnTaskSettingsChangedHandler;
        /// <summary>
        /// Native cleanup pointer, null until SetCleanupFunction stores one.
        /// </summary>
        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Same 0-or-1 subscription flag as in the state-events class, an int for use with
        /// Interlocked.
        /// </summary>
        private int m_isSubscribed;

        /// <summary>
        /// Starts unsubscribed, so the first attached handler triggers Subscribe.
        /// </summary>
        internal unsafe OnDemandTaskConfigEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Storing the cleanup pointer also sets the flag to 1, which stops the add accessor from
        /// calling Subscribe afterwards.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// Throws NotSupportedException for every T unless a derived class overrides it.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// <para>[Eng]Raised when the settings of an on-demand task change.</para>
        /// </summary>
        public event OnTaskSettingsChangedHandler OnTaskSettingsChangedEvent
        {
            // Adds the handler under the lock, then checks the flag.
            add
            {
                lock (this) m_OnTaskSettingsChangedHandler += value;
                // Only the caller that finds the flag at 0 and sets it to 1 calls Subscribe,
                // outside the lock.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            // Removal never resets the flag, so emptying the handler list does not cause a later
            // resubscribe.
            remove
            {
                lock (this) m_OnTaskSettingsChangedHandler -= value;
            }
        }

        /// <summary>
        /// <para>[Eng]invoke OnTaskSettingsChangedHandler.</para>
        /// </summary>
        [SpecialName]
        public void raise_OnTaskSettingsChangedEvent(TaskDescriptor taskDescriptor, OnDemandTaskConfig config, IList<byte> initiatorPrincipalId)
        {
            // The local copy guards against a concurrent remove setting the field to null between
            // check and call.
            var handler = m_OnTaskSettingsChangedHandler;
            // Invokes every handler in the order added; the first exception stops the rest.
            handler?.Invoke(taskDescriptor, config, initiatorPrincipalId);
        }

        /// <summary>
        /// The bool result crosses to native code as one unsigned byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IOnDemandTaskConfigEvents.OnTaskSettingsChanged(TaskDescriptor taskDescriptor, OnDemandTaskConfig config, IList<byte> initiatorPrincipalId)
        {
            // Forwards the native notification to the managed event unchanged.
            try
            {
                raise_OnTaskSettingsChangedEvent(taskDescriptor, config, initiatorPrincipalId);
            }
            catch (Exception e)
            {
                // Handler exceptions are handed to the exception policy rather than leaving this
                // method directly.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // Always reports true to the caller, including after a handler exception.
            return true;
        }

        /// <summary>
        /// Empty hook that the add accessor calls on first attachment; derived classes may override
        /// it.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// <para>[Eng] Releases the resources used by this type.</para>
        /// </summary>
        /// <param name="disposing">
        /// <para>[Eng] True when called from Dispose; false otherwise.</para>
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Cleanup runs regardless of the disposing value.
            this.Cleanup();
        }

        /// <summary>
        /// <para>【中文解释】释放所有与该类型相关的资源。</para>
        /// <para>[Eng] Releases all resources used by this type.</para>
        /// </summary>
        public void Dispose()
        {
            // Runs the virtual overload with true before suppressing finalization.
            this.Dispose(true);
            // Prevents a finalizer run once this object has been disposed explicitly.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Handlers receive the task, its new OnDemandTaskConfig and the initiator principal bytes.
        /// </summary>
        public delegate void OnTaskSettingsChangedHandler(TaskDescriptor taskDescriptor, OnDemandTaskConfig config, IList<byte> initiatorPrincipalId);
    }

    /// <summary>
    /// <para>[Eng]Subscription to on-demand task settings events.</para>
    /// </summary>
    internal unsafe class OnDemandTaskConfigEventsSubscriptionProxy : BaseProxy, IOnDemandTaskConfigEventsSubscription
    {
        /// <summary>
        /// <para>[Engl]Constructor</para>
        /// </summary>
        /// <param name="object">
        /// <para>[Engl]Pointer to the native object.</para>
        /// </param>
        /// <param name="serviceLocator">
        /// <para>[Engl]Pointer to the native service locator.</para>
        /// </param>
        internal OnDemandTaskConfigEventsSubscriptionProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// These methods are declared to return an OnDemandTaskConfigEvents sink, but each throws
        /// the NativeObjectCall.Absent() exception, so no settings subscription is made through
        /// this proxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskConfigEventsSubscription.SubscribeOnTaskEvents(string @taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskConfigEventsSubscription.SubscribeOnTaskTypeEvents(string @taskType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskConfigEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// <para>[Eng]Monitoring task component.</para>
    /// </summary>
    internal unsafe class MonitoringTaskProxy : BaseProxy, IMonitoringTask
    {
        /// <summary>
        /// <para>[Engl]Constructor</para>
        /// </summary>
        /// <param name="object">
        /// <para>[Engl]Pointer to the native object.</para>
        /// </param>
        /// <param name="serviceLocator">
        /// <para>[Engl]Pointer to the native service locator.</para>
        /// </param>
        internal MonitoringTaskProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
