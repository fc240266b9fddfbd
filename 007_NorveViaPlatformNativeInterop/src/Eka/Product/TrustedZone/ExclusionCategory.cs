namespace NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone;

/// <summary>
/// Empty only because the Kes exclusions preset list imports it with using static and calls none of its members.
/// </summary>
public static class ExclusionCategory
{
}
