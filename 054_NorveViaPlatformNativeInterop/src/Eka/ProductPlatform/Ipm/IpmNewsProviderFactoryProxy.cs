/*
 * Presents a native eka.IObject as IIpmNewsProviderFactory through BaseProxy, with one explicit
 * interface method.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    internal class IpmNewsProviderFactoryProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IIpmNewsProviderFactory
    {
        unsafe internal IpmNewsProviderFactoryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// Never returns an IIpmNewsProvider: for any userSid, null included, it throws the
        /// exception from NativeObjectCall.Absent().
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProviderFactory.GetIpmNewsProvider(string @userSid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
