namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    /// <summary>
    /// Managed proxy over a native skin storage object; it adds nothing beyond BaseProxy.
    /// </summary>
    internal class SkinStorageProxy : Details.BaseProxy, ISkinStorage
    {
        internal unsafe SkinStorageProxy(NativeLayouts.IObject* @object,
                                         NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
