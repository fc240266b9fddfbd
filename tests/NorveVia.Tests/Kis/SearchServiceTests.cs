using System.Linq;
using NorveVia.Kis.UI.Services.Search;
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;
using Xunit;

namespace NorveVia.Tests.Kis
{
    [Collection("LocalizationManager")]
    public class SearchServiceTests
    {
        private static SearchIndex Index(string header, bool visible, params string[] contents)
            => new SearchIndex(SearchIndex.NoneParentId, SearchIndexType.Page, header, null, () => visible, header, "", contents, false);

        [Fact]
        public void Search_finds_visible_pages_by_any_part_of_their_contents_once_per_header()
        {
            // The program sets up the localization first; the search's minimum length asks its culture.
            LocalizationManager.Initialize(new LocalizationParameters("en-US", null) { ResourceBrowsers = System.Array.Empty<IResourceBrowser>() });
            var tree = new SearchTree();
            tree.AddSearchIndex(Index("Firewall", true, "Network firewall rules"));
            tree.AddSearchIndex(Index("Firewall", true, "Firewall log"));
            tree.AddSearchIndex(Index("Hidden", false, "firewall hidden"));
            tree.AddSearchIndex(Index("Backup", true, "Backup and restore"));
            var service = new SearchService(tree);

            Assert.Equal(new[] { "Firewall" }, service.Search("FIREW").Select(result => result.HeaderName));
            Assert.Equal(new[] { "Backup" }, service.Search("resto").Select(result => result.HeaderName));
            Assert.Empty(service.Search("firez"));
            Assert.Empty(service.Search("f"));
        }
    }
}
