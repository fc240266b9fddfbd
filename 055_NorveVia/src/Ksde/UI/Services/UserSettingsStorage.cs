/*
 * Keeps per-user UI flags, such as hints, tutorial and first-run screens, and which frontline
 * activation codes were shown, in registry storage under the current GUI hive.
 * PersistentStorageBase does the reads and writes. Each flag property hands itself to Read and
 * Save as a lambda and carries a PersistentStorage attribute that the base class receives.
 * Activation codes are recorded under keys built from their SHA-256 hash, so the code text itself
 * never appears in a key or in a trace.
 */
using System.Linq.Expressions;
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Framework.Cryptography;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class UserSettingsStorage : PersistentStorageBase
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Services);
        /// <summary>
        /// Prefix of the per-code keys; the hash of the code is appended to it.
        /// </summary>
        private const string FrontlineActivationCodeKeyBase = "FrontlineCodeShown_";

        /// <summary>
        /// All values of this class live under Constants.CurrentGuiHivePath in the given registry.
        /// </summary>
        public UserSettingsStorage(IRegistry registry) :
            base(new RegistryStorageService(Constants.CurrentGuiHivePath, registry))
        {
        }

        [PersistentStorage(false, true)]
        public bool ShouldShowPromoHintRegionSelectionWithConstraint
        {
            // Every flag below follows this pattern: the property is passed to Read and Save as a
            // lambda instead of a literal key string, so the key is not written out by hand.
            get => Read(() => ShouldShowPromoHintRegionSelectionWithConstraint);
            set => Save(() => ShouldShowPromoHintRegionSelectionWithConstraint, value);
        }

        [PersistentStorage(false, true)]
        public bool ShouldShowPromoHintRegionSelectionForStreaming
        {
            get => Read(() => ShouldShowPromoHintRegionSelectionForStreaming);
            set => Save(() => ShouldShowPromoHintRegionSelectionForStreaming, value);
        }

        [PersistentStorage(false, true)]
        public bool ShouldShowPromoHintRegionSelectionForGaming
        {
            get => Read(() => ShouldShowPromoHintRegionSelectionForGaming);
            set => Save(() => ShouldShowPromoHintRegionSelectionForGaming, value);
        }

        [PersistentStorage(false, true)]
        public bool ShouldShowPromoHintRegionSelectionForDownload
        {
            get => Read(() => ShouldShowPromoHintRegionSelectionForDownload);
            set => Save(() => ShouldShowPromoHintRegionSelectionForDownload, value);
        }

        [PersistentStorage(false, true)]
        public bool ShouldShowPromoHintRegionSelectionForDoubleVpn
        {
            get => Read(() => ShouldShowPromoHintRegionSelectionForDoubleVpn);
            set => Save(() => ShouldShowPromoHintRegionSelectionForDoubleVpn, value);
        }

        [PersistentStorage(false, false)]
        public bool DoNotLoadRegionList
        {
            get => Read(() => DoNotLoadRegionList);
            set => Save(() => DoNotLoadRegionList, value);
        }

        [PersistentStorage(false, false)]
        public bool DoNotDetectRegionAutomatically
        {
            get => Read(() => DoNotDetectRegionAutomatically);
            set => Save(() => DoNotDetectRegionAutomatically, value);
        }

        /// <summary>
        /// The only string setting here; its attribute carries "" where the bool flags carry a
        /// bool.
        /// </summary>
        [PersistentStorage(false, "")]
        public string DetectInvalidDnsOverHttps
        {
            get => Read(() => DetectInvalidDnsOverHttps);
            set => Save(() => DetectInvalidDnsOverHttps, value);
        }

        [PersistentStorage(false, true)]
        public bool ShowTutorial
        {
            get => Read(() => ShowTutorial);
            set => Save(() => ShowTutorial, value);
        }

        [PersistentStorage(false, true)]
        public bool ShowFrw
        {
            get => Read(() => ShowFrw);
            set => Save(() => ShowFrw, value);
        }

        [PersistentStorage(false, true)]
        public bool ShowRecommendedSettings
        {
            get => Read(() => ShowRecommendedSettings);
            set => Save(() => ShowRecommendedSettings, value);
        }

        [PersistentStorage(false, true)]
        public bool ShowRegionSelectionMotivation
        {
            get => Read(() => ShowRegionSelectionMotivation);
            set => Save(() => ShowRegionSelectionMotivation, value);
        }

        [PersistentStorage(false, true)]
        public bool ShowOtherProductBrinenoCredsOrCodeActivation
        {
            get => Read(() => ShowOtherProductBrinenoCredsOrCodeActivation);
            set => Save(() => ShowOtherProductBrinenoCredsOrCodeActivation, value);
        }

        [PersistentStorage(false, false)]
        public bool ShouldShowWhatsNewOnStartup
        {
            get => Read(() => ShouldShowWhatsNewOnStartup);
            set => Save(() => ShouldShowWhatsNewOnStartup, value);
        }

        [PersistentStorage(false, true)]
        public bool HidePrivateBrowsingAndAntiBannerAreUnavaliablePopUp
        {
            get => Read(() => HidePrivateBrowsingAndAntiBannerAreUnavaliablePopUp);
            set => Save(() => HidePrivateBrowsingAndAntiBannerAreUnavaliablePopUp, value);
        }

        /// <summary>
        /// Starts out false in its attribute, unlike most of the hint flags above.
        /// </summary>
        [PersistentStorage(false, false)]
        public bool IsFreeModeRevocationConfirmed
        {
            get => Read(() => IsFreeModeRevocationConfirmed);
            set => Save(() => IsFreeModeRevocationConfirmed, value);
        }

        public void SetFrontlineActivationCodeShown(string code)
        {
            var key = FormatFrontlineActivationCodeKey(code);
            Tracer.TraceInformation($"Set frontline code shown for {key}");
            // The value "1" is just a marker; only the key's presence is checked later.
            Save(key, "1");
        }

        public bool WasFrontlineActivationCodeShown(string code)
        {
            var key = FormatFrontlineActivationCodeKey(code);
            // Read returns null when nothing was saved for this key, which the caller treats as
            // "not shown".
            var result = Read(key);
            Tracer.TraceInformation($"Read frontline code shown for {key} result = {result}");
            // Any stored value counts as shown, not only "1".
            return result is not null;
        }

        private string FormatFrontlineActivationCodeKey(string code)
        {
            // The same code always maps to the same key, so setting and checking agree. Example:
            // "ABC" becomes "FrontlineCodeShown_" followed by its SHA-256 string.
            return FrontlineActivationCodeKeyBase + HashProvider.CalculateSha256FromString(code);
        }
    }
}
