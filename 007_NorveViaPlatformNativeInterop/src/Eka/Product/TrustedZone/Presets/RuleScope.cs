/*
 * Lists the scopes a trusted-zone preset rule can cover, as uint values.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets;

/// <summary>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::TrustedZone::Presets::RuleScope</c>.
/// </summary>
public enum RuleScope : uint
{
    /// <summary>
    /// Invalid is 0, so a default-initialized RuleScope is Invalid. ImageAndScript is 3.
    /// </summary>
    Invalid,
    Image,
    Script,
    ImageAndScript
}
