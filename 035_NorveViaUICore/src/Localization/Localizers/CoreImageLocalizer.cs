using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;

namespace NorveVia.UI.Core.Localization.Localizers;

/// <summary>
/// The images of one scope that CoreLocalizerFactory hands out: the uikit image localizer, whose
/// key resources also give each image's URI and stream.
/// </summary>
internal sealed class CoreImageLocalizer : ImageLocalizer
{
    public CoreImageLocalizer(LocalizerParameters parameters)
        : base(parameters)
    {
    }
}
