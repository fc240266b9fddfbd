/*
 * Presents a notification that a hard drive's health has decreased, exposing the drive name and a
 * command that opens a help article in the default browser. The notification source and optional
 * customization data go to the statistics-aware base class along with id, severity and commands.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

public sealed class HardDriveHealthDecreasedNotificationViewModel : StatisticsSupportedProblemNotificationViewModel
{
    public HardDriveHealthDecreasedNotificationViewModel(NotificationId id,
                                                         NotificationSeverity severity,
                                                         IList<NorveVia.Kis.UI.NotificationCenter.Service.NotificationCommand> commands,
                                                         ProductUrlProvider urlProvider,
                                                         HardDriveHealthData hardDriveHealthData,
                                                         string notificationSource,
                                                         Option<CustomizedNotificationData> customizationData)
        : base(id, severity, commands, notificationSource, customizationData)
    {
        // Both guards run after the base constructor, since the base call executes first.
        Guard.ArgumentIsNotNull(urlProvider);
        Guard.ArgumentIsNotNull(hardDriveHealthData);

        DeviceName = hardDriveHealthData.HardDriveName;

        // The help link is requested inside the lambda, so only when the command's delegate runs.
        OpenKbArticle = new NavigateExternalCommand(() => NorveVia.UI.Common.WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.HardDriveMonitorHelpLink()));
    }

    public string DeviceName { get; private set; }

    public System.Windows.Input.ICommand OpenKbArticle { get; private set; }
}
