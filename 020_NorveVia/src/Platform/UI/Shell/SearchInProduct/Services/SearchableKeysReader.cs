/*
 * Looks up localized search texts by key across the scopes supplied by the scope provider.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
	public sealed class SearchableKeysReader : ISearchableKeysReader
	{
		private readonly ISearchScopeProvider _searchScopeProvider;

		public SearchableKeysReader(ISearchScopeProvider searchScopeProvider)
		{
			_searchScopeProvider = Guard.EnsureArgumentIsNotNull(searchScopeProvider);
		}

		public string GetSearchText(string keyPrefix)
		{
			// Scopes are tried in the order given, and the first one holding the exact key wins.
			// string.Empty means no scope has it.
			foreach (var scope in _searchScopeProvider.GetScopes())
			{
				var resourceKeys = LocalizedResourcesProvider.GetResourceKeys(scope, keyPrefix);

				// The key list is fetched by prefix, but only an exact match with the key counts.
				if (resourceKeys.Contains(keyPrefix))
				{
					 return LocalizedResourcesProvider.GetResourceString(keyPrefix, scope);
				}
			}

			return string.Empty;
		}

		public string[] GetContentSearchTexts(string keyPrefix)
		{
			var contentSearchTexts = new List<string>();

			// Texts from all scopes are concatenated scope by scope, and duplicates are kept. No
			// matches gives an empty array.
			foreach (var scope in _searchScopeProvider.GetScopes())
			{
				var resourceKeys = LocalizedResourcesProvider.GetResourceKeys(scope, keyPrefix);

				var tmpTexts = resourceKeys.Select(resourceKey => LocalizedResourcesProvider.GetResourceString(resourceKey, scope));

				contentSearchTexts.AddRange(tmpTexts);
			}

			var searchTexts = contentSearchTexts.ToArray();

			return searchTexts;
		}
	}
}
