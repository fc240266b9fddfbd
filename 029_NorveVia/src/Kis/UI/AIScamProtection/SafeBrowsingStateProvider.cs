/*
 * Reports the safe browsing feature state by binding it to the web antivirus protection component,
 * with all state logic inherited from ProtectionComponentStateProvider.
 */
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.AIScamProtection {
    public sealed class SafeBrowsingStateProvider : ProtectionComponentStateProvider {
        public SafeBrowsingStateProvider(ProtectionComponentInfoProvider protectionComponentInfoProvider,
                                         IProtectionLevelProvider protectionLevelProvider)
            : base(ScamProtectionFeatureType.SafeBrowsing, Settings.ViewModel.ProtectionComponentType.WebAntiVirus, protectionComponentInfoProvider, protectionLevelProvider) {
        }
    }
}
