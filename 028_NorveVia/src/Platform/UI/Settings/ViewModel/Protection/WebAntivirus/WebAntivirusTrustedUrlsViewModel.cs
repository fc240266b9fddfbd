/*
 * Shows the trusted URL list of the web antivirus settings. The shared list logic in the base
 * class is pointed at TrustedUrlSettings.UrlList in the same settings transaction that the main
 * page uses. The list is read-only when its Mandatory flag is set.
 */
using System;
using NorveVia.Kis.UI.MainWindow.Services;
using System.Collections.Generic;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Platform.Services.Password;
using EkaWebAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public sealed class WebAntivirusTrustedUrlsViewModel : WebAntivirusItemListViewModel, IMainWindowVisualStateAware
    {
        public WebAntivirusTrustedUrlsViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<EkaWebAv.Settings> settings,
            IDefferedChangesViewModel defferedChangesViewModel,
            IWebAntiVirusViewLauncher viewLauncher,
            Func<CheckedUrlItem> urlItemFactory)
            : base(backNavigationService, passwordAllowanceChecker, settings, defferedChangesViewModel, viewLauncher, urlItemFactory)
        {
            // ListType is a get-only property, so it can be assigned only here in the constructor.
            ListType = ListType.TrustedList;

            Tracer.TraceInformation($"Ctor WebAntivirusTrustedUrlsViewModel. TrustedUrlSettings.UrlList is {settings.Value.TrustedUrlSettings.UrlList} and {nameof(IsReadOnly)} = {settings.Value.TrustedUrlSettings.UrlList?.Mandatory}");

            // A null UrlList counts as not mandatory, so the list stays editable.
            IsReadOnly = settings.Value.TrustedUrlSettings.UrlList?.Mandatory ?? false;
        }

        public override ListType ListType { get; }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
            => new MainWindowVisualStateConfiguration(desiredVisualState: MainWindowVisualState.TabControl, definer: this, visualType: MainWindowVisualType.ProtectionSettings);

        /// <summary>
        /// Returns null when UrlList is absent instead of throwing.
        /// </summary>
        protected override IList<Rule> GetSettingsItemList()
            => Settings.TrustedUrlSettings.UrlList?.Value;

        /// <summary>
        /// The change is applied through the base ApplySettings, and it receives null if UrlList is
        /// absent.
        /// </summary>
        protected override void ApplySettingsItemList(Action<IList<Rule>> change)
            => ApplySettings(settings => change(settings.TrustedUrlSettings.UrlList?.Value));

        /// <summary>
        /// Path of the list inside the settings, given as a plain string.
        /// </summary>
        protected override string GetSettingsName()
            => "TrustedUrlSettings.UrlList";
    }
}
