namespace NorveVia.Platform.NativeInterop.Eka.Ui.Facade
{
    /// <summary>
    /// Managed proxy over the native update statistics adapter; construction only forwards to
    /// BaseProxy.
    /// </summary>
    internal class UpdateStatisticsAdapterProxy : Details.BaseProxy, IUpdateStatisticsAdapter
    {
        internal unsafe UpdateStatisticsAdapterProxy(NativeLayouts.IObject* @object,
                                                     NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
