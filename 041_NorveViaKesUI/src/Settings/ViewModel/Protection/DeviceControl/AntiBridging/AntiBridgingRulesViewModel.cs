/*
 * Adapts the anti-bridging rule list inside the device-control settings to the generic item-list
 * base class, converting between stored AntiBridgingRule entries and the per-connection-type rows
 * shown on screen. Rules are read from the configurable settings value taken from the region
 * context. Changes are written back by running the base class's list edit inside Configure against
 * the settings' own Rules list. Rows count as the same item when their connection type matches,
 * and editing a single rule throws. A ValueChanged subscription calls OnSettingsChanged, and
 * HasChanges reports the settings value's uncommitted state.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

using static NorveVia.Kes.UI.Services.Navigation.KesRegionContextParametersRetrieverExtensions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.AntiBridging;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

public sealed class AntiBridgingRulesViewModel : ItemListViewModel<ConnectionTypeViewModel, AntiBridgingRule>
{
	private readonly ICommitableConfigurableValue<Settings> _settings;

	public AntiBridgingRulesViewModel(
		BackNavigationService backNavigationService,
		IPasswordAllowanceChecker passwordAllowanceChecker,
		RegionContextParametersRetriever retriever)
		: base(backNavigationService, passwordAllowanceChecker, "DeviceControl")
	{
		Guard.ArgumentIsNotNull(retriever, null, "retriever");
		_settings = retriever.ExtractDeviceControlSettings();
		// Any later change to the settings value calls the base OnSettingsChanged, so the list can
		// react to changes made elsewhere.
		_settings.ValueChanged += delegate
		{
			OnSettingsChanged();
		};
	}

	protected override void EditListItem(AntiBridgingRule listItem, Action<AntiBridgingRule> commitCallback)
	{
		// A rule holds only a connection type and an Enabled flag, and both are shown on the row
		// itself, so any request to edit a rule throws.
		throw new NotSupportedException();
	}

	protected override IList<AntiBridgingRule> GetSettingsItemList()
	{
		return _settings.Value.AntiBridgingSettings.Rules.Value;
	}

	protected override void ApplySettingsItemList(Action<IList<AntiBridgingRule>> change)
	{
		// The change runs inside Configure and mutates the Rules list of the settings object it is
		// given, instead of replacing the list.
		_settings.Configure(delegate(Settings s)
		{
			change(s.AntiBridgingSettings.Rules.Value);
		});
	}

	protected override bool IsEqualByKeyFields(ConnectionTypeViewModel item1, ConnectionTypeViewModel item2)
	{
		// Enabled is ignored, so two rows for the same connection type are one item even when one
		// is on and the other is off.
		return item1.ConnectionType.Equals(item2.ConnectionType);
	}

	protected override AntiBridgingRule ConvertListItemToSettingsItem(ConnectionTypeViewModel listItem)
	{
		// Only ConnectionType and Enabled are copied, and ConvertSettingsItemToListItem copies the
		// same two fields back.
		return new AntiBridgingRule
		{
			ConnectionType = listItem.ConnectionType,
			Enabled = listItem.Enabled
		};
	}

	protected override ConnectionTypeViewModel ConvertSettingsItemToListItem(AntiBridgingRule rule)
	{
		return new ConnectionTypeViewModel(rule.ConnectionType)
		{
			Enabled = rule.Enabled
		};
	}

	protected override string ListItemToString(ConnectionTypeViewModel listItem)
	{
		return $"{listItem.ConnectionType}";
	}

	protected override string GetSettingsName()
	{
		return "AntiBridgingRule";
	}

	/// <summary>
	/// Nothing happens here, so confirming the list does not commit the settings value by itself.
	/// </summary>
	protected override void OnConfirm()
	{
	}

	protected override bool HasChanges => _settings.HasChanges;
}
