// The interface that ComponentsStatisticsControllerProxy implements; no file declares it and no caller reads
// a member. Id: CRC-32 of the dotted native name product.facade.tray.IComponentsStatisticsController (the
// factory switch's 1915554363).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    [Interface(Id = 1915554363u)]
    public interface IComponentsStatisticsController : IUnknownInterface, IDisposable
    {
    }
}
