/*
 * Shows the URL advisor's site white list of the web antivirus settings. The base list logic reads
 * and edits UrlAdvisorSettings.SitesWhiteList in the shared settings transaction, and each
 * override only says where that list lives.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Platform.Services.Password;
using EkaWebAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public sealed class WebAntivirusWhiteListViewModel : WebAntivirusItemListViewModel
    {
        /// <summary>
        /// Fixed by an initializer, not set in the constructor.
        /// </summary>
        public override ListType ListType { get; } = ListType.WhiteList;

        public WebAntivirusWhiteListViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<EkaWebAv.Settings> settings,
            IDefferedChangesViewModel defferedChangesViewModel,
            IWebAntiVirusViewLauncher viewLauncher,
            Func<CheckedUrlItem> urlItemFactory)
            : base(backNavigationService, passwordAllowanceChecker, settings, defferedChangesViewModel, viewLauncher, urlItemFactory)
        {
        }

        /// <summary>
        /// Reads SitesWhiteList.Value directly from UrlAdvisorSettings on the transaction's
        /// settings.
        /// </summary>
        protected override IList<Rule> GetSettingsItemList()
            => Settings.UrlAdvisorSettings.SitesWhiteList.Value;

        /// <summary>
        /// The change runs inside the base ApplySettings, which receives the settings to edit.
        /// </summary>
        protected override void ApplySettingsItemList(Action<IList<Rule>> change)
            => ApplySettings(settings => change(settings.UrlAdvisorSettings.SitesWhiteList.Value));

        /// <summary>
        /// Path of the list inside the settings, given as a plain string.
        /// </summary>
        protected override string GetSettingsName()
            => "UrlAdvisorSettings.SitesWhiteList";
    }
}
