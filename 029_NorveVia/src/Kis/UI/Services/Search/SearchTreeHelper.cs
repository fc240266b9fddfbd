using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;

namespace NorveVia.Kis.UI.Services.Search;

/// <summary>
/// Makes the partial keys of the search tree: the lowercased prefixes of every word, from
/// SearchSettings.MinCountCharsToSearch characters up to the whole word, shortest first. The
/// search walks them in this order and stops at the first key the tree does not hold, since no
/// longer prefix can then be held either.
/// </summary>
public static class SearchTreeHelper
{
	public static IReadOnlyList<string> GetPartialKeys(IEnumerable<string> contents)
	{
		var minLength = SearchSettings.MinCountCharsToSearch;
		var words = contents
			.Where(content => !string.IsNullOrWhiteSpace(content))
			.SelectMany(content => content.ToLowerInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
			.Distinct()
			.ToList();

		var keys = new List<string>();
		var seen = new HashSet<string>();
		var maxLength = words.Count == 0 ? 0 : words.Max(word => word.Length);
		for (var length = minLength; length <= maxLength; length++)
		{
			foreach (var word in words.Where(word => word.Length >= length))
			{
				var key = word.Substring(0, length);
				if (seen.Add(key))
				{
					keys.Add(key);
				}
			}
		}

		return keys;
	}
}
