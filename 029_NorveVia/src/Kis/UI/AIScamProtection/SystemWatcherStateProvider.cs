/*
 * Reports the system watcher feature state by binding it to the system watcher protection
 * component, with all state logic inherited from ProtectionComponentStateProvider.
 */
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.AIScamProtection {
    public sealed class SystemWatcherStateProvider : ProtectionComponentStateProvider {
        public SystemWatcherStateProvider(ProtectionComponentInfoProvider protectionComponentInfoProvider,
                                          IProtectionLevelProvider protectionLevelProvider)
            : base(ScamProtectionFeatureType.SystemWatcher, Settings.ViewModel.ProtectionComponentType.SystemWatcher, protectionComponentInfoProvider, protectionLevelProvider) {
        }
    }
}
