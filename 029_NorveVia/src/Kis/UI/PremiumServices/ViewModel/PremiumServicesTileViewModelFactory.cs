/*
 * Creates, activates and sorts the premium service tiles on the UI thread. CreateAndActivateAsync
 * walks the tile types given by the mapper. For each type it reuses a matching instance from
 * tileCollection or resolves a new one from the container, refreshes it with the current premium
 * features, and adds newly visible tiles to the full collection and to either the first or the
 * second part. DeactivateAsync queues deactivation of whatever tiles its callback returns. Both
 * methods return before their work runs, because each only queues an action on the UI dispatcher.
 */
namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Threading;

    using NorveVia.Kis.UI.PremiumServices.Service;
    using NorveVia.Kis.UI.PremiumServices.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Threading.Executing;

    public sealed class PremiumServicesTileViewModelFactory
    {
        /// <summary>
        /// Visible tiles of these five types go to firstPartTiles, and every other visible type
        /// goes to secondPartTiles. Membership is checked by the exact type taken from the mapper.
        /// </summary>
        private static readonly ISet<Type> _firstPartViewModels = new HashSet<Type>
        {
            typeof(PremiumCompromisedBankCardTileViewModel),
            typeof(PremiumZalsalioViewModel),
            typeof(PremiumRemoteControlDetectionViewModel),
            typeof(PremiumAntiFingerprintingTileViewModel),
            typeof(PremiumCheckPhoneNumberViewModel),
        };
        private readonly IUnityContainer _container;
        private readonly PremiumServiceTilesMapper _premiumTilesMapper;

        public PremiumServicesTileViewModelFactory(
            IUnityContainer unityContainer,
            PremiumServiceTilesMapper premiumTilesMapper)
        {
            _container = Guard.EnsureArgumentIsNotNull(unityContainer);
            _premiumTilesMapper = Guard.EnsureArgumentIsNotNull(premiumTilesMapper);
        }

        public void CreateAndActivateAsync(
            ObservableCollection<PremiumViewModelBase> tileCollection,
            ObservableCollection<PremiumViewModelBase> firstPartTiles,
            ObservableCollection<PremiumViewModelBase> secondPartTiles,
            Func<PremiumFeatures> getPremium,
            Action postAsyncOperationAction = null)
        {
            Guard.ArgumentIsNotNull(tileCollection);
            Guard.ArgumentIsNotNull(firstPartTiles);
            Guard.ArgumentIsNotNull(secondPartTiles);
            Guard.ArgumentIsNotNull(getPremium);
            Executers.InUiAsync(
                priority: DispatcherPriority.Loaded,
                action: () =>
                {
                    // Tiles already in tileCollection are activated and updated again on each
                    // call, but this method never adds, removes or deactivates them, whatever
                    // their visibility.
                    foreach (var tileViewModelType in _premiumTilesMapper.GetGeneralTilesTypes())
                    {
                        // Matches by exact runtime type. SingleOrDefault throws if tileCollection
                        // holds two tiles of that type.
                        var tileViewModel = tileCollection.SingleOrDefault(t => t.GetType() == tileViewModelType)
                                            ?? (PremiumViewModelBase)_container.Resolve(tileViewModelType);
                        tileViewModel.Activate();
                        // getPremium is called once per tile, so each tile gets the features
                        // current at its turn in the loop; a null result is rejected by the guard.
                        var features = getPremium();
                        Guard.IsNotNull(features, "features is null");
                        tileViewModel.UpdatePremiumFeatures(features);
                        // Visibility is checked only after the features update. A new tile that is
                        // not visible stays out of all three collections and is deactivated again.
                        if (tileViewModel.IsVisible && !tileCollection.Contains(tileViewModel))
                        {
                            tileCollection.Add(tileViewModel);
                            if (_firstPartViewModels.Contains(tileViewModelType))
                            {
                                firstPartTiles.Add(tileViewModel);
                            }
                            else
                            {
                                secondPartTiles.Add(tileViewModel);
                            }
                        }
                        else if (!tileViewModel.IsVisible && !tileCollection.Contains(tileViewModel))
                        {
                            tileViewModel.Deactivate();
                        }
                    }

                    // Runs inside the same queued action, after every tile type has been handled.
                    postAsyncOperationAction?.Invoke();
                });
        }

        /// <summary>
        /// The callback is invoked only when the queued action runs at Background priority, so the
        /// tiles it deactivates are those its collections hold at that moment, not at the time of
        /// the call.
        /// </summary>
        public void DeactivateAsync<TTileViewModel>(Func<IList<TTileViewModel>> tileViewModels) where TTileViewModel : PremiumViewModelBase
        {
            Guard.ArgumentIsNotNull(tileViewModels);
            Executers.InUiAsync(priority: DispatcherPriority.Background, action: () =>
            {
                var viewModels = tileViewModels();

                foreach (var tileViewModel in viewModels)
                {
                    tileViewModel.Deactivate();
                }
            });
        }
    }
}
