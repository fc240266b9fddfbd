/*
 * Runs a feature's compromised-data scan task as a chain of extended states. Start, Update,
 * SetState, ResetState and Stop each queue their work on a one-slot scheduler, so these steps run
 * one after another in queue order and never overlap. States are built on demand from a type-keyed
 * map of factory delegates that InitExtendedStates fills and derived tasks extend. A state moves
 * the task on by calling SetState through IScanTaskBehavior, and that request takes effect only
 * between Start and the next ResetState or Stop.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Factories;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData
{
    /// <summary>
    /// Base scan task for compromised data.
    /// </summary>
    public abstract class CompromisedDataScanTaskBase :
        TotalScanTaskBase,
        IScanTaskBehavior
    {
        /// <summary>
        /// True from the moment Start's queued work runs until ResetState, Stop or the
        /// constructor's reset clears it; SetState drops requests while it is false.
        /// </summary>
        private bool _isExecuting;
        /// <summary>
        /// Created with a limit of 1, so apart from the constructor's reset, every change to
        /// ExtendedStaste, State and _isExecuting happens one at a time.
        /// </summary>
        private readonly LimitedTaskScheduler _exclusiveScheduler = new LimitedTaskScheduler(1);
        private readonly TaskStateFactory _taskStateFactory;
        /// <summary>
        /// Maps a requested state type to a delegate that builds a fresh instance; filled once in
        /// the constructor and not changed afterwards.
        /// </summary>
        private readonly ImmutableDictionary<Type, Func<TaskStateBase>> _extendedStates;

        /// <summary>
        /// Event occurs when the current state is changed.
        /// </summary>
        public event Action<TaskStateBase> ExtendedStasteChanged = _ => { };

        /// <summary>
        /// Extended state.
        /// </summary>
        public TaskStateBase ExtendedStaste { get; private set; }

        protected CompromisedDataScanTaskBase(
            TotalScanTaskType totalScanTaskType,
            FeatureId featureId,
            FeatureCardTileType tileType,
            IProductFeaturesProvider productFeaturesProvider,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            TaskStateFactory taskStateFactory)
            : base(
                totalScanTaskType,
                featureId,
                tileType,
                productFeaturesProvider,
                tileVisibilityProviderFactory)
        {
            Guard.ArgumentIsNotNull(taskStateFactory, nameof(taskStateFactory));
            Feature = Guard.EnsureArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider))
                .GetFeatureById(featureId);
            // InitExtendedStates is virtual and called from this constructor, so a derived
            // override runs before the derived constructor body and can rely only on its parameter
            // and this, as the phone-number task does.
            _extendedStates = InitExtendedStates(taskStateFactory)
                .ToImmutableDictionary();
            // Runs synchronously, not on the scheduler, and needs an entry for
            // CompromisedDataNotStartedTaskState; the base map has none, so a derived task that
            // does not add it fails construction with KeyNotFoundException.
            ResetExtendedState();
        }

        public IProductFeature Feature { get; init; }

        public override void Start()
        {
            // Expects the current state to be CompromisedDataNotStartedTaskState; with any other
            // state the guard fails inside the queued work, which Start does not return, so the
            // call itself does not throw and no transition follows.
            var handleExtendedStateTask = Task.Factory.StartNew(
                () =>
                {
                    _tracer.TraceInformation(
                        $"The scanning was started. The current extended state is {ExtendedStaste}, let's handle it.");
                    // Set before Handle so the SetState request that Handle makes, which is queued
                    // behind this work, passes the _isExecuting check when it runs.
                    _isExecuting = true;
                    Guard.EnsureIsInstanceOfType<CompromisedDataNotStartedTaskState>(ExtendedStaste,
                        nameof(ExtendedStaste)).Handle();
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);
        }

        public void Update()
        {
            // Only states implementing IUpdatableStateBehavior react; for any other state the
            // queued work just logs.
            var handleExtendedStateTask = Task.Factory.StartNew(
                () =>
                {
                    _tracer.TraceInformation("The scanning state want to be updated manually. " +
                                             $"The current extended state is {ExtendedStaste}.");
                    (ExtendedStaste as IUpdatableStateBehavior)?.Update();
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);
        }

        public void SetState(Type stateType)
        {
            var handleExtendedStateTask = Task.Factory.StartNew(
                () =>
                {
                    // Example: Stop is queued, then a state's SetState: Stop runs first and clears
                    // the flag, so the later request is logged and dropped and the task stays in
                    // the not-started state.
                    if (!_isExecuting)
                    {
                        _tracer.TraceInformation("Can't change the task state cause the task was reseted or stopped. " +
                                                 $"Current task state is {ExtendedStaste}.");
                        return;
                    }

                    _tracer.TraceInformation("The extended state was updated. Need to update it.");
                    // Each request builds a new instance, so the new state's one-shot Handle guard
                    // starts unset; a type with no registered factory throws KeyNotFoundException
                    // inside the queued work.
                    var newState = _extendedStates[stateType]();
                    UpdateExtendedState(newState);
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);
        }


        /// <summary>
        /// Resets the state of the task and its subordinate sub-tasks.
        /// </summary>
        public override void ResetState()
        {
            // Same effect as Stop: clears the running flag and installs a fresh not-started state,
            // after any work already waiting.
            var resetTask = Task.Factory.StartNew(
                () =>
                {
                    _tracer.TraceInformation("The scanning was reseted. Set default initial state.");
                    ResetExtendedState();
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);
        }

        /// <summary>
        /// Stops the current execution of the task.
        /// </summary>
        public override void Stop()
        {
            var stopTask = Task.Factory.StartNew(
                () =>
                {
                    _tracer.TraceInformation("The scanning was stopped. Set default initial state.");
                    ResetExtendedState();
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);
        }

        private void ResetExtendedState()
        {
            // Cleared before the new state is installed, so requests queued after this are dropped
            // until Start runs again.
            _isExecuting = false;
            var newState = _extendedStates[typeof(CompromisedDataNotStartedTaskState)]();
            UpdateExtendedState(newState);
        }

        private void UpdateExtendedState(TaskStateBase newExtendedStaste)
        {
            _tracer.TraceInformation($"State changed from the {ExtendedStaste} to the {newExtendedStaste}.");
            // Assigned before State and the event, so State mirrors the new state's ScanState and
            // handlers reading ExtendedStaste see the new value.
            ExtendedStaste = newExtendedStaste;
            State = ExtendedStaste.ScanState;
            ExtendedStasteChanged(ExtendedStaste);
        }

        /// <summary>
        /// Initiates extended states by the specified task state factory.
        /// </summary>
        /// <param name="taskStateFactory">The factory which allows to create task states.</param>
        /// <returns><see cref="Dictionary{TKey, TValue}"/>. Where key is the type of the requested state
        /// and value is a function that creates the requested state.</returns>
        protected virtual Dictionary<Type, Func<TaskStateBase>> InitExtendedStates(TaskStateFactory taskStateFactory)
        {
            // Six shared entries; keys such as CompromisedDataNotStartedTaskState and
            // CompromisedDataScanningTaskState are left to derived tasks, which add them with
            // Dictionary.Add and so must not repeat a key from here.
            return new Dictionary<Type, Func<TaskStateBase>>
            {
                [typeof(CompromisedDataErrorScanningTaskState)] =
                    () => taskStateFactory.CreateCompromisedDataErrorScanningTaskState(this),
                [typeof(CompromisedDataFixedTaskState)] = () => taskStateFactory.CreateCompromisedDataFixedTaskState(this),
                [typeof(CompromisedDataBrinenoRegisteringTaskState)] =
                    () => taskStateFactory.CreateCompromisedDataBrinenoRegisteringTaskState(this),
                [typeof(CompromisedDataRestartTaskState)] = () => taskStateFactory.CreateCompromisedDataRestartTaskState(this),
                [typeof(CompromisedDataSuccessScanningTaskState)] =
                    () => taskStateFactory.CreateCompromisedDataSuccessScanningTaskState(this),
                [typeof(CompromisedDataUnregisteredTaskState)] =
                    () => taskStateFactory.CreateCompromisedCommonUnregisteredTaskState(this),
            };
        }
    }
}
