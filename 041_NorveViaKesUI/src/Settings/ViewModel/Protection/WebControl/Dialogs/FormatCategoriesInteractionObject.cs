/*
 * Builds an editable checklist of every FormatCategory member and ticks the ones found in the
 * supplied collection. Any change to an item re-runs the commit check, which allows commit only
 * while at least one item is ticked. On commit, the ticked categories are passed to the caller's
 * callback as a list, in checklist order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.CategoryFilter;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.Dialogs
{
	public class FormatCategoriesInteractionObject : DialogInteractionObject
	{
		private readonly Action<ICollection<FormatCategory>> _commitAction;

		public FormatCategoriesInteractionObject(IEnumerable<FormatCategory> formatCategories, Action<ICollection<FormatCategory>> commitAction)
		{
			Guard.ArgumentIsNotNull(formatCategories, null, "formatCategories");
			Guard.ArgumentIsNotNull(commitAction, null, "commitAction");
			_commitAction = commitAction;
			// A hash set gives constant-time membership tests below, and duplicates in the input
			// collapse, so an input of {A, A} ticks A once.
			HashSet<FormatCategory> originalCategories = formatCategories.ToHashSet();
			IEnumerable<CategoryItemViewModel<FormatCategory>> collection;
			collection = from m in EnumOperations.GetMembers<FormatCategory>()
				select new CategoryItemViewModel<FormatCategory>(m)
				{
					Enabled = originalCategories.Contains(m)
				};
			FormatCategories = new ItemsCollection<CategoryItemViewModel<FormatCategory>>(collection);
			// Without this handler, ticking or unticking an item would not refresh whether the
			// dialog can commit.
			FormatCategories.ItemPropertyChanged += delegate
			{
				RaiseCanCommitChanged();
			};
		}

		public ItemsCollection<CategoryItemViewModel<FormatCategory>> FormatCategories { get; }

		protected override bool CanCommit()
		{
			// Enabled is nullable, and null counts as unticked, so a list that is all null or all
			// false blocks commit.
			return FormatCategories.Any((CategoryItemViewModel<FormatCategory> c) => c.Enabled.GetValueOrDefault());
		}

		protected override void OnCommit()
		{
			_commitAction(FormatCategories.Where((CategoryItemViewModel<FormatCategory> c) => c.Enabled.GetValueOrDefault()).Select((CategoryItemViewModel<FormatCategory> c) => c.Category).ToList());
		}
	}
}
