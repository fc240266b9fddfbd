/*
 * View model for the balloon about a VPN connection error caused by DNS protection. It exposes a
 * command that opens settings at the DNS section.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Trace;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// Оповещает об ошибке покдлючения из-за защиты DNS
    /// </summary>
    public sealed class VpnConnectionDnsErrorViewModel: BalloonNotificationViewModel<VpnConnectionDnsErrorEventData>
    {
        public VpnConnectionDnsErrorViewModel(BalloonNotification balloonNotification, Func<ViewLauncher> viewLauncher)
            : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            // viewLauncher is a factory that runs on each execution, so the launcher is obtained
            // only when the user clicks, not when the balloon is built.
            DnsSettingsCommand = new DelegateCommand(() => viewLauncher().ShowSettings(SettingsScenario.ShowDnsSettings));
        }

        public ICommand DnsSettingsCommand { get; private set; }
    }
}
