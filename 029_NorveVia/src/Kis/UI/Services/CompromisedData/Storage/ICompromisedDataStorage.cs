/*
 * Exposes a leak count, logins and an error flag; CheckAllAsync returns an awaitable Task.
 */
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Services.CompromisedData.Storage;

public interface ICompromisedDataStorage
{
    int LeaksCount { get; }
    string[] Logins { get; }
    bool HasErrors { get; }
    Task CheckAllAsync();
}
