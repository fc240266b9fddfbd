/*
 * Tells whether a URI scheme, given as a string, is allowed.
 */
namespace NorveVia.UI.Core.Browser.Services.Scheme;

public interface IUriSchemeVerifier
{
    bool IsSchemeAllowed(string scheme);
}
