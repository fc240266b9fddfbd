/*
 * Passes the native pointers to BaseProxy and implements twelve IIpmUserPreferences members
 * explicitly; each throws the exception from NativeObjectCall.Absent() rather than returning its
 * bool, so reads, writes, marks and queries on IPM content all end the same way.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    internal class IpmUserPreferencesProxy : BaseProxy, IIpmUserPreferences
    {
        internal unsafe IpmUserPreferencesProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The ref argument is never written, so the caller's ipmUserSettings variable keeps its
        /// prior value when the exception arrives.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.GetUserSettings(ref global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPersistentSettings @ipmUserSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.SetUserSettings(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPersistentSettings @ipmUserSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.ResetUserSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// contentId is not validated, so a null, empty or unknown id throws the same exception as
        /// a valid one.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.MarkIpmContentAsRead(string @contentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// expirationTime is ignored whatever its value, past or future.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.MarkIpmContentAsReadUntil(string @contentId, global::System.DateTime @expirationTime) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// isRead keeps whatever the caller set before the call, so a caller that starts it at
        /// false and swallows the exception still reads false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.IsIpmContentMarkedAsRead(string @contentId, ref bool @isRead) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// readCount is likewise left untouched, for example still 0 if the caller started from 0.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.GetIpmContentReadCount(string @contentId, ref uint @readCount) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// expirationTime is not written, so the caller's DateTime keeps its prior value.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.GetIpmContentReadExpiration(string @contentId, ref global::System.DateTime @expirationTime) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.SetIpmContentAccepted(string @contentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither isAccepted nor, below, hidden is written.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.IsIpmContentAccepted(string @contentId, ref bool @isAccepted) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.SetIpmContentHidden(string @contentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences.IsIpmContentHidden(string @contentId, ref bool @hidden) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
