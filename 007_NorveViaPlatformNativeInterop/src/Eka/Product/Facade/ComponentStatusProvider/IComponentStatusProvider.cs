using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider
{
    /// <summary>
    /// The native component status service (id from the proxy factory): the ids of the product's
    /// components and the status of one of them. Written from its callers (the feature and protection
    /// component providers); ComponentStatusProviderProxy stands for it over the native object.
    /// </summary>
    [Interface(Id = 2803164834u)]
    public interface IComponentStatusProvider : IUnknownInterface, IDisposable
    {
        IList<string> GetComponentList();

        ResultCode GetComponentStatus(string componentId, out ComponentStatus status);
    }

    /// <summary>
    /// The sink of component status changes (ComponentStatusChangeEvents implements it).
    /// </summary>
    public interface IComponentStatusChangeEvents : IUnknownInterface, IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnStatusChanged(string componentId, ComponentStatus componentStatus);
    }
}
