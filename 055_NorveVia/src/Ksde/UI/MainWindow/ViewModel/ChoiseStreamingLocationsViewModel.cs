using System;
using System.Windows.Input;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// Location picker of the streaming region page: the chosen service's regions, and the
    /// confirmed choice.
    /// </summary>
    public sealed class ChoiseStreamingLocationsViewModel : InteractionObject
    {
        private readonly Action _confirmed;

        public ChoiseStreamingLocationsViewModel(BulkObservableCollection<RegionViewModel> regions, Action confirmed)
        {
            Regions = Guard.EnsureArgumentIsNotNull(regions, nameof(regions));
            _confirmed = Guard.EnsureArgumentIsNotNull(confirmed, nameof(confirmed));
            SelectCommand = new DelegateCommand<RegionViewModel>(OnLocationSelected);
        }

        public BulkObservableCollection<RegionViewModel> Regions { get; }

        /// <summary>
        /// Takes the picked region as its parameter.
        /// </summary>
        public ICommand SelectCommand { get; }

        /// <summary>
        /// The region the user picked; null until then.
        /// </summary>
        public RegionViewModel ChoiseStreamingLocations { get; private set; }

        /// <summary>
        /// The caller reads the choice while the interaction is still raised, so it is told before
        /// the interaction is handled.
        /// </summary>
        private void OnLocationSelected(RegionViewModel region)
        {
            if (region == null)
            {
                return;
            }

            ChoiseStreamingLocations = region;
            RaisePropertyChanged(nameof(ChoiseStreamingLocations));
            _confirmed();
            Handle();
        }
    }
}
