/*
 * Reports search as available only once the search tree initializer says it is initialized,
 * reading that flag again on every call rather than caching it.
 */
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Services.Search;

public sealed class SearchAvailabilityProvider : ISearchAvailabilityProvider
{
	private readonly ISearchTreeInitializer _searchTreeInitializer;

	public SearchAvailabilityProvider(ISearchTreeInitializer searchTreeInitializer)
	{
		_searchTreeInitializer = Guard.EnsureArgumentIsNotNull(searchTreeInitializer);
	}

	public bool IsAvailable() => _searchTreeInitializer.IsInitialized;
}
