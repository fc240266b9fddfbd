using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider
{
    // The calls of IComponentStatusProvider, which the proxy's file does not declare: they go to the native
    // object, a host that can't be had here, as the other proxies' calls do.
    internal unsafe partial class ComponentStatusProviderProxy
    {
        IList<string> IComponentStatusProvider.GetComponentList() => throw Details.NativeObjectCall.Absent();

        ResultCode IComponentStatusProvider.GetComponentStatus(string componentId, out ComponentStatus status) => throw Details.NativeObjectCall.Absent();
    }
}
