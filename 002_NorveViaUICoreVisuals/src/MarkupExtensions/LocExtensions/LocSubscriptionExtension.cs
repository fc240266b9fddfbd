using NorveVia.UI.Core.Localization.Localizers;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;

/// <summary>
/// Represents a markup extension to load a localized string resource,
/// using the no-logs option.
/// </summary>
public sealed class LocSubscriptionExtension : LocExtension
{
    /// <summary>
    /// Creates a new instance of the <see cref="LocSubscriptionExtension"/> class.
    /// </summary>
    public LocSubscriptionExtension() : this(string.Empty)
    {
        Option = new LocOption(new LocSubscriptionOption());
    }

    /// <summary>
    /// Creates a new instance of the <see cref="LocSubscriptionExtension"/> class.
    /// </summary>
    /// <param name="key">The resource key.</param>
    public LocSubscriptionExtension(string key) : base(key)
    {
        // Every constructor attaches the subscription option. LocFromEnumExtension switches to
        // this type for keys marked NoLogs, so dropping the option here would resolve those keys
        // like plain LocExtension keys.
        Option = new LocOption(new LocSubscriptionOption());
    }

    /// <summary>
    /// Creates a new instance of the <see cref="LocSubscriptionExtension"/> class.
    /// </summary>
    /// <param name="key">The resource key.</param>
    /// <param name="scope">
    /// The scope of the key (for instance, Common).
    /// </param>
    public LocSubscriptionExtension(string key, string scope) : base(key, scope)
    {
        Option = new LocOption(new LocSubscriptionOption());
    }
}
