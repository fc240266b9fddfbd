/*
 * Points the shared web antivirus URL list behaviour at the URL advisor's site blacklist. Reading
 * the list, applying edits and naming the setting all refer to UrlAdvisorSettings.SitesBlackList.
 * Conversion, throttling and committing come from the base class.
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
using WebAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public sealed class WebAntivirusBlackListViewModel : WebAntivirusItemListViewModel
    {

        public WebAntivirusBlackListViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<WebAv.Settings> settings,
            IDefferedChangesViewModel defferedChangesViewModel,
            IWebAntiVirusViewLauncher viewLauncher,
            Func<CheckedUrlItem> urlItemFactory)
            : base(backNavigationService, passwordAllowanceChecker, settings, defferedChangesViewModel, viewLauncher, urlItemFactory)
        {
        }

        public override ListType ListType => ListType.BlackList;

        /// <summary>
        /// Reads the blacklist rules from the current settings value that the base Settings
        /// property exposes.
        /// </summary>
        protected override IList<Rule> GetSettingsItemList() => Settings.UrlAdvisorSettings.SitesBlackList.Value;

        /// <summary>
        /// The change runs inside the base ApplySettings, and therefore inside the settings
        /// Configure call. It receives the blacklist of the settings instance that Configure passes
        /// in.
        /// </summary>
        protected override void ApplySettingsItemList(Action<IList<Rule>> change) => ApplySettings(settings => change(settings.UrlAdvisorSettings.SitesBlackList.Value));

        /// <summary>
        /// This name matches the property path that the two methods above read and write.
        /// </summary>
        protected override string GetSettingsName() => "UrlAdvisorSettings.SitesBlackList";
    }
}
