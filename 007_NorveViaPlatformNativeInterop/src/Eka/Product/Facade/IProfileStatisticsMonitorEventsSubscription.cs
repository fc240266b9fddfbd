// The subscription interface that ProfileStatisticsMonitorEventsSubscriptionProxy implements and KES's module
// registers; no file declares it and no caller reads a member. Id: CRC-32 of the dotted native name
// product.facade.IProfileStatisticsMonitorEventsSubscription (the factory switch's 3177963637).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    [Interface(Id = 3177963637u)]
    public interface IProfileStatisticsMonitorEventsSubscription : IUnknownInterface, IDisposable
    {
    }
}
