/*
 * View model for an alert with two AlertCommand objects built on the alert's context. One opens
 * the main window through ViewLauncher, and the other only writes a trace line. No alert struct
 * data is exposed to the view.
 */
namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Ksde.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Guards;

    [UiEventStatistics]
    public sealed class PromotionIpProtectionAlertViewModel : AlertViewModelBase<PromotionIpProtectionRequest>
    {
        public PromotionIpProtectionAlertViewModel(
            AlertContext alertContext,
            ViewLauncher viewLauncher)
            : base(alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(viewLauncher);

            InitializeCommands(alertContext, viewLauncher);
        }

        public ICommand OpenVpnCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        private void InitializeCommands(AlertContext alertContext, ViewLauncher viewLauncher)
        {
            OpenVpnCommand = new AlertCommand(alertContext, () =>
            {
                Tracer.TraceInformation("Open main window from PromoteIpProtectionAlert");
                viewLauncher.ShowMainWindow();
            });
            // The close action itself only traces, but it still hands the context to AlertCommand,
            // as the open command does.
            CloseCommand = new AlertCommand(alertContext, () => { Tracer.TraceInformation("Close PromoteIpProtectionAlert"); });
        }
    }
}
