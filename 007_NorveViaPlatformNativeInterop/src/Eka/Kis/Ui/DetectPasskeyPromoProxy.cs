using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    /// <summary>
    /// Thin proxy binding IDetectPasskeyPromo to a native object through BaseProxy.
    /// </summary>
    internal class DetectPasskeyPromoProxy : BaseProxy, IDetectPasskeyPromo
    {
        internal unsafe DetectPasskeyPromoProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
