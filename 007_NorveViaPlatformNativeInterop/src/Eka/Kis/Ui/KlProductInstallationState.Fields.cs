// The KlProductInstallationState fields that its Equals compares and its callers (the SafeKids
// integration screens in part 029, the feature rules in part 013) read, and the ProductInstallationState
// enum of State, which no file declares. The native layout is inferred from callers: the real offsets
// are unknown, so the fields lie in the order Equals names them. The two results are taken as the
// interop's ResultCode. The enum's members are the ones the callers name, numbered in their order
// (the native values are unknown).
using System;

namespace kis.ui
{
    public unsafe partial struct KlProductInstallationState
    {
        public int State;
        public int DownloadResult;
        public int InstallResult;
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    public enum ProductInstallationState
    {
        NotDownloaded,
        Downloading,
        CancelingDownload,
        DownloadingFailed,
        ReadyToInstall,
        Installed,
        InstallingFailed,
        Installing,
        NotInstalledButWasInstalled
    }

    public partial class KlProductInstallationState
    {
        public unsafe ProductInstallationState State
        {
            get
            {
                var result = (ProductInstallationState)GetNativePointer()->State;
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ResultCode DownloadResult
        {
            get
            {
                var result = (ResultCode)GetNativePointer()->DownloadResult;
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ResultCode InstallResult
        {
            get
            {
                var result = (ResultCode)GetNativePointer()->InstallResult;
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
