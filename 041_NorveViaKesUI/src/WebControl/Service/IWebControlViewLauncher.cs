/*
 * Opens web control pages and editors: settings, advanced settings, access diagnostic, access
 * rules, rule editing, content categories, schedules and URL categories. Most of them take the
 * committable settings value and a committable view model.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kes.UI.WebControl.Service
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Settings;

    public interface IWebControlViewLauncher
    {
        void ShowSettingsPage();

        void ShowAdvancedSettingsPage(ICommitableConfigurableValue<Settings> settings, ICommitableViewModel commitableViewModel);

        /// <summary>
        /// The diagnostic page takes no settings, and its committable view model is optional and
        /// null by default.
        /// </summary>
        void ShowWebResourcesAccessDiagnosticPage(ICommitableViewModel commitableViewModel = null);

        void ShowWebResourcesAccessRulesPage(ICommitableConfigurableValue<Settings> settings, ICommitableViewModel commitableViewModel);

        void EditRule(ICommitableConfigurableValue<Settings> settings, Rule rule, ICommitableViewModel commitableViewModel);

        /// <summary>
        /// Category selection works on a plain list of categories and returns the choice through
        /// commitAction instead of through the settings value.
        /// </summary>
        void SelectContentCategories(IEnumerable<ContentCategory> contentCategories, Action<IEnumerable<ContentCategory>> commitAction, ICommitableViewModel commitableViewModel);

        void ManageSchedules(ICommitableConfigurableValue<Settings> settings, ICommitableViewModel commitableViewModel);

        void EditSchedule(ICommitableConfigurableValue<Settings> settings, Schedule schedule, ICommitableViewModel commitableViewModel);

        void EditUrlCategory(ICommitableConfigurableValue<Settings> settings, UrlCategory urlCategory, ICommitableViewModel commitableViewModel);
    }
}
