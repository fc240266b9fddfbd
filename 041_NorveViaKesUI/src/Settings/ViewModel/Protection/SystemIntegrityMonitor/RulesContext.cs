/*
 * Carries which scope's rule list to use, plus a lock check kept as a delegate so each caller gets
 * its value at the moment it is invoked.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor
{
    using System;
    using System.Collections.Generic;

    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;

    public sealed class RulesContext
    {
        public RulesContext(bool isOnDemandScope, Func<bool> isLocked)
        {
            IsOnDemandScope = isOnDemandScope;
            IsLocked = isLocked;
        }

        public IList<FileAndRegistryMonitorRule> GetRulesFromSettings(Settings settings)
        {
            // Chooses the on-demand or on-access rule list by the flag fixed at construction.
            return IsOnDemandScope
                ? settings.OnDemandScope.FileAndRegistryMonitoringSettings.Rules.Value
                : settings.OnAccessScope.FileAndRegistryMonitoringSettings.Rules.Value;
        }

        public Func<bool> IsLocked { get; }
        public bool IsOnDemandScope { get; }
    }
}
