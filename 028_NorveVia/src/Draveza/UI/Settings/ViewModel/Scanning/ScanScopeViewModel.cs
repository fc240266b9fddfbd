/*
 * Edits the scan scope of one on-demand scan task inside a committable settings value. The base
 * list view model reads the stored scan objects through GetSettingsItemList and converts each one
 * into a ScanScopeItem. Edits flow back as ScanObject structs through Configure, and they are only
 * written through when OnConfirm commits. Toggling Enabled on a row patches the matching stored
 * object at once. Settings events feed the base's refresh and confirm-availability logic. Activate
 * recomputes whether the administrator-protection option is shown for this scan type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Enums.Scan;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Scan;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
	public sealed class ScanScopeViewModel : ScanScopeViewModelBase<ScanObject>, IActivationAware
	{
		/// <summary>
		/// Object types that count as user-added entries; any stored object whose type is not
		/// listed here becomes a read-only preset.
		/// </summary>
		private readonly ScanObjectType[] _noPresetScanScopes;
		private readonly string _settingsName;
		private readonly IAdministratorProtectionAvailabilityProvider _administratorProtectionAvailabilityProvider;
		private readonly ICommitableConfigurableValue<OnDemandSettings> _settings;
		private bool _isAdministratorProtectionSettingsAvailable;

		public override ScanScopeDialogScanType ScanType { get; }

		public bool IsAdministratorProtectionSettingsAvailable
		{
			get => _isAdministratorProtectionSettingsAvailable;
			private set => SetProperty(ref _isAdministratorProtectionSettingsAvailable, value, nameof(IsAdministratorProtectionSettingsAvailable));
		}

		/// <summary>
		/// Reads the current, possibly uncommitted value and writes through Configure, so the
		/// change is kept only when the dialog confirms and Commit runs.
		/// </summary>
		public bool ScanAdministratorProfilesAssociatedPaths
		{
			get => _settings.Value.AutoAddAssociatedProfilePaths;
			set => _settings.Configure(s => s.AutoAddAssociatedProfilePaths = value);
		}

		public ICommand LearnMoreAdminstratorProtectionCommand { get; }

		/// <summary>
		/// Items of the types that adding a file or folder gives (File, Folder, All) are the
		/// user's own; every other stored object is a preset.
		/// </summary>
		public ScanScopeViewModel(
			ScanTaskType scanTaskType,
			ICommitableConfigurableValue<OnDemandSettings> settings,
			BackNavigationService backNavigationService,
			IPasswordAllowanceChecker passwordAllowanceChecker,
			IAdministratorProtectionAvailabilityProvider administratorProtectionAvailabilityProvider,
			ProductUrlProvider productUrlProvider)
			: base(backNavigationService, passwordAllowanceChecker)
		{
			Guard.ArgumentIsNotNull(productUrlProvider);
			_settings = Guard.EnsureArgumentIsNotNull(settings);
			_administratorProtectionAvailabilityProvider = Guard.EnsureArgumentIsNotNull(administratorProtectionAvailabilityProvider);
			ScanType = GetScanType(scanTaskType);
			// Keyed by task type, for example FullScan gives "FullScan.ScanScope".
			_settingsName = $"{scanTaskType}.ScanScope";
			_noPresetScanScopes = new[] { ScanObjectType.File, ScanObjectType.Folder, ScanObjectType.All };
			LearnMoreAdminstratorProtectionCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.AdministratorProtectionLearnMoreLink()));

			// Subscribed last, after every field the handlers read has been set.
			SubscribeEvents(settings);
		}

		public void Activate()
		{
			// Recomputed on every activation, so a change in the provider's availability shows the
			// next time the page opens. The option only appears for critical area, full and
			// vulnerability scans, and is false for custom area and context scans.
			IsAdministratorProtectionSettingsAvailable = _administratorProtectionAvailabilityProvider.IsAdministratorProtectionAvailable &&
				ScanType.In(ScanScopeDialogScanType.CriticalAreaScan, ScanScopeDialogScanType.FullScan, ScanScopeDialogScanType.VulnerabilityScan);
		}
		public void Deactivate() { }

		protected override bool HasChanges => _settings.HasChanges;

		protected override string GetSettingsName() => _settingsName;
		
		protected override IList<ScanObject> GetSettingsItemList() => _settings.Value.ScanObjectsProperty;

		/// <summary>
		/// The null check on change runs inside the Configure callback, so it fires when Configure
		/// invokes the callback rather than on entry.
		/// </summary>
		protected override void ApplySettingsItemList(Action<IList<ScanObject>> change) => _settings.Configure(s => Guard.EnsureArgumentIsNotNull(change)(s.ScanObjectsProperty));

		protected override ScanObject ConvertListItemToSettingsItem(ScanScopeItem scanScope)
		{
			Guard.ArgumentIsNotNull(scanScope);

			// Only Enabled, Type, Recursive and Path come from the list item; the remaining fields
			// are fixed for every entry this view model creates.
			return new ScanObject
			{
				DisplayScanObjects = string.Empty,
				Enabled = scanScope.Enabled,
				FollowSymlinks = true,
				NoEnvExpand = true,
				ObjectType = (uint)scanScope.Type,
				Recursive = scanScope.Recursive,
				ScanObjects = scanScope.Path,
				ScanVirtualFiles = false
			};
		}

		protected override ScanScopeItem ConvertSettingsItemToListItem(ScanObject scanObject)
		{
			Guard.ArgumentIsNotNull(scanObject);

			var objectType = (ScanObjectType)scanObject.ObjectType;

			var result = new ScanScopeItem
			{
				Enabled = scanObject.Enabled,
				Type = objectType,
				Path = scanObject.ScanObjects,
				Recursive = scanObject.Recursive,
				IsPreset = _noPresetScanScopes.All(x => x != objectType)
			};
			return result;
		}

		/// <summary>
		/// Pending edits made through Configure are persisted only here.
		/// </summary>
		protected override void OnConfirm() => _settings.Commit();

		private static ScanScopeDialogScanType GetScanType(ScanTaskType scanTaskType)
		{
			// Any task type without a matching dialog type throws, so constructing the view model
			// fails for it.
			switch (scanTaskType)
			{
			case ScanTaskType.FullScan: return ScanScopeDialogScanType.FullScan;
			case ScanTaskType.CriticalAreaScan: return ScanScopeDialogScanType.CriticalAreaScan;
			case ScanTaskType.CustomAreaScan: return ScanScopeDialogScanType.CustomAreaScan;
			case ScanTaskType.ContextScan: return ScanScopeDialogScanType.ContextScan;
			case ScanTaskType.VulnerabilityScan: return ScanScopeDialogScanType.VulnerabilityScan;
				default: throw new UnexpectedValueException(scanTaskType);
			}
		}

		protected override void OnScanScopeEnabledChanged(ScanScopeItem scanScope)
		{
			Guard.ArgumentIsNotNull(scanScope);

			var enabled = scanScope.Enabled;
			var type = (uint)scanScope.Type;
			var path = scanScope.Path;

			// Stored objects are matched by type and path. When the item's path is null, any
			// object of that type matches, which is how path-less presets are found.
			_settings.Configure(s => s.ScanObjectsProperty.ActionToFirst(o => o.ObjectType == type && (path == null || o.ScanObjects == path), o => o.Enabled = enabled));
		}

		private void SubscribeEvents(ICommitableConfigurableValue<OnDemandSettings> settings)
		{
			// Each handler is wrapped with WeakEventHandler.Wrap and given the matching
			// unsubscribe action, so it can be detached from the settings value.
			settings.Configured += WeakEventHandler.Wrap(OnSettingsConfigured, eh => settings.Configured -= eh);
			settings.ValueChanged += WeakEventHandler.Wrap<Action<OnDemandSettings, OnDemandSettings>>(OnSettingsValueChanged, eh => settings.ValueChanged -= eh);
		}

		private void OnSettingsValueChanged(OnDemandSettings oldSettings, OnDemandSettings newSettings) => OnSettingsChanged();

		private void OnSettingsConfigured() => RaiseCanConfirmChanged();
	}
}
