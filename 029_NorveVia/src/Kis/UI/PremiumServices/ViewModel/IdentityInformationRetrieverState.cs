/*
 * Steps of retrieving identity information, ending in Succeeded or Failed.
 */
namespace NorveVia.Kis.UI.PremiumServices.ViewModel;

public enum IdentityInformationRetrieverState
{
    Initial,
    WaitForUcpConnection,
    WaitForResponse,
    Succeeded,
    Failed
}
