/*
 * Declares a disposable interface whose single call, SendStatistics, takes no arguments and
 * reports its outcome as a ResultCode.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

[Interface(Id = 2864799439u)]
public interface IWiFiNetworkStatistics : IUnknownInterface, IDisposable
{
    ResultCode SendStatistics();
}
