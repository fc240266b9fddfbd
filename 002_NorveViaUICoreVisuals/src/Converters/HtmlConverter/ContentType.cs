namespace NorveVia.UI.Core.Visuals.Converters.HtmlConverter;

public enum ContentType
{
    /// <summary>
    /// Undefined is the zero default.
    /// </summary>
    Undefined,
    Dashboard,
    ProblemList,
    LicenseManager,
    Balloon
}
