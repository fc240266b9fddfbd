/*
 * Wraps a native object as ITrialPreinstalledCodeActivation through BaseProxy. Its one query
 * throws.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    internal class TrialPreinstalledCodeActivationProxy : BaseProxy,  ITrialPreinstalledCodeActivation
    {
        unsafe internal TrialPreinstalledCodeActivationProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// decryptedCode is passed by ref and is not written before the throw, so the caller's
        /// string stays unchanged.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ITrialPreinstalledCodeActivation.IsInteractiveTrialAutoActivationRequired(ref string @decryptedCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
