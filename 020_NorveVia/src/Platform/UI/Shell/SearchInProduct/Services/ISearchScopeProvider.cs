/*
 * Returns the search scopes as a read-only collection of strings.
 */
using System.Collections.Generic;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public interface ISearchScopeProvider
    {
        IReadOnlyCollection<string> GetScopes();
    }
}
