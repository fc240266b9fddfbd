/*
 * Reports UI events, each returning a ResultCode. Page visits and clicks are given by full name.
 * Alerts and notifications carry byte payloads. Setting changes pass the old and new values as
 * boxed objects.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics
{
    [Interface ( Id = 0x54E84F5B )]
    public interface IUiStatistics : IUnknownInterface, IDisposable
    {
        ResultCode PageNavigationEvent ( string fullName );
        ResultCode ClickEvent ( string fullName );
        ResultCode AlertEvent ( AlertInfo info, System.Collections.Generic.IList<byte> data );
        ResultCode SettingChangedEvent ( string name, object from, object to );
        ResultCode NotificationEvent ( uint notificationId, System.Collections.Generic.IList<byte> data );
    }
}
