/*
 * Builds the preset exclusion list for the settings view. GetExclusionPresets turns the provider's
 * exclusions into one item per group, each holding that group's masks as child items. The
 * constructor then walks every preset in ExclusionGroups and flags those the user already has
 * among the supplied exclusions.
 */
using NorveVia.Kes.UI.Settings.ViewModel.Localization;
using NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone;
using NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets;
using NorveVia.Platform.UI.Infrastructure;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using static NorveVia.UI.Framework.Extensions.Enumerables.EnumerableExtensions;
using static NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.ExclusionCategory;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

[SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Viewmodel")]
public sealed class ExclusionsPresetListViewModel : ExclusionsPresetListViewModelBase
{
	public ExclusionsPresetListViewModel(
		IEnumerable<ExclusionListItem> exclusions,
		IPresetExclusionsProvider exclusionsProvider) : base(exclusionsProvider)
	{
		// Отметить исключения из предопределённого списка, которыми пользователь уже воспользовался добавив их вручную
		ExclusionGroups.SelectMany(g => g.Exclusions).ForEach(e =>
		{
			// A preset matches only when the category is the same and the file name equals the
			// preset name, ignoring case.
			var check = exclusions.Contains(ei => ei.CategoryId == e.CategoryId
				&& ei.FullFileName.Equals(e.Name, StringComparison.OrdinalIgnoreCase));
			// A matched preset is shown both enabled and read-only; an unmatched one is set to
			// neither.
			e.Enabled = check;
			e.IsReadonly = check;
		});

		SubscribeOnPropertyChange();
	}

	public override bool IsTrustedApps => false;

	protected override IEnumerable<ExclusionPresetListItem> GetExclusionPresets(Exclusions exclusions)
	{
		// The group name comes from the first group whose Id equals the key, or null if none
		// matches.
		ExclusionPresetListItem BuildGroupItem(IGrouping<string, Exclusion> g) => new
		(
			exclusions.Groups.FirstOrDefault(e => e.Id == g.Key)?.Name,
			g.Key,
			g.Select(e => new ExclusionPresetListItem
			(
				e.Mask,
				e.Critical
			)).ToList()
		);

		// GroupBy keeps groups in the order each GroupId first appears.
		return exclusions.ExclusionsProperty.GroupBy(e => e.GroupId).Select(BuildGroupItem).ToList();
	}
}
