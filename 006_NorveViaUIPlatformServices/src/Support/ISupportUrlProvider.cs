/*
 * Builds a support link for traces from an item path.
 */
namespace NorveVia.UI.Platform.Services.Support
{

public interface ISupportUrlProvider
{
    string TracesLink(string itemPath);
}

} // NorveVia.UI.Platform.Services.Support
