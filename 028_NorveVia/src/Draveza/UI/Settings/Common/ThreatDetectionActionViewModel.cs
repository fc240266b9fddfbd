/*
 * Backs a settings page where the user picks how detected threats are handled, for any settings
 * type T that has an accessor implementation. It reads the interactive-mode flag from application
 * settings, asks the types provider for the choices valid in that mode, and decodes the current
 * choice from the protection settings through the accessors. Setting ThreatDetectionActionType
 * encodes the choice back through the settings provider's Apply. While active, a change in either
 * settings source reruns the same refresh, which recomputes interactive mode before the list and
 * the selected value that depend on it.
 */
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.Resources;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using System;
using System.Windows.Input;
using System.Linq;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Settings.Common
{
    public class ThreatDetectionActionViewModel<T>
        :
        BaseViewModel,
        IActivationAware
    {
        private readonly ICompatibilityLayerSettings<Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettingsController;
        private readonly ISettings<T> _protectionSettingsProvider;
        private readonly ThreatDetectionActionTypesProvider _threatDetectionActionTypesProvider;
        private readonly IThreatDetectionActionTypeAccessors<T> _threatDetectionActionTypeAccessors;
        private ThreatDetectionActionType _threatDetectionActionType;

        /// <summary>
        /// All dependencies except productType are required; settings are read once here, but
        /// change events are subscribed only in Activate.
        /// </summary>
        public ThreatDetectionActionViewModel(
            ISettings<T> protectionSettingsProvider,
            ICompatibilityLayerSettings<Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> appAettings,
            ThreatDetectionActionTypesProvider threatDetectionActionTypesProvider,
            IThreatDetectionActionTypeAccessors<T> threatDetectionActionTypeAccessors,
			ProductType productType)
        {
            Guard.ArgumentIsNotNull(protectionSettingsProvider, nameof(protectionSettingsProvider));
            Guard.ArgumentIsNotNull(appAettings, nameof(appAettings));
            Guard.ArgumentIsNotNull(threatDetectionActionTypesProvider, nameof(threatDetectionActionTypesProvider));
            Guard.ArgumentIsNotNull(threatDetectionActionTypeAccessors, nameof(threatDetectionActionTypeAccessors));
           
            _applicationSettingsController = appAettings;
            _protectionSettingsProvider = protectionSettingsProvider;
            _threatDetectionActionTypesProvider = threatDetectionActionTypesProvider;
            _threatDetectionActionTypeAccessors = threatDetectionActionTypeAccessors;

            // Only ProductType_Koala_Business reports no automatic mode; the value is fixed for
            // the instance's lifetime.
            HasAutomaticMode = productType != ProductType.ProductType_Koala_Business;
			
			SetDefaultThreatDetectionActionTypeCommand = new DelegateCommand(SetDefaultThreatDetectionActionType);
            ThreatDetectionActionTypes = new ObservableCollection<ThreatDetectionActionType>();

            UpdateProperties();
        }

        #region IActivationAware

        /// <summary>
        /// Refreshes after subscribing, since changes made while inactive raised no handler here.
        /// </summary>
        public void Activate()
        {
            _applicationSettingsController.Changed += OnSettingsChanged;
            _protectionSettingsProvider.Changed += OnSettingsChanged;

            UpdateProperties();
        }

        /// <summary>
        /// Must pair with Activate: two Activate calls without a Deactivate add the handler twice,
        /// so each change would refresh twice.
        /// </summary>
        public void Deactivate()
        {
            _applicationSettingsController.Changed -= OnSettingsChanged;
            _protectionSettingsProvider.Changed -= OnSettingsChanged;
        }

        #endregion IActivationAware

        public bool HasAutomaticMode { get;  }

        public ObservableCollection<ThreatDetectionActionType> ThreatDetectionActionTypes { get; }

        public ThreatDetectionActionType ThreatDetectionActionType
        {
            get => _threatDetectionActionType;
            set
            {
                // Equal values return early, so re-selecting the current item writes nothing to
                // settings.
                if (_threatDetectionActionType == value)
                {
                    return;
                }

                // The accessor mutates the settings object in place and the lambda hands the same
                // instance back to Apply; the interactive flag used is the one cached at the last
                // refresh.
                _protectionSettingsProvider.Apply(s =>
                {
                    _threatDetectionActionTypeAccessors.SetThreatDetectionActionType(s, value, IsInteractiveModeOn);
                    return s;
                });

                // The backing field is updated only after the settings have been written.
                _threatDetectionActionType = value;
                RaisePropertyChanged(nameof(ThreatDetectionActionType));
            }
        }

        public ICommand SetDefaultThreatDetectionActionTypeCommand { get; private set; }

        public bool IsInteractiveModeOn { get; private set; }

        #region Private members

        /// <summary>
        /// Order matters: the offered list and the decoded type both depend on IsInteractiveModeOn.
        /// </summary>
        private void UpdateProperties()
        {
            UpdateIsInteractiveModeOn();
            UpdateThreatDetectionActionTypes();
            UpdateThreatDetectionActionType();
        }

        private void UpdateIsInteractiveModeOn()
        {
            IsInteractiveModeOn = _applicationSettingsController.GetSettings().UserInteraction.EnableInteractiveMode.Value;
            RaisePropertyChanged(nameof(IsInteractiveModeOn));
        }

        private void UpdateThreatDetectionActionTypes()
        {
            // Materialized so the lazy sequence is compared and added from one snapshot.
            var threatDetectionActionTypes = _threatDetectionActionTypesProvider.GetThreatDetectionActionTypes(IsInteractiveModeOn).ToArray();
            // An unchanged list is left alone, avoiding the reset notification that Clear would
            // raise.
            if (threatDetectionActionTypes.SequenceEqual(ThreatDetectionActionTypes))
            {
                return;
            }

            ThreatDetectionActionTypes.Clear();
            ThreatDetectionActionTypes.AddRange(threatDetectionActionTypes);
        }

        private void UpdateThreatDetectionActionType()
        {
            var solutionSettings = _protectionSettingsProvider.GetSettings();
            // Writes the backing field directly so a refresh never goes through the setter and
            // back into settings; an unhandled code in settings throws from the accessor.
            _threatDetectionActionType = _threatDetectionActionTypeAccessors.GetThreatDetectionActionType(solutionSettings, IsInteractiveModeOn);
            RaisePropertyChanged(nameof(ThreatDetectionActionType));
        }

        private void SetDefaultThreatDetectionActionType()
        {
            // Goes through the property setter so the choice is saved; First throws
            // InvalidOperationException if no choices are offered.
            ThreatDetectionActionType = ThreatDetectionActionTypes.First();
        }

        private void OnSettingsChanged(object sender, EventArgs args)
        {
            UpdateProperties();
        }

        #endregion Private members
    }
}
