/*
 * Proxy exposing a native object as IProtectionFeaturesProvider, with the pointers handed to
 * BaseProxy. Its one member throws the exception returned by NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System.Collections.Generic;
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class ProtectionFeaturesProviderProxy : BaseProxy, IProtectionFeaturesProvider
    {
        internal unsafe ProtectionFeaturesProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// The out features list is never assigned, because the body throws first.
        /// </summary>
        ResultCode IProtectionFeaturesProvider.GetAvailableFeatures(out IList<ProtectionFeature> features) => throw NativeObjectCall.Absent();
    }
}
