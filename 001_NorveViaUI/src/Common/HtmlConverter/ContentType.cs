/*
 * Kinds of hosting content; the chosen name is passed on when a link opens.
 */
namespace NorveVia.UI.Common.HtmlConverter;

public enum ContentType
{
    Undefined,
    Dashboard,
    ProblemList,
    LicenseManager,
    Balloon
}
