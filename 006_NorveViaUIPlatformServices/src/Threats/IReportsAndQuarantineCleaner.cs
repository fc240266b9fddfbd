/*
 * Clears stored reports and threats in one call.
 */
namespace NorveVia.UI.Platform.Services.Threats
{

public interface IReportsAndQuarantineCleaner
{
    void ClearReportsAndThreats();
}

} // NorveVia.UI.Platform.Services.Threats
