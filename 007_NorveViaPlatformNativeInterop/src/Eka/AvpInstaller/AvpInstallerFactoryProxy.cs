/*
 * Binds a native object pointer and a service locator into a BaseProxy exposed as
 * IAvpInstallerFactory. Its factory method throws instead of building an installer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.AvpInstaller
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Interface for creating AvpInstaller module
    /// </summary>
    internal class AvpInstallerFactoryProxy : BaseProxy,  IAvpInstallerFactory
    {
        unsafe internal AvpInstallerFactoryProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }


        /// <summary>
        /// Throws the exception that NativeObjectCall.Absent() returns, so a caller never sees an
        /// avpInstallerRef value.
        /// </summary>
        ResultCode IAvpInstallerFactory.CreateAvpInstaller(string targetProductType, out IAvpInstaller avpInstallerRef) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
