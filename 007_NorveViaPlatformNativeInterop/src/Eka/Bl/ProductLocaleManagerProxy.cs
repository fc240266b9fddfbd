/*
 * Adapts a native locale manager to IProductLocaleManager via BaseProxy. UpdateLocale throws the
 * NativeObjectCall.Absent() exception for every locale string, including null.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ProductLocaleManagerProxy : BaseProxy, IProductLocaleManager
    {
        internal unsafe ProductLocaleManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        global::System.Boolean IProductLocaleManager.UpdateLocale(global::System.String locale) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
