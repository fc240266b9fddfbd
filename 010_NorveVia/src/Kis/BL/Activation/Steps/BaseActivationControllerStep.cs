/*
 * Drives one native activation request and translates its state callbacks into hybrid licensing
 * states for the scenario controller. A derived step calls Start with a native handler, a
 * cancellation token and a license reference. ProcessState then looks up each incoming state in a
 * static table, checks that the native handler supports the interface that state needs, adjusts
 * error states and reports. The step reports itself rather than the native handler, so later UI
 * queries reach the explicit interface methods below, which forward to the last stored handler,
 * the license reference or the controller. _cancellable acts as a gate: any state that arrives
 * while it is null is ignored.
 */
using System.Collections.Generic;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Common.Extensions;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Events;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using IHybridActivationSuccessHandler = NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers.IHybridActivationSuccessHandler;
using NativeActivationSuccessHandler = NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationSuccessHandler;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Base for steps that run a native activation request; derived classes supply the Start
    /// arguments and may override RetryStep and ReportState.
    /// </summary>
    abstract class BaseActivationControllerStep : ScenarioStepBase, IActivationStateChangedCallback,
        IHybridActivationErrorHandler, IHybridActivationHandler, IHybridActivationRecoverableErrorHandler,
        IHybridActivationMachineTimeNotSynchronizedHandler, IHybridActivationRequiredFormHandler,
        IHybridActivationOptionalFormHandler, IHybridActivationSuccessHandler, IHybridActivationNoSlotsAvailableHandler
    {
        /// <summary>
        /// Maps each native activation state to the handler interface it must supply and the hybrid
        /// state it is reported as, e.g. NetworkProblem needs IActivationErrorHandler and is
        /// reported as RecoverableError. A state missing from the table is logged and dropped.
        /// </summary>
        static readonly Dictionary<ActivationState, IStateMetadata> _stateTable = new Dictionary<ActivationState, IStateMetadata>
        {
            { ActivationState.Start, new StateMetadata<IActivationStartHandler>(HybridLicensingState.Started) },
            { ActivationState.LocalTime, new StateMetadata<IActivationHandler>(HybridLicensingState.InProgress) },
            { ActivationState.InternetTime, new StateMetadata<IActivationHandler>(HybridLicensingState.InProgress) },
            { ActivationState.Authorization, new StateMetadata<IActivationHandler>(HybridLicensingState.InProgress) },
            { ActivationState.LicenseBrowsing, new StateMetadata<IActivationHandler>(HybridLicensingState.InProgress) },
            { ActivationState.MachineTimeNotSynchronized, new StateMetadata<IActivationMachineTimeNotSynchronizedHandler>(HybridLicensingState.MachineTimeNotSynchronized) },
            { ActivationState.NoCodeConflictException, new StateMetadata<IActivationErrorHandler>(HybridLicensingState.Error) },
            { ActivationState.FailedCodeEntering, new StateMetadata<IActivationHandler>(HybridLicensingState.InProgress) },
            { ActivationState.NeedByPassSignatureCheck, new StateMetadata<IActivationHandler>(HybridLicensingState.InProgress) },
            { ActivationState.CheckCompleted, new StateMetadata<IActivationAuthorizationHandler>(HybridLicensingState.Error) },
            { ActivationState.RecoverableError, new StateMetadata<IActivationErrorHandler>(HybridLicensingState.Error) },
            { ActivationState.NetworkProblem, new StateMetadata<IActivationErrorHandler>(HybridLicensingState.RecoverableError) },
            { ActivationState.Error, new StateMetadata<IActivationErrorHandler>(HybridLicensingState.Error) },
            { ActivationState.RequiredForm, new StateMetadata<IActivationRequiredFormHandler>(HybridLicensingState.RequiredForm) },
            { ActivationState.OptionalForm, new StateMetadata<IActivationOptionalFormHandler>(HybridLicensingState.OptionalForm) },
            { ActivationState.NeedReceiveRewriteKey, new StateMetadata<IActivationHandler>(HybridLicensingState.NeedReceiveRewriteKey) },
            { ActivationState.Completed, new StateMetadata<NativeActivationSuccessHandler>(HybridLicensingState.Finished) },
        };

        /// <summary>
        /// Optional step run when the user chooses to enter an activation code; when it is null,
        /// both code-entry commands return false and CanEnterActivationCode reports false.
        /// </summary>
        [DotSecondaryBranch]
        public IScenarioStep SwitchToWaitingActivation { get; set; }

        /// <summary>
        /// Optional step run by the SwitchUser command; when it is null, that command logs and
        /// returns false.
        /// </summary>
        [DotSecondaryBranch]
        public IScenarioStep SwitchUser { get; set; }

        /// <summary>
        /// Non-null only between a successful Start and cancellation or cleanup; ProcessState uses
        /// it to drop states that arrive outside that window.
        /// </summary>
        ICancellable _cancellable;
        /// <summary>
        /// Native handler from the most recently reported state. The forwarding methods cast it to
        /// the interface of that state, so calling a method meant for another state fails the cast.
        /// </summary>
        IActivationHandler _handler;
        /// <summary>
        /// Error code captured in the Error state; any other processed state except Start clears
        /// it, and GetResult prefers it over the handler's own result.
        /// </summary>
        int? _transformedError;
        ILicenseReference _licenseReference;

        public override void OnCancelled()
        {
            // Cancels the native request and drops the stored handler, so forwarding methods can
            // no longer reach it.
            Cancel(ref _cancellable);
            _handler = null;
            base.OnCancelled();
        }

        public override void Cleanup()
        {
            // Drops the references without cancelling anything, unlike OnCancelled.
            _cancellable = null;
            _handler = null;
            base.Cleanup();
        }

        protected ILicenseReference LicenseReference => _licenseReference.EnsureIsNotNull();

        protected void Start(
            IActivationHandler handler,
            ICancellable cancellable,
            ResultCode startResult,
            ILicenseReference licenseReference)
        {
            licenseReference.ArgumentIsNotNull();
            // Stored before startResult is checked because the failure branch reaches ReportState,
            // which reads LicenseReference.
            _licenseReference = licenseReference;

            // Handler and cancellable are validated only on success; on a failed start they may be
            // null.
            if (startResult == ResultCode.sOk)
            {
                handler.ArgumentIsNotNull();
                cancellable.ArgumentIsNotNull();

                // Setting _cancellable before processing opens the gate in ProcessState; without
                // it the Start state itself would be ignored.
                _cancellable = cancellable;
                ProcessState(ActivationState.Start, handler);
            }
            else
            {
                Trace.TraceError($"Failed to start activation request ({GetType().Name}): {startResult}");
                // A failed start is reported as Error through a synthetic error handler carrying
                // startResult, so GetResult still yields the start failure.
                ReportState(HybridLicensingState.Error, new ActivationStepErrorHandler(startResult));
            }
        }

        protected virtual void ReportState(HybridLicensingState state, IActivationHandler handler)
        {
            handler.ArgumentIsNotNull();

            // For a license with an error fallback, the error is not shown: the fallback runs
            // instead, and neither _handler nor the base state changes. The handler must then
            // implement IActivationErrorHandler, or the cast throws.
            if (state == HybridLicensingState.Error &&
                LicenseReference.ActivationErrorFallbackAction != null)
            {
                var activationErrorHandler = (IActivationErrorHandler)handler;
                Trace.TraceError($"Failed to activate automatically selected license {LicenseReference} with error {activationErrorHandler.GetResult():X}, switching to normal workflow");

                LicenseReference.ActivationErrorFallbackAction();
            }
            else
            {
                // The step passes itself to the base, so consumers call this class's interface
                // methods, which forward to the stored handler.
                _handler = handler;
                base.ReportState(state, this);
            }
        }

        protected CheckInfo GetCheckInfo(IActivationHandler handler)
        {
            // Works only with handlers that implement the native success interface, as the
            // Completed state supplies; any other handler fails the cast.
            var successHandler = (NativeActivationSuccessHandler)handler;

            var checkInfo = new CheckInfo();
            successHandler.GetLicenseInfo(ref checkInfo);

            Trace.TraceInformation($"CheckInfo data: IsAccountBased={checkInfo.KeyInfo.IsAccountBased}, TierId={checkInfo.ProductTierId}");

            return checkInfo;
        }

        protected ResultCode InstallActiveLicense(NativeActivationSuccessHandler handler)
        {
            Trace.TraceInformation("Installing active license");
            // Set before installing and reverted on failure, where the error is also recorded on
            // the license reference; ShouldShowSuccessMessage reads this flag.
            ExecutionContext.IsActivationAcquired = true;

            var handlerResult = handler.InstallActiveLicense();
            if (handlerResult != ResultCode.sOk)
            {
                Trace.TraceError($"Failed to install license: {handlerResult}");

                LicenseReference.ActivationError = handlerResult;
                ExecutionContext.IsActivationAcquired = false;
            }
            else
            {
                LicenseReference.ShouldShowSuccessMessage = true;
            }

            return handlerResult;
        }

        protected void ClearCancellable()
        {
            _cancellable = null;
        }

        /// <summary>
        /// Both Retry entry points call this. The base asserts and returns eNotSupported, so Retry
        /// reports false unless a derived step overrides it.
        /// </summary>
        protected virtual ResultCode RetryStep()
        {
            Guard.Assert(false, "Error - call retry for step not supported");
            return ResultCode.eNotSupported;
        }

        void ProcessState(ActivationState state, IActivationHandler handler)
        {
            // Null before a successful Start and after a cancel or cleanup, so late native
            // callbacks are discarded here.
            if (_cancellable == null)
            {
                Trace.TraceError($"Ignoring unexpected activation state: {state}");
                return;
            }

            if (_stateTable.TryGetValue(state, out IStateMetadata metadata) == false)
            {
                Trace.TraceError($"Unknown activation state: {state}");
                return;
            }

            Trace.TraceInformation($"Processing activation state: {state} ({metadata.ExpectedHandlerType.Name}), handlerIsNull={handler is null}");

            var hybridState = metadata.HybridState;
            // A null handler is replaced by an error handler carrying sOk so the type check has an
            // object to test. The result is the handler as the interface the table expects.
            handler = metadata.EnsureHandlerType(state, handler ?? new ActivationStepErrorHandler(ResultCode.sOk));

            switch (state)
            {
                case ActivationState.Start:
                    var startHandler = (IActivationStartHandler)handler;
                    startHandler.Start();
                    break;

                case ActivationState.Error:
                    // Only ActivationState.Error goes through the transform; NetworkProblem and
                    // RecoverableError keep their table states. The transform may rewrite
                    // hybridState, and the code is also stored on the license reference as an
                    // enum.
                    _transformedError = TransformActivationErrorCode(((IActivationErrorHandler)handler).GetResult(), ref hybridState);
                    LicenseReference.ActivationError = _transformedError.Value.ConvertResultToEnum();
                    break;

                default:
                    // Clears any earlier error so GetResult forwards to the new handler instead.
                    _transformedError = null;
                    break;
            }

            ReportState(hybridState, handler);
        }

        bool IActivationStateChangedCallback.OnActivationStateChanged(ActivationState state, IActivationHandler handler)
        {
            // Start is processed directly by Start, so its notification through this callback is
            // skipped.
            if (state == ActivationState.Start)
            {
                Trace.TraceDebug("Ignoring NotStarted state");
                return true;
            }

            // Processing and reporting run under the controller's SyncRoot lock.
            lock (Controller.SyncRoot)
            {
                ProcessState(state, handler);
                return true;
            }
        }

        bool IHybridActivationRecoverableErrorHandler.Retry()
        {
            return RetryStep() == ResultCode.sOk;
        }

        int IHybridActivationErrorHandler.GetResult()
        {
            // Set only while the last processed state was Error; otherwise the stored handler,
            // which must be an error handler, supplies the result.
            if (_transformedError.HasValue)
            {
                return _transformedError.Value;
            }

            var handler = (IActivationErrorHandler)_handler.EnsureIsNotNull();
            return handler.GetResult();
        }

        bool IHybridActivationErrorHandler.GetActivationString(out string activationString)
        {
            // Activation string details come from the license reference, not from the native
            // handler.
            return LicenseReference.GetActivationString(out activationString);
        }

        bool IHybridActivationErrorHandler.GetActivationStringSource(ref ActivationStringSource activationStringsSource)
        {
            return LicenseReference.GetActivationStringSource(out activationStringsSource);
        }

        bool IHybridActivationErrorHandler.SwitchToWaitingActivation()
        {
            // Both the error and no-slots handlers route code entry through
            // SwitchToEnterActivationCode.
            return SwitchToEnterActivationCode();
        }

        bool IHybridActivationErrorHandler.SwitchUser()
        {
            if (SwitchUser == null)
            {
                Trace.TraceError("Command SwitchUser is not available");
                return false;
            }

            // Passes an action that executes the SwitchUser step and returns the result of
            // SwitchToWaitingUserState.
            return SwitchToWaitingUserState(() => Controller.ExecuteStep(SwitchUser));
        }

        bool IHybridActivationErrorHandler.ShouldSwitchToWaitingActivationOnCancel()
        {
            // True only when the license came from an activation code, a waiting-activation step
            // is configured and the scenario is not KeyWrite.
            return LicenseReference.OriginalReference is CodeLicenseReference &&
                   SwitchToWaitingActivation != null &&
                   ExecutionContext.ActivationContext.Scenario != ActivationScenarioType.KeyWrite;
        }

        bool IHybridActivationSuccessHandler.Finish()
        {
            // Success completes the whole scenario through the controller.
            Controller.Complete();
            return true;
        }

        System.DateTime IHybridActivationMachineTimeNotSynchronizedHandler.GetLocalTime()
        {
            var handler = (IActivationMachineTimeNotSynchronizedHandler)_handler.EnsureIsNotNull();
            return handler.GetLocalTime();
        }

        System.DateTime IHybridActivationMachineTimeNotSynchronizedHandler.GetServerTime()
        {
            var handler = (IActivationMachineTimeNotSynchronizedHandler)_handler.EnsureIsNotNull();
            return handler.GetServerTime();
        }

        IList<byte> IHybridActivationRequiredFormHandler.GetActivationForm()
        {
            var handler = (IActivationRequiredFormHandler)_handler.EnsureIsNotNull();
            return handler.GetActivationForm();
        }

        bool IHybridActivationRequiredFormHandler.SubmitFormData(IList<byte> postData)
        {
            var handler = (IActivationRequiredFormHandler)_handler.EnsureIsNotNull();
            return handler.SubmitFormData(postData);
        }

        bool IHybridActivationOptionalFormHandler.Skip()
        {
            var handler = (IActivationOptionalFormHandler)_handler.EnsureIsNotNull();
            return handler.Skip();
        }

        CheckInfo IHybridActivationSuccessHandler.GetLicenseInfo()
        {
            // The stored handler must implement the native success interface; GetCheckInfo casts
            // it.
            var handler = _handler.EnsureIsNotNull();
            return GetCheckInfo(handler);
        }

        bool IHybridActivationSuccessHandler.ShouldShowSuccessMessage()
        {
            // Reflects the flag that InstallActiveLicense sets and clears, so a failed install
            // hides the success message.
            return ExecutionContext.IsActivationAcquired;
        }

        Option<RetailToSubscription> IHybridActivationSuccessHandler.GetOptionalSubscriptionContent()
        {
            // The base step offers no subscription content and no switch to waiting activation
            // after success.
            return Option.None<RetailToSubscription>();
        }

        bool IHybridActivationSuccessHandler.SwitchToWaitingActivation()
        {
            return false;
        }

        bool IHybridActivationNoSlotsAvailableHandler.Retry()
        {
            // Same retry path as the recoverable-error handler.
            return RetryStep() == ResultCode.sOk;
        }

        Option<ExtendLicenseInfo> IHybridActivationNoSlotsAvailableHandler.GetExtendLicenseDevicesInfo()
        {
            // The base step provides no device extension information.
            return Option.None<ExtendLicenseInfo>();
        }

        bool IHybridActivationNoSlotsAvailableHandler.EnterActivationCode()
        {
            return SwitchToEnterActivationCode();
        }

        bool IHybridActivationNoSlotsAvailableHandler.CanEnterActivationCode()
        {
            // Reports only whether a waiting-activation step exists; the log line prints the
            // delegate, not a call result.
            var result = SwitchToWaitingActivation != null;

            Trace.TraceInformation($"Can enter activation code - {result}. SwitchToEnter - {(System.Func<bool>)SwitchToEnterActivationCode}");

            return result;
        }

        bool SwitchToEnterActivationCode()
        {
            if (SwitchToWaitingActivation == null)
            {
                Trace.TraceError("Command SwitchToWaitingActivation is not available");
                return false;
            }

            // Hands control to the configured step and returns true at once, without waiting for
            // that step's outcome.
            Controller.ExecuteStep(SwitchToWaitingActivation);

            return true;
        }

        /// <summary>
        /// Returns the code unchanged and only adjusts hybridState. For example, a code converting
        /// to ActivationErrorRewriting that Utils does not call recoverable turns Error into
        /// AIBComponentRequired.
        /// </summary>
        int TransformActivationErrorCode(int resultCode, ref HybridLicensingState hybridState)
        {
            var result = resultCode.ConvertResultToEnum();
            if (result == ResultCode.ActivationErrorRewriting ||
                result == ResultCode.ActivationErrorNotSuitableDueToToKITmt)
            {
                hybridState = HybridLicensingState.AIBComponentRequired;
            }

            // Checked after the rewrite test, so a recoverable code ends as RecoverableError even
            // if it also matched AIBComponentRequired.
            if (Utils.IsRecoverableError(resultCode))
            {
                hybridState = HybridLicensingState.RecoverableError;
            }

            return resultCode;
        }

        /// <summary>
        /// Table entry binding a hybrid state to the handler interface T that a native state must
        /// supply.
        /// </summary>
        sealed class StateMetadata<T> : IStateMetadata where T : class, IActivationHandler
        {
            public StateMetadata(HybridLicensingState hybridState)
            {
                HybridState = hybridState;
                ExpectedHandlerType = typeof(T);
            }

            public HybridLicensingState HybridState { get; }
            public System.Type ExpectedHandlerType { get; }

            public IActivationHandler EnsureHandlerType(ActivationState state, IActivationHandler handler)
            {
                // A handler that already implements T is returned as is. Otherwise it is queried
                // through IUnknownInterface; the cast to that interface throws if it is not
                // implemented, and a null query result throws InvalidCastException.
                if (!(handler is T castedHandler))
                {
                    castedHandler = ((IUnknownInterface)handler).QueryInterface<T>();

                    if (castedHandler == null)
                    {
                        throw new System.InvalidCastException($"Interface {typeof(T)} is not supported for state {state}");
                    }
                }

                return castedHandler;
            }
        }

        /// <summary>
        /// Non-generic view that lets the table hold metadata for different handler types.
        /// </summary>
        interface IStateMetadata
        {
            HybridLicensingState HybridState { get; }
            System.Type ExpectedHandlerType { get; }

            IActivationHandler EnsureHandlerType(ActivationState state, IActivationHandler handler);
        }
    }
}
