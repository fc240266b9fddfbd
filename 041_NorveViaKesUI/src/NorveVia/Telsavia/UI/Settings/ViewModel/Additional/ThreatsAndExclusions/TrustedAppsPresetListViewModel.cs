/*
 * Builds the trusted-applications preset list: presets are grouped from the provider's trusted
 * apps, and each preset already present among the given trusted apps is marked enabled and
 * read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core;
using NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone;
using NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;public sealed class TrustedAppsPresetListViewModel : ExclusionsPresetListViewModelBase{
public TrustedAppsPresetListViewModel(IEnumerable<ExclusionListItemApp> trustedApps, IPresetExclusionsProvider exclusionsProvider) : base(exclusionsProvider){
// A preset matches when its name, with environment variables expanded, equals an existing app's
// path ignoring case and the category IDs agree. Subscription starts only after these initial
// flags are set.
ExclusionGroups.SelectMany(g => g.Exclusions).ForEach(e => {var presetFilePath = e.Name.ExpandEnvironmentVariables();var enabled = trustedApps.Contains(ei => ei.CategoryId == e.CategoryId && ei.FilePath.Equals(presetFilePath, StringComparison.OrdinalIgnoreCase));e.Enabled = enabled;e.IsReadonly = enabled;});SubscribeOnPropertyChange();}
/// <summary>
/// Apps are grouped by GroupId, so GroupIds 1, 1, 2 give two items with two and one children. A
/// GroupId with no matching group gets a null name.
/// </summary>
public override bool IsTrustedApps => true;protected override IEnumerable<ExclusionPresetListItem> GetExclusionPresets(Exclusions exclusions){return exclusions.TrustedApps.GroupBy(e => e.GroupId).Select(g => new ExclusionPresetListItem(exclusions.Groups.FirstOrDefault(e => e.Id == g.Key)?.Name, g.Key, g.Select(e => new ExclusionPresetListItem(e.Mask, e.Critical)).ToList())).ToList();}}
