/*
 * Builds the list of entries on the settings page. Each navigation to the view rebuilds Components
 * from scratch, pairing each ComponentId with the ViewNavigator action that opens its page. The
 * order of the AddComponent calls is the display order.
 */
using System;
using System.Collections.ObjectModel;
using JetBrains.Annotations;
using NorveVia.Kart.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kart.UI.Settings.ViewModel;

public sealed class SettingsViewModel : BaseViewModel, INavigationAware {
	private readonly ViewNavigator _viewNavigator;

	public ObservableCollection<ComponentViewModel> Components { get; } = [];

	/// <summary>
	/// Initializes a new instance of <see cref="SettingsViewModel" />.
	/// </summary>
	/// <param name="viewNavigator">The view navigator.</param>
	public SettingsViewModel(ViewNavigator viewNavigator)
	{
		_viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
	}

	void INavigationAware.OnNavigatedTo(NavigationContext navigationContext) => Update();

	/// <summary>
	/// Always returning true makes Prism reuse this instance for every navigation, so OnNavigatedTo
	/// runs again on the same object.
	/// </summary>
	bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

	void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext) {}

	private void Update()
	{
		Tracer.TraceInformation("Start protection components updating");
		// Without clearing first, repeated navigation would add duplicate entries.
		Components.Clear();
		AddComponent(ComponentId.TypeObjects, _viewNavigator.ShowTypeObjectsSettingsPage);
		AddComponent(ComponentId.SharedFolders, _viewNavigator.ShowSharedFoldersSettingsPage);
		AddComponent(ComponentId.ExploitPrevention, _viewNavigator.ShowExploitPreventionSettingsPage);
		AddComponent(ComponentId.RemediationEngine, _viewNavigator.ShowRemediationEngineSettingsPage);
		AddComponent(ComponentId.PasswordProtection, () => _viewNavigator.ShowPasswordSettings());
		AddComponent(ComponentId.ProxySettings, _viewNavigator.ShowProxySettings);
		AddComponent(ComponentId.Exclusions, _viewNavigator.ShowExclusionsSettings);
		AddComponent(ComponentId.BlockedItems, _viewNavigator.ShowBlockedItemsSettings);
		AddComponent(ComponentId.Notifications, _viewNavigator.ShowNotificationsSettings);
		AddComponent(ComponentId.SettingsControl, _viewNavigator.ShowSettingsControlPage);
	}

	/// <summary>
	/// Logs the id and appends one entry that keeps the navigation action for the entry to call.
	/// </summary>
	private void AddComponent(ComponentId componentId, Action navigateCommand)
	{
		Tracer.TraceInformation($"Add component of type {componentId}");
		var component = new ComponentViewModel(componentId, navigateCommand);
		Components.Add(component);
	}
}
