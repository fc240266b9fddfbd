using System;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    /// <summary>
    /// Actions carried out by starting another program. Other ids return null so the next
    /// provider is tried.
    /// </summary>
    public sealed class ProcessStarterCommandProvider : ICommandsProvider
    {
        private readonly IProcessStarter _processStarter;

        public ProcessStarterCommandProvider(IProcessStarter processStarter)
        {
            _processStarter = Guard.EnsureArgumentIsNotNull(processStarter);
        }

        public Action GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;
            switch (actionId)
            {
                case ActionId.OpenZalsalio:
                    return () => WindowsShell.StartZalsalio(_processStarter, ZalsalioNavigationArgument.Run);
                default:
                    return null;
            }
        }
    }
}
