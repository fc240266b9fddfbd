/*
 * Builds informational links: a threat page from name, hash and path, plus two fixed topics.
 */
namespace NorveVia.UI.Platform.Services.Threats
{

public interface IThreatUrlProvider
{
    string VirusListThreatLink(string threatName, string hash, string itemPath);
    string CryptojackingInfoLink();
    string AddToExclusionsAdvertisingInfoLink();
}

} // NorveVia.UI.Platform.Services.Threats
