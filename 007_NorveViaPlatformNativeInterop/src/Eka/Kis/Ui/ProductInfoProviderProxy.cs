namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    /// <summary>
    /// Managed proxy over a native product info object; all behaviour lives in BaseProxy and the
    /// generated interface members.
    /// </summary>
    internal class ProductInfoProviderProxy : Details.BaseProxy, IProductInfoProvider
    {
        internal unsafe ProductInfoProviderProxy(NativeLayouts.IObject* @object,
                                                 NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        // The native product info object is a host that can't be had here: the call answers absent.
        bool IProductInfoProvider.WasRebootSinceInstall() => throw Details.NativeObjectCall.Absent();
    }
}
