/*
 * Turns the presence of a browser protection extension into a scam-protection feature state. The
 * constructor hooks a plugin-info change event that only re-raises the base state-changed event,
 * and OnDisposed unhooks it. GetFeatureState then re-reads the plugin list on demand and maps it
 * to Completed, ActionRequired or NotApplicable. The feature counts as available exactly when the
 * optional plugin-info service reports itself available.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Extensions.Optional;

namespace NorveVia.Kis.UI.AIScamProtection {
    public sealed class DaldarioProtectionExtensionStateProvider : BaseScamProtectionFeatureStateProvider {
        public DaldarioProtectionExtensionStateProvider(OptionalService<IBrowserPluginsInfoProvider> browserPluginsInfoProvider,
                                                         OptionalService<BrowserPluginsInfoEventsSubscription> browserPluginsInfoEventsSubscription,
                                                         IProtectionLevelProvider protectionLevelProvider)
            : base(protectionLevelProvider, ScamProtectionFeatureType.ElbezaProtectionExtensions) {
            _browserPluginsInfoProvider = browserPluginsInfoProvider.NotNull(nameof(browserPluginsInfoProvider));
            _browserPluginsInfoEventsSubscription = browserPluginsInfoEventsSubscription.NotNull(nameof(browserPluginsInfoEventsSubscription));

            // The handler is attached through the option; OnDisposed detaches the same handler in
            // the same way, so the two lines must stay paired.
            _browserPluginsInfoEventsSubscription.ToOption().Do(subscription => subscription.OnBrowserPluginsInfoChangedEvent += OnBrowserPluginsInfoChangedEvent);
        }

        protected override ScamProtectionFeatureState GetFeatureState() {
            // Each failure collapses to null: a missing provider, a failed GetInfo, or an empty
            // browser list removed by If. For example, two browsers with no plugin give false and
            // so ActionRequired, while no browsers at all give null and so NotApplicable.
            bool? hasAnyInstalledPlugin = _browserPluginsInfoProvider
                .ToOption()
                .Lift(pluginInfoProvider => {
                    ResultCode getInfoResult = pluginInfoProvider.GetInfo(out System.Collections.Generic.IList<BrowserPluginInfo> infos);
                    if (getInfoResult != ResultCode.sOk) {
                        Tracer.TraceWarning($"Failed to get browsers info: {getInfoResult}");

                        // Returning null turns a failed query into the null case, so an info error
                        // shows NotApplicable rather than ActionRequired.
                        return null;
                    }

                    return infos;
                })
                .Do(infos => Tracer.TraceInformation($"Following browsers detected: {infos.Select(info => (info.BrowserType, info.IsPluginInstalled)).Dump()}"))
                .If(infos => infos.Any())
                .LiftToNullable(infos => infos.Any(browser => browser.IsPluginInstalled));

            return hasAnyInstalledPlugin switch {
                       true => ScamProtectionFeatureState.Completed,
                       false => ScamProtectionFeatureState.ActionRequired,
                       null => ScamProtectionFeatureState.NotApplicable
                   };
        }

        protected override bool IsFeatureAvailable() => _browserPluginsInfoProvider.IsAvailable;

        protected override void OnDisposed() {
            _browserPluginsInfoEventsSubscription.ToOption().Do(subscription => subscription.OnBrowserPluginsInfoChangedEvent -= OnBrowserPluginsInfoChangedEvent);
        }

        /// <summary>
        /// Nothing is cached here, so raising the event is enough; listeners read State again and
        /// GetFeatureState queries the provider afresh.
        /// </summary>
        private void OnBrowserPluginsInfoChangedEvent() {
            RaiseScamProtectionFeatureStateChangedEvent();
        }

        private readonly OptionalService<IBrowserPluginsInfoProvider> _browserPluginsInfoProvider;
        private readonly OptionalService<BrowserPluginsInfoEventsSubscription> _browserPluginsInfoEventsSubscription;
    }
}
