/*
 * View model for a balloon about a login, exposing the login's place, time, browser and device
 * from the notification data. The place and device properties are derived on every read: Country
 * and City become a location kind, and the browser plus the converted device and OS become an
 * availability level, which the view can use to pick what it shows. Two commands open the detailed
 * reports page and the main portal page. Nothing is cached, so each property reflects Data at the
 * time it is read.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kis.UI.Balloons.ViewModel.BrinenoLoginBalloon;

public sealed class BrinenoLoginBaloonViewModel : BalloonNotificationViewModel<BrinenoLoginBalloonData>
{
    public BrinenoLoginBaloonViewModel(
        BalloonNotification balloonNotification,
        ViewNavigator viewNavigator,
        BrinenoPortalRedirector brinenoPortalRedirector)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
        Guard.ArgumentIsNotNull(brinenoPortalRedirector, nameof(brinenoPortalRedirector));

        // Opens the detailed reports for the TKASystem events pane over a one-day period; the
        // third argument is passed as null.
        ShowReportCommand = new DelegateCommand(() => viewNavigator.ShowDetailedReports(EventsPaneType.TKASystem, ReportPeriod.Day, null));

        // GetType().Name is the runtime class name, and because the class is sealed it is always
        // this class's own name.
        ShowChangePasswordCommand = new NavigateExternalCommand(
            () => brinenoPortalRedirector.OpenMainPage(GetType().Name));
    }

    /// <summary>
    /// Country and City are never null, because GetStringOrEmpty stands in an empty string when
    /// there is no value; Location relies on this when it tests them.
    /// </summary>
    public string Country => Data.CountryName.GetStringOrEmpty();

    public string City => Data.CityName.GetStringOrEmpty();

    public DateTime LoginDate => Data.LoginDatetime;

    public BrowserType BrowserType => Data.BrowserType;

    /// <summary>
    /// Built from the device type and the OS type by the helper on each read;
    /// InformationAvailability calls it again, so it runs once per read of either property.
    /// </summary>
    public DeviceTypeAndOs DeviceTypeAndOs => NotificationsHelper.ConvertDeviceTypeAndOs(Data.DeviceType, Data.OsType);

    /// <summary>
    /// The browser is tested first and the device second: an Unknown browser with a known device
    /// gives DeviceNameAndOperationSystem, a known browser with an Unknown device gives
    /// BrowserNameAndVersion, and None or Full come when both are unknown or both are known.
    /// </summary>
    public BrinenoLoginInformationAvailability InformationAvailability => BrowserType switch
                                                                          {
                                                                              BrowserType.Unknown => DeviceTypeAndOs == DeviceTypeAndOs.Unknown
                                                                                                         ? BrinenoLoginInformationAvailability.None
                                                                                                         : BrinenoLoginInformationAvailability.DeviceNameAndOperationSystem,
                                                                              _ => DeviceTypeAndOs == DeviceTypeAndOs.Unknown
                                                                                       ? BrinenoLoginInformationAvailability.BrowserNameAndVersion
                                                                                       : BrinenoLoginInformationAvailability.Full
                                                                          };

    /// <summary>
    /// Whitespace counts as missing: Country "X" with City "  " gives Country, Country "" with City
    /// "Y" gives City, both filled gives CityAndCountry, and neither gives None.
    /// </summary>
    public BrinenoLoginLocationType Location =>
        !string.IsNullOrWhiteSpace(Country) && !string.IsNullOrWhiteSpace(City) ? BrinenoLoginLocationType.CityAndCountry :
        string.IsNullOrWhiteSpace(Country) && string.IsNullOrWhiteSpace(City) ? BrinenoLoginLocationType.None :
        string.IsNullOrWhiteSpace(Country) ? BrinenoLoginLocationType.City : BrinenoLoginLocationType.Country;

    public ICommand ShowReportCommand { get; }

    public ICommand ShowChangePasswordCommand { get; }
}
