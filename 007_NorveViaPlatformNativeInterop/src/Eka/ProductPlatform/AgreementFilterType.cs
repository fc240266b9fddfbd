namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Соглашения можно отфильтровать при запросе по типу Agreement.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::AgreementFilterType</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/agreements.h).
/// </remarks>
public enum AgreementFilterType : uint
{
    /// <summary>
    /// Explicit values pin the wire numbers 0, 1 and 2, so members can be reordered in source
    /// without changing meaning.
    /// </summary>
    General = 0,
    LatestAccepted = 1,
    ByVersion = 2,
    // Kart's agreements proxy asks for the latest accepted agreement or one accepted with an empty
    // fact date; no value is given anywhere: the next free value.
    AcceptedOrAcceptedByEmptyFactDate = 3
}
