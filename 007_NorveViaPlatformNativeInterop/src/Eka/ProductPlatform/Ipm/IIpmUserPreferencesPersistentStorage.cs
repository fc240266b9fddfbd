/*
 * Storage root for the preferences. It returns an IIpmUserPreferences per user SID, reads and
 * writes system-wide settings of the same IpmUserPersistentSettings type, and fills the next mark
 * expiration time by ref.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0x39D6471B )]
    public interface IIpmUserPreferencesPersistentStorage : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.Interface )]
        IIpmUserPreferences GetUserPreferences ( string userSid );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetSystemGlobalSettings ( ref IpmUserPersistentSettings systemGlobalSettings );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool SetSystemGlobalSettings ( IpmUserPersistentSettings systemGlobalSettings );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetNextMarkExpiration ( ref DateTime nextMarkExpiration );
    }
}
