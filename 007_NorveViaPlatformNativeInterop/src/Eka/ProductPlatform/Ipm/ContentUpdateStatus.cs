/*
 * UpdateError is 0, so a zeroed ContentUpdateStatus reads as an error, not as UpToDate.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    public enum ContentUpdateStatus : uint
    {
        UpdateError = 0,
        UpToDate,
        Updating
    }
}
