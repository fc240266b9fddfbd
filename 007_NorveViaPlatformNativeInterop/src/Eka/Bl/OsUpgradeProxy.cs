/*
 * Presents a native object as IOsUpgrade through BaseProxy. All five members are explicit
 * interface implementations that throw the exception from NativeObjectCall.Absent(), so none
 * returns true or false.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// OsUpgrade module is responsible for informing opsys service about updating of application that provides opsys service.
    /// </summary>
    internal class OsUpgradeProxy : BaseProxy,  IOsUpgrade
    {
        /// <summary>
        /// Hands the object and the service locator straight to BaseProxy.
        /// </summary>
        unsafe internal OsUpgradeProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IOsUpgrade.ShouldRunAdaptation() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// execPath, parameters and isAdminRequired are passed by ref. The throw happens before any
        /// of them is written, so the caller's values stay as they were passed in.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IOsUpgrade.GetReinstallProductCommand(ref string @execPath, ref string @parameters, ref bool @isAdminRequired) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IOsUpgrade.ShouldShowLimitedSupportNotification() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Despite its past-tense name this is a call like the others, and it throws in the same
        /// way.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IOsUpgrade.LimitedSupportNotificationWasShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IOsUpgrade.ShouldRebootSystem() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
