using NorveVia.UI.Core.MaskedInputConverters;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

/// <summary>
/// Represents a converter which masks the email according to the global masking settings.
/// </summary>
public sealed class MaskEmailConverter : MaskDataConverter
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MaskEmailConverter"/> class.
    /// </summary>
    public MaskEmailConverter() : base(new EmailInputConverter())
    {
    }
}
