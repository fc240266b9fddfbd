/*
 * Adds tile view models of type TTile to a caller-owned collection and activates them on the UI
 * dispatcher, resolving new tiles from the Unity container. CreateAndActivateAsync queues the work
 * at Loaded priority. A tile of the exact requested type already in the collection is reused,
 * while a new one gets the given order number. Tiles reporting themselves invisible are not
 * activated, and an invisible tile already present is removed. DeactivateAsync later deactivates
 * whatever tiles the supplied function returns, at Background priority.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Services.Factories
{
    public sealed class TileViewModelFactoryBase<TTile> where TTile : Shell.ViewModel.ITileViewModel
    {
        private readonly ComponentTracer _tracer;

        private readonly IUnityContainer _container;

        public TileViewModelFactoryBase(IUnityContainer unityContainer)
        {
            Guard.ArgumentIsNotNull(unityContainer, nameof(unityContainer));

            _tracer = ComponentTracer.Get("TileFactoryBase", this);

            _container = unityContainer;
        }

        public Task CreateAndActivateAsync(Type tileType, Collection<TTile> tilesCollection, int tilePosition, Action<TTile> onTileCreated = null)
        {
            Guard.ArgumentIsNotNull(tilesCollection, nameof(tilesCollection));

            return Executers.InUiAsync(() => CreateAndActivate(tileType, tilesCollection, tilePosition, onTileCreated), DispatcherPriority.Loaded);
        }

        private void CreateAndActivate(Type tileType, Collection<TTile> tilesCollection, int tilePosition, Action<TTile> onTileCreated)
        {
            // Matching is on exact runtime type, and SingleOrDefault throws if the collection
            // holds two tiles of that type.
            var tile = tilesCollection.SingleOrDefault(t => t.GetType() == tileType);

            var isTileAlreadyLoaded = tile != null;
            if (tile == null)
            {
                _tracer.TraceInformation($"Resolve {tileType.Name} tile");

                tile = (TTile)_container.Resolve(tileType);
                // The order number is set only on a newly resolved tile, so a reused tile keeps
                // its existing position.
                tile.OrderNumber = tilePosition;
            }

            var isTileVisible = tile.IsVisible;
            _tracer.TraceInformation($"Tile {tileType.Name} is visible: {isTileVisible}");

            if (!isTileVisible)
            {
                if (isTileAlreadyLoaded)
                {
                    tilesCollection.Remove(tile);
                    _tracer.TraceInformation($"Remove {tileType.Name} tile from collection because cant activate tile.");
                }

                return;
            }

            (tile as IActivationAware)?.Activate();

            // An existing tile is only re-activated here, so onTileCreated fires just for tiles
            // this call adds.
            if (isTileAlreadyLoaded)
            {
                return;
            }

            tilesCollection.Add(tile);
            _tracer.TraceInformation($"Add tile {tileType.Name} to collection {tilesCollection.GetType().Name}");

            onTileCreated?.Invoke(tile);
        }

        public void DeactivateAsync(Func<ICollection<TTile>> tileViewModels)
        {
            Executers.InUiAsync(() =>
            {
                // The collection is fetched inside the queued action, so it reflects the tiles
                // present when the dispatcher runs it.
                var tiles = tileViewModels();
                foreach (var t in tiles)
                {
                    (t as IActivationAware)?.Deactivate();
                }
            }, DispatcherPriority.Background);
        }
    }
}
