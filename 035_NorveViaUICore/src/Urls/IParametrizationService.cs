namespace NorveVia.UI.Core.Urls;

/// <summary>
/// Gives the value of a named link parameter (product, locale, tracking data...) for the link
/// templates; null when the product has none.
/// </summary>
public interface IParametrizationService
{
    object Resolve(string paramName);
}
