/*
 * Declares per-user and system-wide storage of preferences for in-product content.
 * IIpmUserPreferencesPersistentStorage hands out an IIpmUserPreferences for a userSid. It also
 * reads and writes global settings of the same IpmUserPersistentSettings type. The per-user object
 * tracks, for each content id, whether it is read, until when, the read count, and whether it is
 * accepted or hidden.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>
    /// Every method here returns a bool status marshalled as one byte. The queries deliver their
    /// answer through a ref argument, so the return value is kept apart from whether the content is
    /// read, accepted or hidden.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 733154021u)]
    public interface IIpmUserPreferences: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetUserSettings(ref NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPersistentSettings ipmUserSettings);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SetUserSettings(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPersistentSettings ipmUserSettings);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ResetUserSettings();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool MarkIpmContentAsRead(System.String contentId);
        /// <summary>
        /// expirationTime is a DateTime, the same type that GetIpmContentReadExpiration returns by
        /// ref for a content id.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool MarkIpmContentAsReadUntil(System.String contentId, DateTime expirationTime);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsIpmContentMarkedAsRead(System.String contentId, ref System.Boolean isRead);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetIpmContentReadCount(System.String contentId, ref System.UInt32 readCount);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetIpmContentReadExpiration(System.String contentId, ref DateTime expirationTime);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SetIpmContentAccepted(System.String contentId);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsIpmContentAccepted(System.String contentId, ref System.Boolean isAccepted);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SetIpmContentHidden(System.String contentId);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IsIpmContentHidden(System.String contentId, ref System.Boolean hidden);
    }
    /// <summary>
    /// The global get and set pair uses the same settings type as GetUserSettings and
    /// SetUserSettings on a per-user object, so a value of one fits the other.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 970344219u)]
    public interface IIpmUserPreferencesPersistentStorage: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences GetUserPreferences(System.String userSid);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetSystemGlobalSettings(ref NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPersistentSettings systemGlobalSettings);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SetSystemGlobalSettings(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPersistentSettings systemGlobalSettings);
        /// <summary>
        /// GetNextMarkExpiration writes a DateTime through ref and returns a bool status, so the
        /// ref variable must be assigned before the call.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetNextMarkExpiration(ref System.DateTime nextMarkExpiration);
    }
}
