/*
 * Presents a notification that the hypervisor is unavailable, exposing the reported reason and a
 * command that opens a help page in the default browser.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

public sealed class HypervisorUnavailableViewModel : CustomizableNotificationViewModel
{
    /// <summary>
    /// The data argument comes second, before severity, unlike the other notification view models
    /// here.
    /// </summary>
    public HypervisorUnavailableViewModel(NotificationId id,
                                          HypervisorData data,
                                          NotificationSeverity severity,
                                          IList<NorveVia.Kis.UI.NotificationCenter.Service.NotificationCommand> commands,
                                          ProductUrlProvider urlProvider,
                                          Option<CustomizedNotificationData> customizedData)
        : base(id, severity, commands, customizedData)
    {
        Guard.ArgumentIsNotNull(urlProvider);
        Guard.ArgumentIsNotNull(data);

        // Copied once at construction.
        Reason = data.Reason;

        // The URL is looked up inside the lambda, at each run of the delegate rather than here.
        GotoKnowledgeBase = new NavigateExternalCommand(() => NorveVia.UI.Common.WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.HypervisorUnavailableHelpUrl()));
    }

    public HypervisorUnavailabilityReason Reason { get; private set; }

    public System.Windows.Input.ICommand GotoKnowledgeBase { get; private set; }
}
