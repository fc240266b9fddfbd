/*
 * Declares two internal proxies that each pass a native object pointer and service locator to
 * BaseProxy and implement one interface. IPortableModeFacade covers portable mode setup, password
 * update, install status and observer closing. IPortableVolumeUnlockAccess covers unlocking or
 * cancelling by device id. Every interface member in both classes throws the exception from
 * NativeObjectCall.Absent(), so no ResultCode or status is ever returned.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    /// <summary>
    /// The class itself is not marked unsafe; only its constructor is, since only the constructor
    /// takes raw pointers.
    /// </summary>
    internal class PortableModeFacadeProxy : BaseProxy, IPortableModeFacade
    {
        internal unsafe PortableModeFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeFacade.InitiatePortableMode(string @deviceInstanceId, string @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The old and new passwords are never compared or forwarded, because the body throws
        /// before any use.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeFacade.UpdatePassword(string @deviceInstanceId, string @oldPassword, string @newPassword) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeStatus global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeFacade.GetPortableModeInstallStatus(string @deviceInstanceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeFacade.CloseDeviceObservers(string @deviceInstanceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
    /// <summary>
    /// This second proxy is built the same way as the first, but its members take a device id
    /// rather than a device instance id.
    /// </summary>
    internal class PortableVolumeUnlockAccessProxy : BaseProxy, IPortableVolumeUnlockAccess
    {
        internal unsafe PortableVolumeUnlockAccessProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableVolumeUnlockAccess.UnlockByChallengeResponse(string @deviceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The encrypted password is not read. Callers get the Absent() exception, not a
        /// ResultCode.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableVolumeUnlockAccess.UnlockByPassword(string @deviceId, string @encryptedPassword) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableVolumeUnlockAccess.Cancel(string @deviceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
