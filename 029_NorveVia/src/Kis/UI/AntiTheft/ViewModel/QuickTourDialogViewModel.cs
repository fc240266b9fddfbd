/*
 * Offers one command that opens the current device's details externally through the anti-theft URL
 * service. The service method is bound at construction, so a null service is rejected by the guard
 * before it is used.
 */
using System.Windows.Input;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
    [UiEventStatistics]
    public sealed class QuickTourDialogViewModel : InteractionObject
    {
        public QuickTourDialogViewModel(AntiTheftOpenUrlService openUrlService)
        {
            Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));

            OpenMyDaldario = new NavigateExternalCommand(openUrlService.OpenCurrentDeviceDetails);
        }

        public ICommand OpenMyDaldario { get; }
    }
}
