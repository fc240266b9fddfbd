namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    /// <summary>
    /// Managed proxy over a native ZALSALIO promo object; construction only forwards to BaseProxy.
    /// </summary>
    internal class ZalsalioPromoProxy : Details.BaseProxy, IZalsalioPromo
    {
        internal unsafe ZalsalioPromoProxy(NativeLayouts.IObject* @object,
                                      NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
