using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack
{
    /// <summary>
    /// View model of the anti-tracking advanced settings page. It works on the nested transaction
    /// the settings page opens for it; Commit applies that transaction to the settings page's own
    /// transaction, which the settings page commits.
    /// </summary>
    public sealed class DoNotTrackAdvancedSettingsViewModel : BaseViewModel, ICommitableViewModel
    {
        private readonly ICommitableConfigurableValue<TaskSettings> _settings;

        public DoNotTrackAdvancedSettingsViewModel(
            ICommitableConfigurableValue<TaskSettings> settings,
            IDefferedChangesViewModel defferedChangesViewModel)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNull(defferedChangesViewModel, nameof(defferedChangesViewModel));
        }

        public bool HasUncommitedChanges => ((IConfigurableValue<TaskSettings>) _settings).HasChanges;

        public bool SaveInProgress => false;

        public void Commit() => _settings.Commit();
    }
}
