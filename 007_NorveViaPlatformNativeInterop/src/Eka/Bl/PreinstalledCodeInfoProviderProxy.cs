/*
 * Exposes a native object as IPreinstalledCodeInfoProvider through BaseProxy. Each code query
 * comes in two shapes: one returns a string, the other returns a ResultCode with an out string.
 * Every member throws the exception from NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Provides read access to the volatile activation code stored by PreinstalledCodeWriter module.
    /// </summary>
    internal class PreinstalledCodeInfoProviderProxy : BaseProxy,  IPreinstalledCodeInfoProvider
    {
        unsafe internal PreinstalledCodeInfoProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }


        /// <summary>
        /// The string-returning overloads differ from the ResultCode ones below only in signature.
        /// Both kinds throw, so neither yields a code.
        /// </summary>
        string IPreinstalledCodeInfoProvider.GetPreinstalledCode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        string IPreinstalledCodeInfoProvider.GetDecryptedPreinstalledCode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::System.Boolean IPreinstalledCodeInfoProvider.IsPreinstalledCodeAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The out parameter is never assigned before the throw, so code carries nothing back.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IPreinstalledCodeInfoProvider.GetPreinstalledCode(out global::System.String code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IPreinstalledCodeInfoProvider.GetDecryptedPreinstalledCode(out global::System.String code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
