/*
 * Maps four help-related action ids to delegates. Two of them open local help topics through
 * HelpProvider, and the two Learn More ids are handed to the HDP browser-URL provider. Any other
 * id gives null.
 */
using System;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Kis.UI.Common.Help;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service;

public sealed class HelpCommandProvider : ICommandsProvider
{
    /// <summary>
    /// Lazy defers creating HdpBrowserUrlsCommandsProvider until NetworkWeakSettingsLearnMore or
    /// OpenPortsLearnMore is first resolved.
    /// </summary>
    public HelpCommandProvider(Lazy<HdpBrowserUrlsCommandsProvider> hdpUrlsCommandProviderFactory)
    {
        hdpUrlsCommandProviderFactory.EnsureArgumentIsNotNull();

        _hdpUrlsCommandProviderFactory = hdpUrlsCommandProviderFactory;
    }

    public Action? GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
    {
        // Set before the switch, so it is still true when null is returned;
        // NotificationActionProvider then overwrites it with the next provider's value or resets
        // it to false.
        isWebBrowserAction = true;
        // For the two HDP ids, the lazy provider is created here and its method is called at once,
        // so SecurityFlaw is read during resolution; the help-topic delegates look up their topic
        // ids only when invoked.
        return actionId switch
        {
            ActionId.NoInternetConnectionWUA =>
                () => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("UpdateDetails")),
            ActionId.NetworkWeakSettingsLearnMore =>
                _hdpUrlsCommandProviderFactory.Value.GetHelpActionBasedOnSecurityFlaw(
                    notification.GetData<NetworkWeakSettingsData>().SecurityFlaw),
            ActionId.OpenPortsLearnMore =>
                _hdpUrlsCommandProviderFactory.Value.GetHelpActionToOpenPorts(),
            ActionId.LocationServicesTurnedOff =>
                () => HelpProvider.ShowHelpTopic(
                    HelpProvider.HelpInfo.GetTopicId(KisHelpIds.LocationServicesTurnedOff)),
            _ => null,
        };
    }

    private readonly Lazy<HdpBrowserUrlsCommandsProvider> _hdpUrlsCommandProviderFactory;
}
