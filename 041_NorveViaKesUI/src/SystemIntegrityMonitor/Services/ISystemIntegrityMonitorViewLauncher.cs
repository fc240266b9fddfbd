/*
 * Opens system integrity monitor pages: the settings page, the lists of regular and on-demand
 * rules, and a rule editor. The list pages take the committable settings value together with a
 * committable view model.
 */
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using System;

namespace NorveVia.Kes.UI.SystemIntegrityMonitor.Services
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings;

    public interface ISystemIntegrityMonitorViewLauncher
    {
        void ShowSettingsPage();

        void ShowRulesListPage(ICommitableConfigurableValue<Settings> settings, ICommitableViewModel сommitableViewModel);

        void ShowOnDemandRulesListPage(ICommitableConfigurableValue<Settings> settings, ICommitableViewModel сommitableViewModel);

        /// <summary>
        /// Besides the rule, the editor receives the names already in use and an on-demand flag;
        /// commitCallback takes a rule.
        /// </summary>
        void EditRule(ICommitableConfigurableValue<Settings> settings, FileAndRegistryMonitorRule rule, string[] existingNames, bool isOnDemandRule, Action<FileAndRegistryMonitorRule> commitCallback);
    }
}
