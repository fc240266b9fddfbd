/*
 * Gives a promotional device-list item one command which, when executed through
 * NavigateExternalCommand, asks HdpCommandsProvider to open the learn-more promo link.
 */
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using System.Windows.Input;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    public sealed class HdpPromoDeviceItem
    {
        public HdpPromoDeviceItem(HdpCommandsProvider commandsFactory)
        {
            Guard.ArgumentIsNotNull(commandsFactory);
            LearnMoreHowToProtectDevicesCommand =
                new NavigateExternalCommand(commandsFactory.LearnMoreHowToProtectDevices);
        }

        public ICommand LearnMoreHowToProtectDevicesCommand { get; }
    }
}
