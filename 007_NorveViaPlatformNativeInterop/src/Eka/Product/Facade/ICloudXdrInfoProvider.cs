// The cloud XDR info provider that KES's CloudXdrSettingsViewModel reads, written from it. Id from the
// proxy factory (2727356075).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    [Interface(Id = 2727356075u)]
    public interface ICloudXdrInfoProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetInfo(ref CloudXdrInfo info);
    }
}
