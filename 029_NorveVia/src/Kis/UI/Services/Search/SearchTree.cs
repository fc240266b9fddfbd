/*
 * Keeps an in-memory map from each partial key to the search indexes whose contents produce it.
 * One lock guards the map, so adds and lookups can run on different threads.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Search;

public sealed class SearchTree : ISearchTree
{
	private static readonly ComponentTracer Tracer = ComponentTracer.Get("SearchInProduct");
	
	private readonly Dictionary<string, List<SearchIndex>> _partialKeysFilter = new Dictionary<string, List<SearchIndex>>();

	private readonly object _lockSearchFilter = new object();
	
	/// <summary>
	/// Returns a copy of the stored list, or null when no node has the key.
	/// </summary>
	public List<SearchIndex> GetSearchIndexes(string partialKey)
	{
		lock (_lockSearchFilter)
		{
			if (_partialKeysFilter.TryGetValue(partialKey, out var searchIndexes))
			{
				Tracer.TraceInformation($"The following indices {searchIndexes.Select(x => x.ToString()).Join("; ")} were found on the line {partialKey}");
				// Copying inside the lock lets the caller enumerate the result while other threads
				// keep adding indexes.
				return new List<SearchIndex>(searchIndexes);
			}

			Tracer.TraceInformation($"No items were found for string {partialKey}");
			return null;
		}
	}
	
	public void AddSearchIndex(SearchIndex index)
	{
		// An index with no content strings produces no keys and so could never be found; it is not
		// stored.
		if (index.Contents.Length == 0)
		{
			Tracer.TraceInformation($"The element was not added to the search tree: {index}");
			
			return;
		}

		// Keys are computed outside the lock to keep the locked section short, and the same index
		// is appended to the list of every key.
		var partialKeys = SearchTreeHelper.GetPartialKeys(index.Contents);

		lock (_lockSearchFilter)
		{
			foreach (var key in partialKeys)
			{
				if (!_partialKeysFilter.ContainsKey(key))
				{
					_partialKeysFilter[key] = new List<SearchIndex>();
				}

				_partialKeysFilter[key].Add(index);
			}
		}

		Tracer.TraceInformation($"An element has been added to the search tree: {index}");
	}
}
