/*
 * Exposes the threat detection action chosen for a protection setting of type T, together with the
 * list of actions the user may choose from. Both are kept in step with the interactive-mode
 * application setting. The provider supplies the list, and the accessors read and write the action
 * on a T value, each given the interactive-mode flag. Setting the property writes through
 * Configure on the configurable value. Change events from the application settings or the
 * protection value rebuild the state, but only between Activate and Deactivate, which must
 * alternate.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

namespace NorveVia.Kis.UI.Settings.Common
{
	public class ThreatDetectionActionViewModel2<T>: BaseViewModel, IActivationAware
	{
		public ObservableCollection<ThreatDetectionActionType> ThreatDetectionActionTypes { get; } = new ObservableCollection<ThreatDetectionActionType>();

		public ThreatDetectionActionViewModel2(
			IConfigurableValue<T> protectionSettings,
			IPlatformSettingsManager settingsManager,
			ThreatDetectionActionTypesProvider threatDetectionActionTypesProvider,
			IThreatDetectionActionTypeAccessors<T> threatDetectionActionTypeAccessors)
		{
			Guard.ArgumentIsNotNull(protectionSettings);
			Guard.ArgumentIsNotNull(settingsManager);
			Guard.ArgumentIsNotNull(threatDetectionActionTypesProvider);
			Guard.ArgumentIsNotNull(threatDetectionActionTypeAccessors);

			_applicationSettingsController = settingsManager.ApplicationSettings;
			_protectionSettings = protectionSettings;
			_threatDetectionActionTypesProvider = threatDetectionActionTypesProvider;
			_threatDetectionActionTypeAccessors = threatDetectionActionTypeAccessors;

			SetDefaultThreatDetectionActionTypeCommand = new DelegateCommand(SetDefaultThreatDetectionActionType);

			// Loads state at construction, so bindings have values before Activate subscribes to
			// anything.
			UpdateProperties();
		}

		/// <summary>
		/// Read from the settings controller on each access rather than cached.
		/// </summary>
		public bool IsInteractiveModeOn => _applicationSettingsController.GetSettings().UserInteraction.EnableInteractiveMode.Value;

		public void Activate()
		{
			_applicationSettingsController.Changed += OnSettingsChanged;

			_protectionSettings.ValueChanged += OnSettingsValueChanged;

			// Refreshes because no events arrive while deactivated, so settings may have changed
			// in the meantime.
			UpdateProperties();
		}

		public void Deactivate()
		{
			_applicationSettingsController.Changed -= OnSettingsChanged;

			_protectionSettings.ValueChanged -= OnSettingsValueChanged;
		}

		public ThreatDetectionActionType ThreatDetectionActionType
		{
			get => _threatDetectionActionType;
			set
			{
				// The equality check skips a settings write when the value is unchanged.
				if (_threatDetectionActionType == value) return;

				_threatDetectionActionType = value;
				// Passes the interactive-mode flag current at write time, matching the flag used
				// when the action was read.
				_protectionSettings.Configure(s => _threatDetectionActionTypeAccessors.SetThreatDetectionActionType(s, value, IsInteractiveModeOn));

				RaisePropertyChanged(nameof(ThreatDetectionActionType));
			}
		}

		public System.Windows.Input.ICommand SetDefaultThreatDetectionActionTypeCommand { get; private set; }

		/// <summary>
		/// The list is rebuilt before the selected action is re-read. Because the field is assigned
		/// directly, RaiseAllPropertiesChanged is what tells bindings about the new action.
		/// </summary>
		private void UpdateProperties()
		{
			UpdateThreatDetectionActionTypes(IsInteractiveModeOn);
			UpdateThreatDetectionActionType(IsInteractiveModeOn);

			RaiseAllPropertiesChanged();
		}

		private void UpdateThreatDetectionActionTypes(bool isInteractiveModeOn)
		{
			var newThreatDetectionActionTypes = _threatDetectionActionTypesProvider.GetThreatDetectionActionTypes(isInteractiveModeOn).ToArray();
			// An unchanged list is left alone, so bound controls get no collection change
			// notifications.
			if (newThreatDetectionActionTypes.SequenceEqual(ThreatDetectionActionTypes))
			{
				return;
			}

			ThreatDetectionActionTypes.Clear();
			ThreatDetectionActionTypes.AddRange(newThreatDetectionActionTypes);
		}

		private void UpdateThreatDetectionActionType(bool isInteractiveModeOn)
		{
			// Assigns the field rather than the property, so a refresh never writes back into the
			// protection settings.
			_threatDetectionActionType = _threatDetectionActionTypeAccessors.GetThreatDetectionActionType(_protectionSettings.Value, isInteractiveModeOn);
		}

		private void SetDefaultThreatDetectionActionType()
			=> ThreatDetectionActionType = ThreatDetectionActionTypes.First();

		private void OnSettingsChanged(object sender, EventArgs args)
			=> UpdateProperties();

		/// <summary>
		/// The old and new values are ignored; state is rebuilt from the current value.
		/// </summary>
		private void OnSettingsValueChanged(T arg1, T arg2)
			=> UpdateProperties();

		private readonly ICompatibilityLayerSettings<ApplicationSettings> _applicationSettingsController;
		private readonly IConfigurableValue<T> _protectionSettings;
		private readonly ThreatDetectionActionTypesProvider _threatDetectionActionTypesProvider;
		private readonly IThreatDetectionActionTypeAccessors<T> _threatDetectionActionTypeAccessors;

		private ThreatDetectionActionType _threatDetectionActionType;
	}
}
