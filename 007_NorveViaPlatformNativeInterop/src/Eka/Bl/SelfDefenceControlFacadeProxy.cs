namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Managed proxy over a native self-defence control facade; construction only forwards to
    /// BaseProxy.
    /// </summary>
    internal class SelfDefenceControlFacadeProxy : Details.BaseProxy, ISelfDefenceControlFacade
    {
        internal unsafe SelfDefenceControlFacadeProxy(NativeLayouts.IObject* @object,
                                                      NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
