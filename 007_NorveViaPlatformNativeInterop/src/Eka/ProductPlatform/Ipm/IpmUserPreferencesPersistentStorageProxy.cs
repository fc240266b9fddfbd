/*
 * Passes the native pointers to BaseProxy and implements four IIpmUserPreferencesPersistentStorage
 * members explicitly, each throwing the exception from NativeObjectCall.Absent() instead of
 * producing a result.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    internal class IpmUserPreferencesPersistentStorageProxy : BaseProxy, IIpmUserPreferencesPersistentStorage
    {
        internal unsafe IpmUserPreferencesPersistentStorageProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// userSid is not examined, so no per-user IIpmUserPreferences is returned from here,
        /// whatever the SID.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesPersistentStorage.GetUserPreferences(string @userSid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref argument keeps the caller's value because the throw happens before anything
        /// writes it; the same holds for nextMarkExpiration below.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesPersistentStorage.GetSystemGlobalSettings(ref global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPersistentSettings @systemGlobalSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Callers see an exception rather than a false return.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesPersistentStorage.SetSystemGlobalSettings(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPersistentSettings @systemGlobalSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesPersistentStorage.GetNextMarkExpiration(ref global::System.DateTime @nextMarkExpiration) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
