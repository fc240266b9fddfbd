/*
 * Builds a two-level tree of content-category item view models, with a node for each root category
 * and each of that root's children. Each node starts enabled when its category is in
 * OriginalCategories. Any item property change in the tree re-raises the can-commit state. On
 * commit, GetSelectedCategories flattens the tree back into the categories that are switched on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Shell.Strings;
using NorveVia.Kes.UI.WebControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.CategoryFilter
{
    public sealed class ContentCategoriesViewModel : ContentViewModel<ContentCategory>
	{
		public ContentCategoriesViewModel(
		    BackNavigationService backNavigationService,
		    IEnumerable<ContentCategory> contentCategories,
		    Action<IEnumerable<ContentCategory>> commitAction)
            : base(backNavigationService, contentCategories, commitAction)
		{
            IEnumerable<ContentCategoryItemViewModel> cat = ContentCategoryHelper.GetRootCategories()
                .Select(cat => {
                    var ch = new ContentCategoryItemViewModel(cat, ContentCategoryHelper.GetСhildren(cat));
                    // Children are set before the root because a root with children derives
                    // Enabled from them; setting the root to true then turns on every child, even
                    // children not in OriginalCategories.
                    ch.Children.ForEach(c => c.Enabled = OriginalCategories.Contains(c.Category));
                    if (OriginalCategories.Contains(cat))
                        ch.Enabled = true;

                    return ch;
                });

            Categories = new ItemsCollection<ContentCategoryItemViewModel>(cat);
            Categories.ItemPropertyChanged += (_, __) => RaiseCanCommitChanged();
        }

        public ItemsCollection<ContentCategoryItemViewModel> Categories { get; }

        /// <summary>
        /// Enabled children come first, then enabled roots; a root whose children are all on
        /// reports true, so both it and its children are returned, while a partly enabled root
        /// reports null and only its enabled children are returned.
        /// </summary>
        protected override IEnumerable<ContentCategory> GetSelectedCategories() =>
            Categories
                .SelectMany(c => c.Children.Where(ch => ch.Enabled.GetValueOrDefault()))
                .Concat(Categories.Where(c => c.Enabled.GetValueOrDefault()))
                .Select(c => c.Category);
	}
}
