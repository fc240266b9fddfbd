/*
 * Declares the interop contract for UI statistics events. Page navigation and clicks carry a full
 * name, alerts and notifications carry a raw byte payload, and every method returns a ResultCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Cytazo.UiStatistics
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1424510811u)]
    public interface IUiStatistics: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        ResultCode PageNavigationEvent(System.String fullName);
        ResultCode ClickEvent(System.String fullName);
        ResultCode AlertEvent(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Cytazo.UiStatistics.AlertInfo info, IList<byte> data);
        /// <summary>
        /// from and to are nullable objects, so a side with no value is passed as null.
        /// </summary>
        ResultCode SettingChangedEvent(System.String name, object? from, object? to);
        ResultCode NotificationEvent(System.UInt32 notificationId, IList<byte> data);
    }
}
