/*
 * View model for a balloon that shows the OS name and version. It reads them once at construction
 * and writes the result to the "Balloon" trace.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.LimitedOsSupport;

public class DeviceGuardBalloonViewModel : BalloonNotificationViewModel<UpgradeToWin10Finished>
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Balloon");

    public DeviceGuardBalloonViewModel(BalloonNotification balloonNotification)
        : base(balloonNotification)
    {
        // If the OS name info has a value it is formatted as name, space, version, for example
        // "Windows 10" from name "Windows" and version "10"; with no value, OsName is an empty
        // string.
        OsName = OsVersionInfoProvider.GetOSName()
                     .Lift(nameInfo => $"{nameInfo.Name} {nameInfo.Version}")
                     .GetStringOrEmpty();

        // The computed name is traced once per construction, so an empty result also shows up in
        // the log.
        Trace.TraceInformation($"{nameof(DeviceGuardBalloonViewModel)}: {nameof(OsName)}: {OsName}");
    }

    public string OsName { get; private set; }
}
