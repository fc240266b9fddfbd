/*
 * Turns a feature name and an index type into search texts. SearchKeyPrefixProvider builds the
 * key, and the injected reader resolves it against the resource scopes. Header and description
 * each resolve one exact key, while content collects every text found under the shared prefix.
 */
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
	public sealed class SearchableKeysProvider : ISearchableKeysProvider
	{
		private readonly ISearchableKeysReader _searchableKeysReader;

		public SearchableKeysProvider(ISearchableKeysReader searchableKeysReader)
		{
			// A null reader is rejected here, through Guard, before any lookup can use it.
			_searchableKeysReader = Guard.EnsureArgumentIsNotNull(searchableKeysReader);
		}

		public string GetHeaderSearchText(string featureName, SearchIndexType indexType)
		{
			var headerSearchKey = SearchKeyPrefixProvider.GetHeaderPrefix(featureName, indexType);

			return _searchableKeysReader.GetSearchText(headerSearchKey);
		}

		public string GetDescriptionSearchText(string featureName, SearchIndexType indexType)
		{
			var descriptionSearchKey = SearchKeyPrefixProvider.GetDescriptionPrefix(featureName, indexType);

			return _searchableKeysReader.GetSearchText(descriptionSearchKey);
		}

		public string[] GetContentSearchTexts(string featureName, SearchIndexType indexType)
		{
			var contentPrefixSearchKey = SearchKeyPrefixProvider.GetContentPrefix(featureName, indexType);

			return _searchableKeysReader.GetContentSearchTexts(contentPrefixSearchKey);
		}
	}
}
