/*
 * Tracks the integration status of Zalsalio and moves it forward on installation, download and
 * user events. Each incoming event is converted to an integration status, turned into a state
 * object by the shared factory, and enqueued on a historical queue whose actions run through the
 * dispatcher executor. For each state, the queue runs that state's automatic step, pushes its
 * status onto a history stack and raises StateChanged, so the top of the stack is the current
 * status. The constructor seeds that history with the initial status fetched from the service.
 * Download progress bypasses the queue and is cached and forwarded directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Utility;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Zalsalio.StateMachine
{
    /// <summary>
    /// Only statuses are remembered. A status's error and automatic behaviour always come from the
    /// shared factory's state for that status.
    /// </summary>
    internal sealed class ZalsalioIntegrationStatusStateMachine : IZalsalioIntegrationStateMachine
    {
        #region Properties

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("ZalsalioInstallation");
        private static readonly ZalsalioIntegrationStateFactory Factory = ZalsalioIntegrationStateFactory.Instance;
        private readonly IntegrationConverter _converter;

        /// <summary>
        /// Owns the status history and the action queue. Every state change except the
        /// process-start action goes through it.
        /// </summary>
        private readonly ZalsalioIntegrationStatusStateMachine.StateHistoricalQueue _stateQueue;
        private readonly IZalsalioIntegrationService _internalService;
        private readonly ZalsalioInstallationDetectionEventsSubscription _installationEventsSubscription;
        private readonly ZalsalioDownloadEventsSubscription _downloadEventsSubscription;
        private readonly IProcessStarter _processStarter;
        /// <summary>
        /// Last installer handed out by StartInstaller. StoreInstaller disposes the previous one
        /// when it is replaced.
        /// </summary>
        private IKlProductInstaller _zalsalioInstaller = null;
        /// <summary>
        /// One instance reused on each interaction while Installed. It never enters the queue or
        /// the history.
        /// </summary>
        private readonly ProcessStarterState _processStarterState = new ProcessStarterState();

        /// <summary>
        /// Both events start with an empty delegate, so they can be raised without a null check.
        /// </summary>
        public event DataEventHandler<(ZalsalioIntegrationStatus, ZalsalioInstallationError)> StateChanged = delegate { };
        public event DataEventHandler<(ulong, ulong, uint)> DownloadProgressChanged = delegate { };

        #endregion



        #region Constructor

        public ZalsalioIntegrationStatusStateMachine(
            IZalsalioIntegrationService zalsalioIntegrationService,
            ZalsalioInstallationDetectionEventsSubscription installationEventsSubscription,
            ZalsalioDownloadEventsSubscription downloadEventsSubscription,
            IProcessStarter processStarter)
        {
            _internalService = Guard.EnsureArgumentIsNotNull(zalsalioIntegrationService);
            _installationEventsSubscription = Guard.EnsureArgumentIsNotNull(installationEventsSubscription);
            _downloadEventsSubscription = Guard.EnsureArgumentIsNotNull(downloadEventsSubscription);
            _processStarter = Guard.EnsureArgumentIsNotNull(processStarter);
            _converter = new IntegrationConverter(_internalService);

            Tracer.TraceInformation("Initializing the state machine.");
            // The handle callback runs the state's automatic step and passes this machine, so a
            // step can feed further states back in. The notify callback publishes the status
            // together with the error carried by the state object.
            _stateQueue = new StateHistoricalQueue(Factory, (state) => {
                Tracer.TraceInformation($"Applying {state} logic...");
                state.AutomaticActionStep(this, _internalService);
            }, (state) => {
                var status = state.Status();
                ZalsalioInstallationError error = state.Error;
                StateChanged(this, new DataEventArgs<(ZalsalioIntegrationStatus, ZalsalioInstallationError)>((status, error)));
                Tracer.TraceDebug($"Sent data to event receiver of state changed: (status={status}, error={error})");
            });


            // Handlers are attached before the initial status is applied. State events they
            // produce are enqueued, while progress events are forwarded at once.
            _installationEventsSubscription.InstallationStateChangedEvent += OnInstallationStateChanged;
            _downloadEventsSubscription.DownloadStartedEvent += OnDownloadStarted;
            _downloadEventsSubscription.DownloadCompletedEvent += OnDownloadCompleted;
            _downloadEventsSubscription.ProgressChangedEvent += OnDownloadProgressChanged;

            // Applied directly rather than enqueued, so the history holds one status before the
            // constructor returns. An exception from the initial automatic step propagates out of
            // the constructor.
            var initialZalsalioStatus = this.GetInitialStatusRemotely();
            this._stateQueue.RunInitialAction(initialZalsalioStatus);
        }
        #endregion


        #region InterfaceImplementation
        /// <summary>
        /// Rebuilds the tuple from the last status alone. The error is the one the factory's state
        /// for that status carries, not necessarily the error that led there.
        /// </summary>
        public (ZalsalioIntegrationStatus, ZalsalioInstallationError) GetState()
        {
            var integrationStateMnemonic = Factory.GetState(this.GetLastState());
            return (integrationStateMnemonic.Status(), integrationStateMnemonic.Error);
        }

        /// <summary>
        /// Null until the first progress event. After that it keeps the most recent values.
        /// </summary>
        private (ulong dl, ulong total, uint eta)? _downloadProgress;
        public bool TryGetDownloadProgress(out (ulong DownloadedSize, ulong TotalSize, uint DownloadProgress) downloadProgress)
        {
            downloadProgress = default;
            // The stored tuple converts positionally to the named out tuple.
            if (this._downloadProgress.HasValue)
            {
                downloadProgress = this._downloadProgress.Value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// While the current status is Installed, the product is launched and the state is left
        /// unchanged. Otherwise the current state chooses the next one.
        /// </summary>
        public IZalsalioIntegrationStateMachine OnUserInteraction()
        {
            var lastState = this.GetLastState();
            if (lastState == ZalsalioIntegrationStatus.Installed)
            {
                this.UpdateState(this._processStarterState);
            }
            else
            {
                Tracer.TraceDebug("Continue ZALSALIO integration...");
                // The next state is optional. An empty result only logs a warning in the Option
                // overload of UpdateState.
                var nextState = Factory.GetState(lastState).OnUserInteraction();
                this.UpdateState(nextState);
            }

            return this;
        }

        public IZalsalioIntegrationStateMachine OnError(ZalsalioInstallationError error)
        {
            Tracer.TraceDebug($"Processing error: {error}...");

            this.GoToStateWithError(error);

            return this;
        }

        /// <summary>
        /// Each call fetches a fresh installer for the Integration scenario and replaces and
        /// disposes any previous one before starting the new one. The start result is only logged.
        /// </summary>
        public void StartInstaller()
        {
            var installer = this.StoreInstaller(this._internalService.GetInstaller(ZalsalioPromoScenario.Integration))
                                .StartInstaller();
            Tracer.TraceInformation($"Installation of ZALSALIO has been started with code {installer}.");
        }

        #endregion



        #region Internal

        private IKlProductInstaller StoreInstaller(IKlProductInstaller installer)
        {
            // The using statement captures the old field value on entry. The old installer is
            // therefore disposed at block exit even though the field now holds the new one, which
            // is returned undisposed. A null old value is skipped by using.
            using (this._zalsalioInstaller)
            {
                if (this._zalsalioInstaller is not null)
                {
                    Tracer.TraceWarning("A Zalsalio installer changed to a new one. Disposing the old one...");
                }

                this._zalsalioInstaller = installer;
                Tracer.TraceDebug("Stored the installer to the service.");
                return this._zalsalioInstaller;
            }
        }


        /// <summary>
        /// Peeks the history stack, so it relies on the push made by the constructor's initial
        /// action.
        /// </summary>
        private ZalsalioIntegrationStatus GetLastState()
            => this._stateQueue.GetLastState();

        private ZalsalioIntegrationStatus GetInitialStatusRemotely()
        {
            var remoteState = this._internalService.GetInstallationState();

            var zalsalioStatus = this._converter.GetIntegrationStatus(remoteState);
            Tracer.TraceInformation($"Installation state {remoteState} has been converted to {zalsalioStatus} integration status");
            return zalsalioStatus;
        }

        private void OnDownloadStarted()
        {
            Tracer.TraceDebug("Processing download started...");
        }

        private void GoToStateWithStatus(ZalsalioIntegrationStatus status)
        {
            var zalsalioState = Factory.GetState(status);
            Tracer.TraceDebug($"Got a state {zalsalioState} from status {status}");

            this.UpdateState(zalsalioState);
        }

        private void GoToStateWithError(ZalsalioInstallationError error)
        {
            var resultStatus = this._converter.GetStatus(error);
            var zalsalioState = Factory.GetState(resultStatus);
            Tracer.TraceDebug($"Got a state {zalsalioState} from error {error}");

            this.UpdateState(zalsalioState);
        }

        /// <summary>
        /// If the converted result maps to NoError, the machine moves to Installing. Any other
        /// error moves it to the status the converter assigns to that error.
        /// </summary>
        private void OnDownloadCompleted(int result)
        {
            var status = ResultConverter.ConvertResultToEnum(result);
            Tracer.TraceDebug($"Process download completed with resultCode: {status}");

            ZalsalioInstallationError installationError = this._converter.GetError(status);
            if (installationError != ZalsalioInstallationError.NoError)
            {
                this.GoToStateWithError(installationError);
            }
            else
            {
                this.GoToStateWithStatus(ZalsalioIntegrationStatus.Installing);
            }
        }

        private void OnInstallationStateChanged(ZalsalioInstallationState state)
        {
            var zalsalioStatus = this._converter.GetIntegrationStatus(state);
            Tracer.TraceDebug($"Process an installation state {state} to {zalsalioStatus} status");

            this.GoToStateWithStatus(zalsalioStatus);
        }

        /// <summary>
        /// Runs on whichever thread raises the subscription event, without passing through the
        /// state queue.
        /// </summary>
        private void OnDownloadProgressChanged(ulong dl, ulong total, uint eta)
        {
            this._downloadProgress = (dl, total, eta);
            this.DownloadProgressChanged(this, new DataEventArgs<(ulong, ulong, uint)>(this._downloadProgress.Value));
        }


        /// <summary>
        /// Maps the optional state to the flyweight type with an as cast and enqueues it. An empty
        /// option logs a warning instead.
        /// </summary>
        private void UpdateState(
            Option<State> optionalState)
            => optionalState.Lift(state
                                          => state as ZalsalioIntegrationStateFlyweight)
                            .Do(state
                                    => UpdateState(state))
                            .Otherwise(()
                                           => Tracer.TraceWarning("No state available to update the state machine"));

        private void UpdateState(ZalsalioIntegrationStateFlyweight state)
        {
            this._stateQueue.Enqueue(state);
        }

        private void UpdateState(ProcessStarterState state)
        {
            Tracer.TraceDebug("Send an action to open zalsalio...");
            state.StartZalsalio(this._processStarter);
        }
        #endregion

        #region nested_types
        /// <summary>
        /// Keeps a stack of handled statuses and routes queued states through an ActionQueue on the
        /// dispatcher executor. It calls the handle and notify callbacks for each state.
        /// </summary>
        private sealed class StateHistoricalQueue
        {
            private readonly Action<ZalsalioIntegrationStateFlyweight> _handle;
            private readonly Action<ZalsalioIntegrationStateFlyweight> _notify;
            private readonly ZalsalioIntegrationStateFactory _factory;

            #region actionQueue
            private static readonly ComponentTracer Tracer = ComponentTracer.Get("ZalsalioInstallation");
            private readonly ActionQueue _actionQueue = new ActionQueue(Executers.DispatcherExecutor);
            #endregion

            #region HistoricalState
            /// <summary>
            /// Only grows. Every processed state pushes its status, including duplicates and states
            /// whose handling threw.
            /// </summary>
            private readonly Stack<ZalsalioIntegrationStatus> _handledStateHistory = new Stack<ZalsalioIntegrationStatus>();
            public StateHistoricalQueue(
                ZalsalioIntegrationStateFactory stateFactory,
                Action<ZalsalioIntegrationStateFlyweight> handle,
                Action<ZalsalioIntegrationStateFlyweight> notify)
            {
                this._factory = stateFactory;
                this._handle = handle;
                this._notify = notify;
            }

            /// <summary>
            /// Bypasses the action queue and runs on the caller's thread.
            /// </summary>
            public void RunInitialAction(ZalsalioIntegrationStatus initialStatus)
            {
                this.RunHandleActionPipeline(this._factory.GetState(initialStatus));
            }

            public ZalsalioIntegrationStatus GetLastState()
            {
                var lastState = this._handledStateHistory.Peek();
                Tracer.TraceDebug($"get last state={lastState} from the history.");

                return lastState;
            }

            public void Enqueue(ZalsalioIntegrationStateFlyweight zalsalioState)
            {
                Tracer.TraceDebug($"Process state {zalsalioState} to actions queue...");
                this._actionQueue.Enqueue(() =>
                                              {
                                                  this.RunHandleActionPipeline(zalsalioState);
                                              });
            }

            /// <summary>
            /// The duplicate check and handle run before the push. While handle runs, GetLastState
            /// therefore still returns the previous status.
            /// </summary>
            private void RunHandleActionPipeline(ZalsalioIntegrationStateFlyweight zalsalioState)
            {

                Tracer.TraceInformation($"Process state {zalsalioState.Status()}...");
                try
                {
                    // Example: with Installing on top of the history and Installing arriving, the
                    // automatic step is skipped. The finally block still pushes Installing again
                    // and raises StateChanged.
                    if (!this.IsStateDuplicate(zalsalioState))
                    {
                        this._handle(zalsalioState);
                    }
                    else
                    {
                        Tracer.TraceError($"Duplicated state {zalsalioState} got and was not handled by the queue.");
                    }
                }
                catch (Exception e)
                {
                    Tracer.TraceError($"Got exception due to handle state={zalsalioState}: {e}");
                    // The finally block records the status and notifies listeners before the
                    // exception leaves this method.
                    throw;
                }
                finally
                {
                    Tracer.TraceInformation($"Add state={zalsalioState} to the history");
                    this._handledStateHistory.Push(zalsalioState.Status());
                    this._notify(zalsalioState);
                }
            }

            /// <summary>
            /// Compares only with the top of the stack. An empty history, as on the initial action,
            /// never counts as a duplicate. A sequence A, B, A is not a duplicate either.
            /// </summary>
            private bool IsStateDuplicate(ZalsalioIntegrationStateFlyweight zalsalioState)
            {
                if (this._handledStateHistory.IsEmpty())
                {
                    return false;
                }

                var lastState = this.GetLastState();
                if (lastState == zalsalioState.Status())
                {
                    return true;
                }

                return false;
            }
            #endregion
        }

        #endregion
    }
}
