/*
 * Declares the managed side of the file-encryption native services. Facade interfaces report
 * encryption status, removable-drive encryption status and statistics, and build crypto
 * containers, while a portable-mode facade sets up and re-passwords removable devices. A request
 * interface carries callbacks that ask for an initial password, a password change or an unlock
 * decision. Every interface carries a numeric Id in its Interface attribute and derives from
 * IUnknownInterface and IDisposable. CreateCryptoContainer hands back an ICryptoArchiveSession
 * through an out parameter, which the caller then asks for statistics and info or cancels.
 */
namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;

    /// <summary>
    /// Size fixes the struct at 24 bytes even though only one 8-byte field is declared, so interop
    /// sees 24 bytes, not 8. NativeCppClass marks it as a native C++ type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct PortableModeRequestsStub {
        long agcf;
    }

    [Interface(Id = 1882272647)]
    public interface IFileEncryptionFacade : IUnknownInterface, IDisposable {
        uint GetEncryptionStatus();
        RemovableEncryptionStatus GetRemovableEncryptionStatus(string deviceInstanceId);
        ResultCode CreateCryptoContainer(string username, string encryptedPassword, IList<string> pathList, string destinationPath, out ICryptoArchiveSession cryptoArhiveSession);
        RemovableEncryptionStatistic GetRemovableEncryptionStatistic(string deviceInstanceId);
    }

    [Interface(Id = 2951806706)]
    public interface IPortableModeFacade : IUnknownInterface, IDisposable {
        ResultCode InitiatePortableMode(string deviceInstanceId, string password);
        ResultCode UpdatePassword(string deviceInstanceId, string oldPassword, string newPassword);
        PortableModeStatus GetPortableModeInstallStatus(string deviceInstanceId);
        ResultCode CloseDeviceObservers(string deviceInstanceId);
    }

    [Interface(Id = 3370011880)]
    public interface IPortableModeRequests : IUnknownInterface, IDisposable {
        /// <summary>
        /// U1 marshals the bool return as a single byte rather than the default four-byte Win32
        /// BOOL, and every bool return in these files uses the same convention.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPortableModeRequestInitialPassword(Product.EncryptionCommon.RemovableDriveInfo driveInfo, Product.EncryptionCommon.PasswordComplexitySettings passwordComplexitySettings);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPortableModeRequestChangePassword(Product.EncryptionCommon.RemovableDriveInfo driveInfo, Product.EncryptionCommon.PasswordChangeSettings passwordChangeSettings);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPortableModeRequestUnlock(Product.EncryptionCommon.RemovableDriveInfo driveInfo, Product.EncryptionCommon.AccessMode accessMode);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPortableModeRequestUnlockRevoke(string driveInstanceId);
    }

    [Interface(Id = 3143267056)]
    public interface ICryptoArchiveSession : IUnknownInterface, IDisposable {
        CryptoArchiveStatistics GetStatistics();
        CryptoArchiveInfo GetInfo();
        [return: MarshalAs(UnmanagedType.U1)]
        bool Cancel();
    }

    [Interface(Id = 619644831)]
    public interface IPortableVolumeUnlockAccess : IUnknownInterface, IDisposable {
        ResultCode UnlockByChallengeResponse(string deviceId);
        ResultCode UnlockByPassword(string deviceId, string encryptedPassword);
        ResultCode Cancel(string deviceId);
    }

    /// <summary>
    /// Value 2 has no name, so a raw 2 coming from native code stays an unnamed enum value and
    /// formats as its number.
    /// </summary>
    public enum PortableModeInstallStatus : uint {
        None = 0,
        Inited = 1,
        SuccessInstall = 3,
        FailedInstall = 4
    }
}
