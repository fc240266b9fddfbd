/*
 * View model for the alert about a switched segment; its agree command only traces the segment
 * number and name from the alert struct. The view launcher is checked for null but not used.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    public sealed class SwithedKsnAlertViewModel :
        AlertViewModelBase<AskSwitchedKSNSegmentRequest>
    {
        public SwithedKsnAlertViewModel(AlertContext alertContext, ViewLauncher viewLauncher)
            : base(alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext, null, nameof(alertContext));

            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));

            InitializeCommands(alertContext);
        }

        public ICommand AgreeCommand { get; private set; }

        private void InitializeCommands(
            AlertContext alertContext)
        {
            // AlertStruct is read when the command runs, not when it is created.
            AgreeCommand = new AlertCommand(alertContext, () =>
                Tracer.TraceInformation($"SwithedKsnAlertViewModel: AgreeCommand for KsnSegment: {AlertStruct.KsnSegment} KsnSegmentName:{AlertStruct.KsnSegmentName}"));
        }
    }
}
