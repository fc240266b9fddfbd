/*
 * Requests exclusion of a threat on an object and returns a bool result.
 */
namespace NorveVia.UI.Platform.Services.Threats
{

public interface IThreatExcludeRequest
{
    bool AddToExcludeUserRequest(string threatName, string objectName);
}

} // NorveVia.UI.Platform.Services.Threats
