using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

// The member ComponentsStatisticsEvents implements. Id: CRC-32 of product.facade.tray.IComponentsStatisticsEvents (the
// rule that gives the family's known ids).
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    [Interface(Id = 2208399532u)]
    public interface IComponentsStatisticsEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnChanged(ComponentsStatistics statistics);
    }
}
