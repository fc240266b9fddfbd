/*
 * Keeps the current license type for the UI and tells subscribers when it changes. The constructor
 * reads license info once from the provider, falling back to a stub license if that read fails. It
 * also subscribes to provider change events and to VPN statement acceptance changes, and both of
 * these rebuild LicenseType from fresh info. WaitForLicenseChange wraps the current license in an
 * in-activation type, and StopWaitingForLicenseChange unwraps it. The state transitions after
 * construction take _licenseLock, and change notifications are handed to a one-slot executor
 * instead of being invoked inline.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.RequireInitialization;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using System;

namespace NorveVia.Ksde.UI.Services.Licensing
{
    public sealed class LicenseStateService : BaseRequireInitializationService
    {
        private const string RuRegion = "RU";

        /// <summary>
        /// The empty default handler lets NotifyLicenseInfoChanged invoke the event without a null
        /// check. Arguments are the old license type, then the new one.
        /// </summary>
        public event Action<BaseLicenseType, BaseLicenseType> LicenseInfoChanged = (a, c) => { };

        private readonly ILicenseProvider _licenseInfoInterface;
        private readonly LicenseEventsSubscription _licenseEventsSubscription;
        private readonly LicenseTypeFactory _licenseTypeFactory;
        private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;
        /// <summary>
        /// Serializes every LicenseType transition made after construction, whether it comes from a
        /// public call, an event handler or initialization.
        /// </summary>
        private readonly object _licenseLock = new object();
        /// <summary>
        /// LicenseInfoChanged is raised through this executor, not on the thread that holds
        /// _licenseLock.
        /// </summary>
        private readonly LimitedThreadPoolExecutor _limitedThreadPoolExecutor = new LimitedThreadPoolExecutor(1);

        public LicenseStateService(ILicenseProvider licenseInfoInterface, LicenseEventsSubscription licenseEventsSubscription,
            LicenseTypeFactory licenseTypeFactory, VpnStatementProviderWrapper vpnStatementProviderWrapper) : base(TraceComponents.License)
        {
            _vpnStatementProviderWrapper = Guard.EnsureArgumentIsNotNull(vpnStatementProviderWrapper, nameof(vpnStatementProviderWrapper));

            _licenseTypeFactory = Guard.EnsureArgumentIsNotNull(licenseTypeFactory, nameof(licenseTypeFactory));
            _licenseInfoInterface = Guard.EnsureArgumentIsNotNull(licenseInfoInterface, nameof(licenseInfoInterface));
            _licenseEventsSubscription = Guard.EnsureArgumentIsNotNull(licenseEventsSubscription, nameof(licenseEventsSubscription));
            // Handlers are attached before the first read, so a change raised while the
            // constructor is still running is handled too.
            _licenseEventsSubscription.OnLicenseChangedEvent += OnLicenseChanged;

            _vpnStatementProviderWrapper.VpnStatementsAcceptanceChanged += UpdateLicenseInfoByRequest;

            // Leaves LicenseType set either from provider data or to a stub, so the public members
            // find a value once construction ends.
            InitializeLicenseType();
        }

        public BaseLicenseType LicenseType { get; private set; }

        public bool IsRuRegion => LocalizationPropertiesManager.LocalizationInfo.Region.IsIgnoreCaseEquals(RuRegion);

        public void WaitForLicenseChange()
        {
            lock (_licenseLock)
            {
                // EAUnavailable is accepted even when the license itself reports that it cannot
                // wait.
                if (LicenseType.CanWaitForLicenseChange() || LicenseType.LicenseMode == LicenseMode.EAUnavailable)
                {
                    Tracer.TraceInformation($"License with id = {LicenseType.LicenseId} is waiting to change. Set current license type state to the {LicenseState.ActivationInProgress}");

                    var oldLicenseType = LicenseType;
                    // The factory receives the old license, and StopWaitingForLicenseChange later
                    // restores it through InternalLicenseType.
                    var newLicenseType = LicenseType = _licenseTypeFactory.CreateInActivationProcessLicense(oldLicenseType);
                    NotifyLicenseInfoChanged(oldLicenseType, newLicenseType);
                }
                else
                {
                    Tracer.TraceInformation("Cant wait for license change in current state");
                }
            }
        }

        public void StopWaitingForLicenseChange()
        {
            lock (_licenseLock)
            {
                // Outside the activation state nothing changes and no event is raised.
                if (!(LicenseType is InActivationProcessLicenseType inActivationProcessLicenseType))
                {
                    Tracer.TraceInformation("Can't stop waiting license change cause license is not in activation state.");
                    return;
                }

                Tracer.TraceInformation($"Stop waiting for license with id = {LicenseType.LicenseId} to change. Reset to the previous state.");

                var oldLicenseType = LicenseType;
                var newLicenseType = LicenseType = inActivationProcessLicenseType.InternalLicenseType;
                NotifyLicenseInfoChanged(oldLicenseType, newLicenseType);
            }
        }

        /// <summary>
        /// Passes the provider's result code through unchanged, without taking the lock or touching
        /// LicenseType.
        /// </summary>
        public ResultCode TryGetLicenseInfo(out LicenseInfo licenseInfo)
        {
            return _licenseInfoInterface.GetLicenseInfo(out licenseInfo);
        }

        /// <summary>
        /// Builds a license from fresh data without storing it. On any code other than sOk it
        /// returns the cached LicenseType, for example when the code is sFalse.
        /// </summary>
        public BaseLicenseType GetActualLicenseInfo()
        {
            var resultCode = TryGetLicenseInfo(out LicenseInfo licenseInfo);
            if (resultCode != ResultCode.sOk)
            {
                Tracer.TraceError($"Can't GetLicenseInfo with  result code {resultCode}");
                return LicenseType;
            }

            return _licenseTypeFactory.CreateLicense(licenseInfo);
        }

        /// <summary>
        /// Re-reads the license. On success the overload calls SetInitialized, and on failure the
        /// service stays uninitialized.
        /// </summary>
        protected override void TryInitializationCore()
        {
            Tracer.TraceInformation($"Try initialize {GetType().Name}");
            UpdateLicenseInfoByRequest();
        }

        private bool TryGetLiceseInfoByRequest(out LicenseInfo requestedLicenseInfo)
        {
            Tracer.TraceInformation("Call TryGetLiceseInfoByRequest");

            var resultCode = _licenseInfoInterface.GetLicenseInfo(out requestedLicenseInfo);
            // Only sFalse ("no info") and sOk are expected. sFalse makes this method return false.
            Guard.Assert(resultCode.In(ResultCode.sFalse, ResultCode.sOk), $"Unexpected result code {resultCode}");

            if (resultCode == ResultCode.sOk)
            {
                Tracer.TraceWarning($"Successfully received license info: resultCode = {resultCode}");
                return true;
            }

            Tracer.TraceWarning($"Did not receive license info: resultCode = {resultCode}");
            return false;
        }

        /// <summary>
        /// Serves as both the VpnStatementsAcceptanceChanged handler and the initialization step.
        /// </summary>
        private void UpdateLicenseInfoByRequest()
        {
            lock (_licenseLock)
            {
                var requestResult = TryGetLiceseInfoByRequest(out LicenseInfo licenseInfo);
                if (requestResult)
                {
                    UpdateLicenseInfoByRequest(licenseInfo);
                }
                else
                {
                    Tracer.TraceInformation("Can't update license information cause TryGetLiceseInfoByRequest returned false.");
                }
            }
        }

        private void UpdateLicenseInfoByRequest(LicenseInfo licenseInfo)
        {
            // C# lock is re-entrant, so the nested lock is harmless when this is reached from the
            // parameterless overload that already holds _licenseLock.
            Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));

            lock (_licenseLock)
            {
                Tracer.TraceInformation("Updated license information by request.");
                var oldLicenseType = LicenseType;
                // A refresh while waiting keeps the in-activation wrapper around the new data.
                // This path raises no LicenseInfoChanged.
                var newLicenseType = LicenseType = oldLicenseType is InActivationProcessLicenseType ? _licenseTypeFactory.CreateInActivationProcessLicense(licenseInfo) : _licenseTypeFactory.CreateLicense(licenseInfo);
                SetInitialized();
            }
        }

        private void OnLicenseChanged(LicenseInfo oldLicenseInfo, LicenseInfo newLicenseInfo)
        {
            lock (_licenseLock)
            {
                Tracer.TraceInformation("License info changed");
                var oldLicenseType = LicenseType;
                // Only newLicenseInfo is used, and the result is a plain license, so a pending
                // in-activation wrapper is replaced here.
                var newLicenseType = LicenseType = _licenseTypeFactory.CreateLicense(newLicenseInfo);
                SetInitialized();
                NotifyLicenseInfoChanged(oldLicenseType, newLicenseType);
            }
        }

        /// <summary>
        /// Runs only from the constructor, without _licenseLock.
        /// </summary>
        private void InitializeLicenseType()
        {
            Tracer.TraceInformation("Start initializing license type.");

            var requestResult = TryGetLiceseInfoByRequest(out LicenseInfo licenseInfo);
            if (requestResult)
            {
                Tracer.TraceInformation("Set valid license information cause TryGetLiceseInfoByRequest returned true.");
                // This path also calls SetInitialized. The stub path below does not, so
                // initialization waits for TryInitializationCore or a change event.
                UpdateLicenseInfoByRequest(licenseInfo);
            }
            else
            {
                Tracer.TraceInformation("Set stub license information cause TryGetLiceseInfoByRequest returned false.");
                LicenseType = _licenseTypeFactory.CreateStubLicense();
            }
        }

        private void NotifyLicenseInfoChanged(BaseLicenseType oldLicenseType, BaseLicenseType newLicenseType)
        {
            // The old and new values are captured by the closure, so the handlers see the pair
            // even if LicenseType moves on before they run.
            _limitedThreadPoolExecutor.ExecuteAsync(() =>
            {
                Tracer.TraceInformation("Notify about licese was changed.");
                LicenseInfoChanged(oldLicenseType, newLicenseType);
            });
        }
    }
}
