namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy
    /// unchanged.
    /// </summary>
    unsafe internal class AntiTheftPromoControllerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAntiTheftPromoController
    {
        internal AntiTheftPromoControllerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
