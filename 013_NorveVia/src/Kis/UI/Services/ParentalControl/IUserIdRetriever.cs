/*
 * Supplies the current user's identifier as a plain string.
 */
namespace NorveVia.Kis.UI.Services.ParentalControl;

public interface IUserIdRetriever
{
    string GetUserId();
}
