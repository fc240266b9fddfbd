namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::BalloonDisplayType</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/balloonqueue.h).
/// </remarks>
public enum BalloonDisplayType : uint
{
    /// <summary>
    /// Explicit values tie each member to its native constant noted alongside.
    /// </summary>
    Important = 0, // BL_IMPORTANT
    Later = 1, // BL_LATER
    OnlyNow = 2, // BL_ONLY_NOW
    // The UI's default: a balloon shown now, with its toast. No native constant of its own is known;
    // it takes the value of the balloon that is shown at once.
    BalloonAndToast = Important
}
