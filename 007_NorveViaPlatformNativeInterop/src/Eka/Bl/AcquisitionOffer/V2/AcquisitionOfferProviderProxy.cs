namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy without
    /// additions.
    /// </summary>
    unsafe internal class AcquisitionOfferProviderProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAcquisitionOfferProvider
    {
        internal AcquisitionOfferProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
