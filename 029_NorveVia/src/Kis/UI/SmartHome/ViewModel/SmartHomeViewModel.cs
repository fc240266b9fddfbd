/*
 * Builds the smart home screen's general tiles when the view is activated and removes them when it
 * is deactivated, and also exposes a license warning view model for the smart home feature. On
 * Activate, the tile types from SmartHomeTilesMapper are passed one at a time to the tile factory,
 * which fills GeneralTiles. On Deactivate, the same factory gets access to that collection so it
 * can deactivate the tiles.
 */
namespace NorveVia.Kis.UI.SmartHome.ViewModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using NorveVia.Kis.UI.Common.Statistics;
    using NorveVia.Kis.UI.Services.Factories;
    using NorveVia.Kis.UI.Shell.ViewModel;
    using NorveVia.Kis.UI.SmartHome.Services;
    using NorveVia.Platform.UI.Settings.ViewModel;
    using NorveVia.UI.Common;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    /// <summary>
    /// Represents the view model for the main view of the application in the smart home mode.
    /// </summary>
    [UiEventStatistics(Send = Send.Never)]
    public sealed class SmartHomeViewModel : BaseViewModel, IActivationAware
    {
        private readonly SmartHomeTilesMapper _smartHomeTilesMapper;
        private readonly TileViewModelFactoryBase<ITileViewModel> _tilesViewModelFactory;
        /// <summary>
        /// The tile factory fills this during Activate; the class never adds tiles itself, and the
        /// collection starts empty.
        /// </summary>
        public ObservableCollection<ITileViewModel> GeneralTiles { get; } = [];

        public LicenseWarningViewModelBase LicenseWarningViewModel
        {
            get;
        }

        /// <summary>
        /// A constructor for <see cref="SmartHomeViewModel"/>.
        /// </summary>
        /// <param name="smartHomeTilesMapper">An instance of <see cref="SmartHomeTilesMapper"/>.</param>
        /// <param name="statusBarFactory">An instance of <see cref="TileViewModelFactoryBase{T}"/>.</param>
        /// <param name="licenseWarningViewModelFactory">An instance of <see cref="LicenseWarningViewModelFactory"/>.</param>
        public SmartHomeViewModel(
            SmartHomeTilesMapper smartHomeTilesMapper,
            TileViewModelFactoryBase<ITileViewModel> statusBarFactory,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory)
        {
            _smartHomeTilesMapper  = smartHomeTilesMapper.EnsureIsNotNull(nameof(smartHomeTilesMapper));
            _tilesViewModelFactory = statusBarFactory.EnsureIsNotNull(nameof(statusBarFactory));

            // Created once for each view model and tied to the smart home feature identifier.
            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(Platform.UI.Shell.Services.FeatureId.SmartHome);
        }

        /// <inheritdoc />
        public void Activate()
        {
            // Converted to an array so the index passed below counts positions in one fixed
            // sequence.
            Type[] tileTypes = _smartHomeTilesMapper.GeneralTilesTypes().ToArray();

            for (int i = 0; i < tileTypes.Length; i++)
            {
                Type tileType = tileTypes[i];
                // The loop index is passed with the target collection, so with three mapped types
                // the factory receives positions 0, 1 and 2.
                _tilesViewModelFactory.CreateAndActivateAsync(tileType, GeneralTiles, i);
            }
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            // Hands the factory a delegate that returns GeneralTiles rather than the collection
            // itself.
            _tilesViewModelFactory.DeactivateAsync(() => GeneralTiles);
        }
    }
}
