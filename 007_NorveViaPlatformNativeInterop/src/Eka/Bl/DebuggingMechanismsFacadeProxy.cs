namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Managed proxy over a native debugging mechanisms facade; it adds nothing beyond BaseProxy.
    /// </summary>
    internal class DebuggingMechanismsFacadeProxy : Details.BaseProxy, IDebuggingMechanismsFacade
    {
        internal unsafe DebuggingMechanismsFacadeProxy(NativeLayouts.IObject* @object,
                                                       NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
