using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Core.Shared.Ipm
{
    /// <summary>
    /// Resolves the value of an IPM content parameter by its name; the product's resolvers
    /// (and CustomIpmParamResolver, which wraps one) implement it. IpmParametrizationService hands
    /// it to the localizer as its string parameter resolver.
    /// </summary>
    public interface IIpmParamResolver : IStringParamResolver
    {
    }
}
