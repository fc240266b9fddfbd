/*
 * Answers a text query from the search tree's partial-key lookup, yielding visible results with
 * distinct headers lazily as the caller enumerates.
 */
using System.Collections.Generic;
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;

namespace NorveVia.Kis.UI.Services.Search;

public sealed class SearchService : ISearchService
{
	private readonly ISearchTree _searchTree;

	public SearchService(ISearchTree searchTree)
	{
		_searchTree = searchTree;
	}
	
	public IEnumerable<SearchResult> Search(string searchText)
	{
		if (searchText == null || searchText.Length < SearchSettings.MinCountCharsToSearch)
		{
			yield break;
		}

		searchText = searchText.ToLowerInvariant();
		// Each partial key produced from the lowered text is looked up in turn; a key with no
		// stored nodes ends the whole loop, so no later key is tried.
		var partialKeys = SearchTreeHelper.GetPartialKeys(new[] { searchText });
		var parentNodesIds = new HashSet<long>();
		var headers = new HashSet<string>();
		
		foreach (var partialKey in partialKeys)
		{
			var nodes = _searchTree.GetSearchIndexes(partialKey);
			if (nodes == null)
			{
				break;
			}
			foreach (var node in nodes)
			{
				if (string.IsNullOrWhiteSpace(node.Header))
				{
					continue;
				}

				if (!node.IsVisible)
				{
					continue;
				}

				// When a child node matches, its ParentId is recorded below, so the parent node is
				// skipped if it turns up later.
				if (parentNodesIds.Contains(node.Id))
				{
					continue;
				}

				if (headers.Contains(node.Header))
				{
					continue;
				}

				// A key as long as the whole text accepts the node directly; a shorter key counts
				// only if one of the node's content strings contains the whole text, ignoring
				// case.
				if (searchText.Length == partialKey.Length)
				{
					headers.Add(node.Header);
					yield return SearchResult.Create(node);
					continue;
				}

				var isKeysMatched = false;

				foreach (var key in node.Contents)
				{
					if (key.ToLowerInvariant().Contains(searchText))
					{
						isKeysMatched = true;
						break;
					}
				}

				if (!isKeysMatched)
				{
					continue;
				}

				if (node.HasParent())
				{
					parentNodesIds.Add(node.ParentId);
				}

				headers.Add(node.Header);
				yield return SearchResult.Create(node);
			}
		}
	}
}
