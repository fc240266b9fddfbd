/*
 * Per-user content preferences, in two groups. One group gets, sets or resets the whole
 * IpmUserPersistentSettings value. The other marks or queries single items by string content id:
 * read, read until an expiry time, accepted and hidden. Query results go into caller-owned ref
 * parameters, while the one-byte bool return reports whether the call worked.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0x2BB30AE5 )]
    public interface IIpmUserPreferences : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetUserSettings ( ref IpmUserPersistentSettings ipmUserSettings );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool SetUserSettings ( IpmUserPersistentSettings ipmUserSettings );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool ResetUserSettings();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool MarkIpmContentAsRead ( string contentId );
        /// <summary>
        /// Records a read mark that carries an expiry time; GetIpmContentReadExpiration later reads
        /// that time back for the same contentId.
        /// </summary>
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool MarkIpmContentAsReadUntil ( string contentId, DateTime expirationTime );
        /// <summary>
        /// The yes or no answer lands in isRead, separate from the returned success flag.
        /// </summary>
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool IsIpmContentMarkedAsRead ( string contentId, ref bool isRead );
        /// <summary>
        /// readCount is a uint filled by ref for the given contentId.
        /// </summary>
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetIpmContentReadCount ( string contentId, ref uint readCount );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetIpmContentReadExpiration ( string contentId, ref DateTime expirationTime );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool SetIpmContentAccepted ( string contentId );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool IsIpmContentAccepted ( string contentId, ref bool isAccepted );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool SetIpmContentHidden ( string contentId );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool IsIpmContentHidden ( string contentId, ref bool hidden );
    }
}
