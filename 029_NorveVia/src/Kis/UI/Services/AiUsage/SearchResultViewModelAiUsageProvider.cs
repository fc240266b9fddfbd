/*
 * Returns the search result's own UseAi flag, so the result itself decides and no list is kept
 * here.
 */
using NorveVia.Kis.UI.Search.ViewModel;
using NorveVia.UI.Platform.Services.AiUsage;

namespace NorveVia.Kis.UI.Services.AiUsage;

public sealed class SearchResultViewModelAiUsageProvider : IAiUsageProvider<SearchResultViewModel>
{
	public bool UseAi(SearchResultViewModel contextObject)
	{
		return contextObject.UseAi;
	}
}
