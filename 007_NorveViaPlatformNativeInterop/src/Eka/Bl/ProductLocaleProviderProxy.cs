/*
 * Presents a native locale provider as IProductLocaleProvider through BaseProxy. All three
 * explicit members throw the exception NativeObjectCall.Absent() returns.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ProductLocaleProviderProxy : BaseProxy, IProductLocaleProvider
    {
        internal unsafe ProductLocaleProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        global::System.String IProductLocaleProvider.GetLocale() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// GetSupportedLocales returns no list, not even an empty one.
        /// </summary>
        global::System.Collections.Generic.IList<global::System.String> IProductLocaleProvider.GetSupportedLocales() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The interface has IsAutoChangeLocaleSupported answer through a ResultCode, but here it
        /// yields only the exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IProductLocaleProvider.IsAutoChangeLocaleSupported() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
