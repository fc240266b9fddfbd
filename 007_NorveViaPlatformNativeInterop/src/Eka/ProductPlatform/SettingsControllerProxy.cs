/*
 * Passes the native pointers to BaseProxy; Export, Import and ResetAllSettings each throw the
 * exception from NativeObjectCall.Absent() instead of returning a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal class SettingsControllerProxy : BaseProxy, ISettingsController
    {
        internal unsafe SettingsControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Neither settingsFilePath nor the encryptedPassword bytes are read, so a missing path or
        /// a null list fails with the same exception as valid input.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISettingsController.Export(string @settingsFilePath, global::System.Collections.Generic.IList<byte> @encryptedPassword) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISettingsController.Import(string @settingsFilePath, global::System.Collections.Generic.IList<byte> @encryptedPassword) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No ResultCode comes back here either.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISettingsController.ResetAllSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
