namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState
{
    public enum SilentInstallResult : uint { Success = 0, UserCancel = 1, CannotAccessDistr = 2, FilesCorrupted = 3, FilesNotSigned = 4, NotAdmin = 5, Prerequisites = 6, MsiError = 7, OutOfSpace = 8, UnknownError = 9, IncompatibleSoftware = 10, DotNetInstallFailed = 11, SubscriptionActivationError = 12 }
}
