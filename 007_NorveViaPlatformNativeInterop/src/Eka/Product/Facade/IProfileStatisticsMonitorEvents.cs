// The events interface that ProfileStatisticsMonitorEvents implements and no file declares: written from that sink.
// Id: CRC-32 of the dotted native name product.facade.IProfileStatisticsMonitorEvents (its subscription's
// id, 3177963637, is the CRC-32 of the same name with "Subscription").
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    [Interface(Id = 2317107240u)]
    public interface IProfileStatisticsMonitorEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnStatisticsChanged(string profileName, EkaStruct statistics);
    }
}
