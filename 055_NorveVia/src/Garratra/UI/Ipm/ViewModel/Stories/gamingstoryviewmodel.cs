/*
 * Builds the gaming story's view model on the shared StoryViewModel. It passes every service
 * through unchanged and adds only a list of slide indexes to hide, chosen once from the base
 * class's license-command check.
 */
using System;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.UI.Common.Statistic.UiEventStatistics;

namespace NorveVia.Ksde.UI.Ipm.ViewModel.Stories
{
    public sealed class GamingStoryViewModel : StoryViewModel
    {
        public GamingStoryViewModel(UrlLauncher urlLauncher,
            ViewLauncher viewLauncher,
            VpnUsageStatisticsSink statisticsSink,
            KsdeUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            LicenseStateService licenseStateService,
            VpnProviderModeFacade vpnProviderModeFacade)
            : base(urlLauncher, viewLauncher, statisticsSink, uiEventFactory, uiEventSender, sellingButtonsVisibilityService, licenseStateService, vpnProviderModeFacade)
        {
            // This is evaluated only here, so a later change in license state leaves the list as
            // it is. When the command is unavailable, the array holds the single index 3.
            HiddenSlideIndexes = IsLicenseCommandAvailable ? Array.Empty<int>() : new[] { 3 };
        }

        public int[] HiddenSlideIndexes { get; }
    }
}
