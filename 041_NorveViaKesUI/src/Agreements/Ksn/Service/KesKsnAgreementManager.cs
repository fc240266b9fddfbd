/*
 * Decides which Ksn agreement text to show and where to record the user's answer, based on the
 * startup mode held in the startup info. GetKsnAgreementText loads the agreement for that mode
 * into _currentKsnAgreementInfo, and ChangeKsnState later sends the accept or decline to the patch
 * approval storage, the agreement manager or the compatibility-layer settings. The text comes from
 * the private network's EULA when that network is on, from the agreement provider otherwise, or
 * from the patch text reader in OnPatchUpdateAccepted mode. A close-all event from the injected
 * subscription is passed on as CloseKsnAgreementsRequest.
 */
using JetBrains.Annotations;
using NorveVia.Kes.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Product.KsnClient;
using NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using System;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Agreements.Ksn.Service
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;
    /// <summary>
    /// The startup mode is fixed at construction, so every mode switch below takes the same branch
    /// for the whole life of an instance.
    /// </summary>
    public class KesKsnAgreementManager : IKesStartupAgreementManager
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("KesKsnAgreementManager");
        private readonly KsnAgreementStartupInfo _ksnAgreementStartupInfo;
        private readonly ICompatibilityLayerSettings<Settings> _layerSettings;
        private readonly IKsnNetworkInfoProvider _ksnNetworkInfoProvider;
        private readonly IKsnAgreementManager _ksnAgreementManager;
        /// <summary>
        /// The Lazy wrappers create the reader, provider, storage factory and checker only when a
        /// method first reads .Value, so a path that never needs one leaves it uncreated.
        /// </summary>
        private readonly Lazy<IKsnAgreementTextReader> _ksnAgreementTextReader;
        private readonly Lazy<IKsnAgreementProvider> _ksnAgreementProvider;
        private readonly Lazy<IKsnApprovalStorageFactory> _ksnApprovalStorageFactory;
        private readonly Lazy<IKsnAgreementChecker> _ksnAgreementChecker;
        private readonly KsnAgreementRequstBreakerEventsSubscription _events;
        /// <summary>
        /// Replaced with a new writer from the factory on every SaveKsnAgreementState call.
        /// </summary>
        private IKsnApprovalStorageWriter? _ksnApprovalStorageWriter;
        /// <summary>
        /// Set only by GetKsnAgreementText, so ChangeKsnState in OnPatchUpdateAccepted mode depends
        /// on GetKsnAgreementText having run first, because that branch saves the IDs held here.
        /// </summary>
        private KsnAgreementInfo _currentKsnAgreementInfo = null!;

        public KesKsnAgreementManager(
            [NotNull] KsnAgreementStartupInfo ksnAgreementStartupInfo,
            [NotNull] ICompatibilityLayerSettings<Settings> layerSettings,
            [NotNull] IKsnNetworkInfoProvider ksnNetworkInfoProvider,
            [NotNull] IKsnAgreementManager ksnAgreementManager,
            [NotNull] Lazy<IKsnAgreementTextReader> ksnAgreementTextReader,
            [NotNull] Lazy<IKsnAgreementProvider> ksnAgreementProvider,
            [NotNull] Lazy<IKsnApprovalStorageFactory> ksnApprovalStorageFactory,
            [NotNull] Lazy<IKsnAgreementChecker> ksnAgreementChecker,
            [NotNull] KsnAgreementRequstBreakerEventsSubscription events)
        {
            Guard.ArgumentIsNotNull(ksnAgreementStartupInfo);
            Guard.ArgumentIsNotNull(layerSettings);
            Guard.ArgumentIsNotNull(ksnNetworkInfoProvider);
            Guard.ArgumentIsNotNull(ksnAgreementManager);
            Guard.ArgumentIsNotNull(ksnAgreementTextReader);
            Guard.ArgumentIsNotNull(ksnAgreementProvider);
            Guard.ArgumentIsNotNull(ksnApprovalStorageFactory);
            Guard.ArgumentIsNotNull(ksnAgreementChecker);
            Guard.ArgumentIsNotNull(events);

            _ksnAgreementStartupInfo = ksnAgreementStartupInfo;
            _layerSettings = layerSettings;
            _ksnNetworkInfoProvider = ksnNetworkInfoProvider;
            _ksnAgreementManager = ksnAgreementManager;
            _ksnAgreementTextReader = ksnAgreementTextReader;
            _ksnAgreementProvider = ksnAgreementProvider;
            _ksnApprovalStorageFactory = ksnApprovalStorageFactory;
            _ksnAgreementChecker = ksnAgreementChecker;
            _events = events;

            // Subscribes through WeakEventHandler.Wrap, handing it the matching unsubscribe
            // action, and routes the breaker's close-all event to CloseAllRequests.
            _events.CloseAllRequestsEvent += WeakEventHandler.Wrap<KsnAgreementRequstBreakerEvents.CloseAllRequestsHandler>
                (CloseAllRequests, eh => _events.CloseAllRequestsEvent -= eh);
        }

        public event Action? CloseKsnAgreementsRequest;

        public string GetKsnAgreementText()
        {
            Trace.TraceInformation($"GetKsnAgreementText, Mode: {_ksnAgreementStartupInfo.KsnAgreementStartupMode}");
            // Three modes show the current agreement; only OnPatchUpdateAccepted reads the text
            // stored for the patch named in the startup info, and any other mode throws
            // UnexpectedValueException.
            switch (_ksnAgreementStartupInfo.KsnAgreementStartupMode)
            {
                case KsnAgreementStartupMode.OnRestartAfterPatchUpdate:
                case KsnAgreementStartupMode.FromSettings:
                case KsnAgreementStartupMode.FromStartup:
                    _currentKsnAgreementInfo = GetCurrentKsnAgreement();
                    return _currentKsnAgreementInfo.AgreementText;
                case KsnAgreementStartupMode.OnPatchUpdateAccepted:
                    _currentKsnAgreementInfo = GetKsnAgreementInfoByPatchId(_ksnAgreementStartupInfo.PatchId);
                    return _currentKsnAgreementInfo.AgreementText;
                default:
                    throw new UnexpectedValueException(_ksnAgreementStartupInfo.KsnAgreementStartupMode);
            }
        }
        
        public bool IsKsnPrivateOn()
        {
            var isKsnPrivate = false;
            // GetNetworkStatus fills the flag by reference; if it leaves the flag untouched, the
            // result stays false.
            _ksnNetworkInfoProvider.GetNetworkStatus(ref isKsnPrivate);
            return isKsnPrivate;
        }

        public KsnAgreementStartupMode KsnAgreementStartupMode => _ksnAgreementStartupInfo.KsnAgreementStartupMode;

        /// <summary>
        /// If no approval is needed, the result is NotApproved. If it is needed, the
        /// agreementChanged flag picks between NeedApprovalAfterPatchUpdate and NeedApprovalAfterInitialInstall.
        /// </summary>
        public KsnApprovalState CheckKsnAgreement()
        {
            var agreementChanged = false;

            // The checker is created on first use; agreementChanged starts false, so if the
            // checker leaves it unset, a needed approval is reported as
            // NeedApprovalAfterInitialInstall.
            var isNeedKsnApproval = _ksnAgreementChecker.Value.IsNeedKsnApproval(ref agreementChanged);
            var result = KsnApprovalState.NotApproved;
            if (isNeedKsnApproval)
            {
                result = agreementChanged ? KsnApprovalState.NeedApprovalAfterPatchUpdate : KsnApprovalState.NeedApprovalAfterInitialInstall;
            }

            Trace.TraceInformation($"CheckKsnAgreement, isNeedKsnApproval: {isNeedKsnApproval}, agreementChanged: {agreementChanged}. Result: {result}");

            return result;
        }
        
        public void ChangeKsnState(bool isAccepted)
        {
            Trace.TraceInformation($"ChangeKsnEnabled: {isAccepted}");

            // Each mode writes the answer to a different store, so the mode fixed at construction
            // decides where the choice lands.
            switch (_ksnAgreementStartupInfo.KsnAgreementStartupMode)
            {
                case KsnAgreementStartupMode.OnPatchUpdateAccepted:
                    // Saves the requests and statistics IDs that GetKsnAgreementText captured for
                    // the patch.
                    SaveKsnAgreementState(_currentKsnAgreementInfo, isAccepted);
                    break;
                case KsnAgreementStartupMode.OnRestartAfterPatchUpdate:
                case KsnAgreementStartupMode.FromStartup:
                    // The single choice is passed for both arguments.
                    _ksnAgreementManager.SetChoiceCurrentAgreement(isAccepted, isAccepted);
                    break;
                case KsnAgreementStartupMode.FromSettings:
                    // The revision is read before Apply and written back as revision + 1 inside
                    // it, so revision 5 becomes 6. Both agreements get Accepted 1 on accept and 0
                    // on decline.
                    var ksnSettingsRevision = _layerSettings.GetSettings().SettingsRevision.Value;
                    Trace.TraceMethodInfo($"updating KSN settings revision: {ksnSettingsRevision} -> {ksnSettingsRevision + 1}");
                    _layerSettings.Apply(s =>
                    {
                        s.RequestsAgreement.Accepted.Value = (uint)(isAccepted ? 1 : 0);
                        s.StatisticsAgreement.Accepted.Value = (uint)(isAccepted ? 1 : 0);
                        s.SettingsRevision.Value = ksnSettingsRevision + 1;
                    });
                    break;
                default:
                    throw new UnexpectedValueException(_ksnAgreementStartupInfo.KsnAgreementStartupMode);
            }
        }

        public KsnAgreementInfo GetCurrentKsnAgreement()
        {
            // When the private network is on, its EULA replaces the provider's agreement, and the
            // returned info carries empty requests and statistics IDs.
            if (IsKsnPrivateOn())
            {
                var ksnText = string.Empty;
                _ksnNetworkInfoProvider.GetNksnEula(ref ksnText);
                Guard.Assert(!string.IsNullOrWhiteSpace(ksnText), $"Error getting ksn agreement from {nameof(IKsnNetworkInfoProvider)}.{nameof(IKsnNetworkInfoProvider.GetNksnEula)}", "!string.IsNullOrWhiteSpace(ksnText)");
                return new KsnAgreementInfo(ksnText, string.Empty, string.Empty);
            }

            // The object is created up front and passed by reference so the provider can fill or
            // replace it; if it comes back null, the null-conditional reads below pass null for
            // all three constructor arguments.
            var ksnAgreement = new Platform.NativeInterop.Eka.Product.Ksn.Ksn();
            _ksnAgreementProvider.Value.GetCurrentKsnAgreement(ref ksnAgreement);
            Guard.Assert(ksnAgreement != null, $"Error getting ksn agreement from {nameof(IKsnAgreementProvider)}.{nameof(IKsnAgreementProvider.GetCurrentKsnAgreement)}",
                "ksnAgreement != null");
            return new KsnAgreementInfo(ksnAgreement?.Agreement.Text, ksnAgreement?.Agreement.Ids.Requests, ksnAgreement?.Agreement.Ids.Statistics);
        }

        public KsnAgreementInfo GetKsnAgreementInfoByPatchId(Guid patchId)
        {
            Trace.TraceInformation($"GetKsnAgreementInfo patchId: {patchId}");

            // The reader fills this list by reference. On success, entry 0 is taken as the
            // requests ID and entry 1 as the statistics ID, so a successful read must yield at
            // least two entries.
            IList<string> ksnAgreementEx = new List<string>();
            var ksnAgreementText = string.Empty;
 
            var getKsnAgreementDataSucceeded =
                _ksnAgreementTextReader.Value.GetKsnAgreementData(patchId, ref ksnAgreementText, ref ksnAgreementEx, KsnAgreementTextFormat.Utf16);

            if (getKsnAgreementDataSucceeded)
            {
                Trace.TraceInformation($"Get Ksn agreement data for patch [{patchId}] succeeded");
                return new KsnAgreementInfo(ksnAgreementText, ksnAgreementEx[0], ksnAgreementEx[1]);
            }

            // On failure it returns an info with empty text and IDs instead of throwing, so
            // GetKsnAgreementText then shows empty text.
            Trace.TraceWarning($"Get Ksn agreement data for patch [{patchId}] failed");
            return new KsnAgreementInfo(string.Empty, string.Empty, string.Empty);
        }
        
        private void CloseAllRequests()
        {
            // Forwards the request to subscribers; with no subscribers, the null-conditional call
            // does nothing.
            CloseKsnAgreementsRequest?.Invoke();
        }

        private void SaveKsnAgreementState(KsnAgreementInfo ksnAgreementInfo, bool isAccepted)
        {
            Trace.TraceInformation($"SaveKsnAgreementState RequestsId: {ksnAgreementInfo.RequestId}, StatisticsId: {ksnAgreementInfo.StatisticsId} isAccepted: {isAccepted}");

            // A new writer is created for each save, and both IDs are written with one status, so
            // accept or decline always covers the pair together.
            _ksnApprovalStorageWriter = _ksnApprovalStorageFactory.Value.CreateKsnApprovalStorageWriter();
            _ksnApprovalStorageWriter.WriteApprovalStatus(new []{ksnAgreementInfo.RequestId, ksnAgreementInfo.StatisticsId}, isAccepted);
        }
    }
}
