/*
 * Exposes a native object as IAvpInstaller through BaseProxy. Every interface member throws the
 * exception from NativeObjectCall.Absent(), so none returns a ResultCode or bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.AvpInstaller
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Module providing possibility to do various installation operations: perform removing, switching to external
    /// management, registering/deregistering new product in product list, etc.
    /// </summary>
    internal class AvpInstallerProxy : BaseProxy,  IAvpInstaller
    {
        /// <summary>
        /// Both pointers go unchanged to BaseProxy. Because the constructor is internal and unsafe,
        /// only unsafe code in this assembly can create the proxy.
        /// </summary>
        unsafe internal AvpInstallerProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }


        ResultCode IAvpInstaller.ChangeProduct() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The call throws before anything is written, so a list passed by ref keeps the caller's
        /// own reference.
        /// </summary>
        bool IAvpInstaller.CheckForApplicationsToRemove(uint checkMode, ref global::System.Collections.Generic.IList<string> applicationList) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IAvpInstaller.DisposeObject() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IAvpInstaller.ChangeProductIcons(string suffix) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
