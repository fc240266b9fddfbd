/*
 * Runs license activation for the UI. Each entry point (code, key file, beta, trial or
 * subscription refresh) sends a progress notification, calls the product licensing service,
 * usually inside a Task.Factory.StartNew task, and reports finish, recoverable error or fatal
 * error to a state-change dispatcher. Notifications are chained as continuations on a
 * TaskCompletionSource, so any raised before AttachDispatcher are held until a dispatcher is
 * attached. On success, the returned license state is searched for the submitted code or key,
 * which gives its check info, cell and primary flag. Retry replays the last scenario from the
 * shared activation context, which this class only reads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using KeySerialNumberT = NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.KeySerialNumberT;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.ThirdParty.Threading;

namespace NorveVia.Kes.UI.Activation.Services
{
    public sealed class KesActivationController
    {
        private readonly KesLicenseStateProvider _licenseStateProvider;
        private readonly KesLicenseActivationContext _context;
        private readonly IProductLicensing _productLicensing;
        private readonly ITrialCodeProvider _trialCodeProvider;

        /// <summary>
        /// All dispatcher callbacks are queued to this one scheduler instance, built with an
        /// argument of 1, rather than run on the threads that raise them.
        /// </summary>
        private readonly LimitedTaskScheduler _taskScheduler = new LimitedTaskScheduler(1);

        /// <summary>
        /// AttachDispatcher completes this source, and continuations added before then wait on it,
        /// so early notifications are not lost. DetachDispatcher swaps in a fresh, uncompleted
        /// source, so notifications raised after that wait for the next attach.
        /// </summary>
        private TaskCompletionSource<IKesActivationStateChangeDispatcher> _dispatcherTask
            = new TaskCompletionSource<IKesActivationStateChangeDispatcher>();

        public KesActivationController(
            KesLicenseStateProvider licenseStateProvider,
            KesLicenseActivationContext context,
            IProductLicensing productLicensing,
            ITrialCodeProvider trialCodeProvider)
        {
            Guard.ArgumentIsNotNull(licenseStateProvider);
            Guard.ArgumentIsNotNull(context);
            Guard.ArgumentIsNotNull(productLicensing);
            Guard.ArgumentIsNotNull(trialCodeProvider);

            _licenseStateProvider = licenseStateProvider;
            _context = context;
            _productLicensing = productLicensing;
            _trialCodeProvider = trialCodeProvider;
        }

        /// <summary>
        /// Rejects a null or whitespace code before any notification is sent, then hands off to
        /// Activate with code-specific trace messages.
        /// </summary>
        public void ActivateCode(string activationCode)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(activationCode);

            KesActivationTracer.TraceInformation("Starting code activation");

            Activate(
                activationCode,
                "Code activation failed",
                "Code activation succeed");
        }

        /// <summary>
        /// Only forwards the request to the dispatcher; no licensing call is made here.
        /// </summary>
        public void SelectKeyFile()
        {
            ExecuteDispatcherAction(dispatcher => dispatcher.OnKeyFileSelection());
        }

        /// <summary>
        /// Submits the raw license buffer with an empty code string, then finds the new license by
        /// the key id taken from keyCheckInfo instead of by code.
        /// </summary>
        public void ActivateKey(IList<byte> licenseBuffer, CheckInfoT keyCheckInfo)
        {
            Guard.ArgumentIsNotNull(licenseBuffer);
            Guard.ArgumentIsNotNull(keyCheckInfo);

            KesActivationTracer.TraceInformation("Starting key activation");

            // Progress is queued on the calling thread before the background work starts, so it is
            // queued ahead of the outcome notification.
            ActivationInProgress();

            // AddLicense runs in a thread-pool task, so the caller returns at once and learns the
            // outcome only through the dispatcher.
            Task.Factory.StartNew(() =>
            {
                var checkLicensesResult = new CheckLicensesResult();
                var resultCode = _productLicensing.AddLicense(
                    "",
                    licenseBuffer,
                    false,
                    ref checkLicensesResult,
                    null);

                if (resultCode == ResultCode.sOk)
                {
                    // The lookup uses the state returned by AddLicense, so the reported cell and
                    // primary flag show where the licensing service placed the key.
                    var (checkInfo, licenseCell, isPrimary) = FindCheckInfoByKeyId(
                        checkLicensesResult.CurrentCheckLicensesInfo,
                        keyCheckInfo.KeyInfo.Id.KeyId);

                    KesActivationTracer.TraceInformation("Key activation succeed");

                    ActivationSucceeded(checkInfo, licenseCell, isPrimary);
                }
                else
                {
                    KesActivationTracer.TraceError("Key activation failed");

                    ActivationFailed(resultCode);
                }
            });
        }

        /// <summary>
        /// Gets a code from the trial code provider, the same call ActivateTrial makes, and
        /// activates it. If the provider fails, the error goes to ActivationFailed and no progress
        /// notification is sent, because only Activate sends one.
        /// </summary>
        public void ActivateBeta()
        {
            KesActivationTracer.TraceInformation("Starting beta activation");

            var activationErrorInfo = string.Empty;
            // The ref string filled in by the provider is what Activate receives as the activation
            // code.
            var resultCode = _trialCodeProvider.GetTrialCode(ref activationErrorInfo);
            if (resultCode != ResultCode.sOk)
            {
                KesActivationTracer.TraceError($"Unable to get beta activation code. Error: {resultCode:X}");

                ActivationFailed(resultCode);
            }
            else
            {
                Activate(
                    activationErrorInfo,
                    "Beta activation failed",
                    "Beta activation succeed");
            }
        }

        /// <summary>
        /// Same flow as ActivateBeta and differs only in its trace messages; if GetTrialCode fails,
        /// the error goes straight to the dispatcher without a progress notification.
        /// </summary>
        public void ActivateTrial()
        {
            KesActivationTracer.TraceInformation("Starting trial activation");

            var activationErrorInfo = string.Empty;
            var resultCode = _trialCodeProvider.GetTrialCode(ref activationErrorInfo);
            if (resultCode != ResultCode.sOk)
            {
                KesActivationTracer.TraceError($"Unable to get trial activation code. Error: {resultCode:X}");

                ActivationFailed(resultCode);
            }
            else
            {
                Activate(
                    activationErrorInfo,
                    "Trial activation failed",
                    "Trial activation succeed");
            }
        }

        /// <summary>
        /// Checks availability by requesting a trial code and discarding it.
        /// S_TRIAL_ALREADY_GRANTED returns false with only an information trace, any other non-sOk
        /// result returns false with an error trace, and only sOk returns true. Nothing is sent to
        /// the dispatcher.
        /// </summary>
        public bool IsTrialCodeAvailable()
        {
            var activationErrorInfo = string.Empty;
            var resultCode = _trialCodeProvider.GetTrialCode(ref activationErrorInfo);
            KesActivationTracer.TraceInformation($"Checking trial code availability. Result: {resultCode}");

            if (resultCode == ResultCode.S_TRIAL_ALREADY_GRANTED)
            {
                KesActivationTracer.TraceInformation("Trial code is not available");

                return false;
            }

            if (resultCode != ResultCode.sOk)
            {
                KesActivationTracer.TraceError($"Unable to get trial activation code. Error: {resultCode:X}");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Refreshes the subscription license of the primary instance or of the secondary instance
        /// for slotId; the licensing service receives slotId only on the secondary path.
        /// </summary>
        public void UpdateSubscriptionStatus(
            bool isPrimary = true,
            string slotId = "EDR_OPTIMUM")
        {
            KesActivationTracer.TraceInformation($"Starting subscription [IsPrimary = {isPrimary}, {nameof(slotId)} = {slotId}] status update");

            // Progress is sent before the subscription check, so a license that is not a
            // subscription produces a progress notification followed by an error notification.
            ActivationInProgress();

            // The subscription check runs on the caller's thread against the current state; only
            // the refresh itself moves to a background task.
            var checkLicensesInfo = _licenseStateProvider.GetLicenseState();
            var checkLicenseInstanceInfo = checkLicensesInfo.GetCheckLicenseInstanceInfo(isPrimary, slotId);
            if (!checkLicenseInstanceInfo.ActiveLicenseCheckInfo.IsSubscription())
            {
                KesActivationTracer.TraceError($"Unable to update subscription [IsPrimary = {isPrimary}, {nameof(slotId)} = {slotId}] status due active license is not a subscription");

                ActivationFailed(ResultCode.S_L_LICENSE_NOT_SUBSCRIPTION);

                return;
            }

            Task.Factory.StartNew(() =>
            {
                var checkLicensesResult = new CheckLicensesResult();
                // With isPrimary true, RefreshPrimaryLicense is called and slotId is ignored; with
                // false, RefreshSecondaryLicense(slotId) is called.
                var resultCode = isPrimary
                    ? _productLicensing.RefreshPrimaryLicense(ref checkLicensesResult)
                    : _productLicensing.RefreshSecondaryLicense(slotId, ref checkLicensesResult);

                if (resultCode == ResultCode.sOk)
                {
                    var checkInfo = checkLicensesResult.CurrentCheckLicensesInfo
                        .GetCheckLicenseInstanceInfo(isPrimary, slotId);

                    KesActivationTracer.TraceInformation($"Subscription [IsPrimary = {isPrimary}, {nameof(slotId)} = {slotId}] status successfully updated");

                    // Reports the active check info of the refreshed instance; the cell argument
                    // is the default LicenseCell value, not a searched one.
                    ActivationSucceeded(
                        checkInfo.ActiveLicenseCheckInfo,
                        default,
                        isPrimary);
                }
                else
                {
                    KesActivationTracer.TraceError($"Subscription [IsPrimary = {isPrimary}, {nameof(slotId)} = {slotId}] status update failed");

                    ActivationFailed(resultCode);
                }
            });
        }

        /// <summary>
        /// Replays the scenario recorded in the shared context by calling the matching public
        /// method again, so progress and outcome are reported again. The Unknown scenario is
        /// asserted against, and a value outside the handled cases throws UnexpectedValueException.
        /// </summary>
        public void Retry()
        {
            Guard.Assert(
                _context.ActivationScenario != KesActivationScenarioType.Unknown,
                "Unable to restart activation due activation scenario is unknown");

            switch (_context.ActivationScenario)
            {
                case KesActivationScenarioType.CodeActivation:
                {
                    // ?? falls back only on null, so a non-null preinstalled code is chosen even
                    // if it is blank, and the assertion below then checks that chosen value.
                    var activationCode = _context.PreinstalledActivationCode ?? _context.ActivationCode;
                    Guard.Assert(
                        !string.IsNullOrWhiteSpace(activationCode),
                        "Unable to restart code activation due activation code and preinstalled activation code are not set");

                    KesActivationTracer.TraceInformation("Retry code activation");

                    ActivateCode(activationCode);

                    break;
                }

                case KesActivationScenarioType.KeyActivation:
                {
                    Guard.Assert(
                        _context.LicenseBuffer != null,
                        "Unable to restart key activation due license buffer is not set");
                    Guard.Assert(
                        _context.CheckInfo != null,
                        "Unable to restart key activation due check info is not set");

                    KesActivationTracer.TraceInformation("Retry key activation");

                    ActivateKey(_context.LicenseBuffer, _context.CheckInfo);

                    break;
                }

                case KesActivationScenarioType.BetaActivation:
                {
                    KesActivationTracer.TraceInformation("Retry beta activation");

                    ActivateBeta();

                    break;
                }

                case KesActivationScenarioType.TrialActivation:
                {
                    KesActivationTracer.TraceInformation("Retry trial activation");

                    ActivateTrial();

                    break;
                }

                case KesActivationScenarioType.SubscriptionStatusUpdate:
                {
                    // IsPrimary is nullable, and the .Value read below relies on this assertion
                    // having held.
                    Guard.Assert(
                        _context.IsPrimary != null,
                        "Unable to restart subscription status update due is IsPrimary is not set");
                    Guard.Assert(
                        _context.SlotId != null,
                        "Unable to restart subscription status update due SlotId is not set");

                    KesActivationTracer.TraceInformation("Retry subscription status update");

                    UpdateSubscriptionStatus(
                        _context.IsPrimary.Value,
                        _context.SlotId);

                    break;
                }

                default:
                    throw new UnexpectedValueException(_context.ActivationScenario);
            }
        }

        /// <summary>
        /// SetResult completes the current source and releases every continuation queued on it,
        /// including notifications raised before the attach.
        /// </summary>
        public void AttachDispatcher(IKesActivationStateChangeDispatcher dispatcher)
        {
            Guard.ArgumentIsNotNull(dispatcher);

            _dispatcherTask.SetResult(dispatcher);

            KesActivationTracer.TraceInformation($"Dispatcher {dispatcher} is attached to activation controller");
        }

        /// <summary>
        /// The argument is only null-checked and traced; the source is replaced whichever
        /// dispatcher is passed.
        /// </summary>
        public void DetachDispatcher(IKesActivationStateChangeDispatcher dispatcher)
        {
            Guard.ArgumentIsNotNull(dispatcher);

            _dispatcherTask = new TaskCompletionSource<IKesActivationStateChangeDispatcher>();

            KesActivationTracer.TraceInformation($"Dispatcher {dispatcher} is detached from activation controller");
        }

        /// <summary>
        /// Reads the current source when called and chains the action onto it on _taskScheduler; if
        /// the source is already completed, the action is scheduled at once.
        /// </summary>
        private void ExecuteDispatcherAction(Action<IKesActivationStateChangeDispatcher> action)
        {
            _dispatcherTask.Task.ContinueWith(
                task => action(task.Result),
                _taskScheduler);
        }

        private void ActivationInProgress()
        {
            ExecuteDispatcherAction(dispatcher => dispatcher.OnProgress());
        }

        private void ActivationSucceeded(CheckInfoT checkInfo, LicenseCell licenseCell, bool isPrimary)
        {
            ExecuteDispatcherAction(dispatcher => dispatcher.OnFinish(checkInfo, licenseCell, isPrimary));
        }

        /// <summary>
        /// KesLicensingHelper.IsRecoverableError decides between OnRecoverableError and
        /// OnFatalError for every failure path, including provider failures, a failed AddLicense
        /// and the non-subscription case.
        /// </summary>
        private void ActivationFailed(ResultCode resultCode)
        {
            if (KesLicensingHelper.IsRecoverableError(resultCode))
            {
                ExecuteDispatcherAction(dispatcher => dispatcher.OnRecoverableError(resultCode));
            }
            else
            {
                ExecuteDispatcherAction(dispatcher => dispatcher.OnFatalError(resultCode));
            }
        }

        /// <summary>
        /// Shared by code, beta and trial activation: it checks the code, sends progress, then in a
        /// background task adds the license by code with a null buffer and, on success, finds it by
        /// that code.
        /// </summary>
        private void Activate(string activationCode, string errorMessage, string successMessage)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(activationCode);

            ActivationInProgress();

            Task.Factory.StartNew(() =>
            {
                var checkLicensesResult = new CheckLicensesResult();
                var resultCode = _productLicensing.AddLicense(
                    activationCode,
                    null,
                    false,
                    ref checkLicensesResult,
                    null);

                if (resultCode == ResultCode.sOk)
                {
                    // The match ignores case under the invariant culture, so a code entered in
                    // lower case still matches the stored code.
                    var (checkInfo, licenseCell, isPrimary) = FindCheckInfoByActivationCode(
                        checkLicensesResult.CurrentCheckLicensesInfo,
                        activationCode);

                    KesActivationTracer.TraceInformation(successMessage);

                    ActivationSucceeded(checkInfo, licenseCell, isPrimary);
                }
                else
                {
                    KesActivationTracer.TraceError(errorMessage);

                    ActivationFailed(resultCode);
                }
            });
        }

        /// <summary>
        /// Asserts that a match exists. If there is none, TryFindCheckInfo leaves default values,
        /// and those are returned in the tuple.
        /// </summary>
        private static (CheckInfoT, LicenseCell, bool) FindCheckInfoByKeyId(
            CheckLicensesInfo checkLicensesInfo,
            KeySerialNumberT keyId)
        {
            Guard.Assert(
                TryFindCheckInfo(
                    checkLicensesInfo,
                    ci => Equals(ci.KeyInfo.Id.KeyId, keyId),
                    out var checkInfo,
                    out var licenseCell,
                    out var isPrimary),
                "Unable to find CheckInfo by key id");

            return (checkInfo, licenseCell, isPrimary);
        }

        private static (CheckInfoT, LicenseCell, bool) FindCheckInfoByActivationCode(
            CheckLicensesInfo checkLicensesInfo,
            string activationCode)
        {
            Guard.Assert(
                TryFindCheckInfo(
                    checkLicensesInfo,
                    ci => string.Equals(
                        ci.KeyInfo.ActivationCode,
                        activationCode,
                        StringComparison.InvariantCultureIgnoreCase),
                    out var checkInfo,
                    out var licenseCell,
                    out var isPrimary),
                "Unable to find CheckInfo by activation code");

            return (checkInfo, licenseCell, isPrimary);
        }

        /// <summary>
        /// Searches in a fixed order and returns on the first match: primary active, primary
        /// reserve, then the active and then the reserve cell of each secondary instance. For
        /// example, a key found in both the primary reserve and a secondary active cell is reported
        /// as Reserved with isPrimary true.
        /// </summary>
        private static bool TryFindCheckInfo(
            CheckLicensesInfo checkLicensesInfo,
            Func<CheckInfoT, bool> predicate,
            out CheckInfoT checkInfo,
            out LicenseCell licenseCell,
            out bool isPrimary)
        {
            // Outputs are reset first, so a false return always leaves default values.
            checkInfo = default(CheckInfoT);
            licenseCell = default(LicenseCell);
            isPrimary = default(bool);

            if (predicate(checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo))
            {
                checkInfo = checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo;
                licenseCell = LicenseCell.Active;
                isPrimary = true;

                return true;
            }

            if (predicate(checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo))
            {
                checkInfo = checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo;
                licenseCell = LicenseCell.Reserved;
                isPrimary = true;

                return true;
            }

            foreach (var secondaryLicenseInstanceInfo in checkLicensesInfo.SecondaryLicenseInstancesInfo)
            {
                if (predicate(secondaryLicenseInstanceInfo.ActiveLicenseCheckInfo))
                {
                    checkInfo = secondaryLicenseInstanceInfo.ActiveLicenseCheckInfo;
                    licenseCell = LicenseCell.Active;
                    isPrimary = false;

                    return true;
                }

                if (predicate(secondaryLicenseInstanceInfo.ReserveLicenseCheckInfo))
                {
                    checkInfo = secondaryLicenseInstanceInfo.ReserveLicenseCheckInfo;
                    licenseCell = LicenseCell.Reserved;
                    isPrimary = false;

                    return true;
                }
            }

            return false;
        }
    }
}
