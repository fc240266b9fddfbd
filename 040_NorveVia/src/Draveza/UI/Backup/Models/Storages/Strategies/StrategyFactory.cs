/*
 * Turns a storage State into a new strategy for one fixed Storage, using four injected delegates,
 * one per state.
 */
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using System;

using NorveVia.Kis.UI.Backup.Models.Storages;
namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies
{
    public sealed class StrategyFactory
    {
        private readonly Storage _storage;
        private readonly Func<Storage, CreatingStrategy> _creatingStrategyFactory;
        private readonly Func<Storage, DisconnectedStrategy> _disconnectedStrategyFactory;
        private readonly Func<Storage, DeletedStrategy> _deletedStrategyFactory;
        private readonly Func<Storage, RealStrategy> _realStrategyFactory;

        public StrategyFactory(
            Storage storage,
            Func<Storage, CreatingStrategy> creatingStrategyFactory,
            Func<Storage, DisconnectedStrategy> disconnectedStrategyFactory,
            Func<Storage, DeletedStrategy> deletedStrategyFactory,
            Func<Storage, RealStrategy> realStrategyFactory)
        {
            // Every delegate is required, so Create never has to check for a missing factory.
            _storage = Guard.EnsureArgumentIsNotNull(storage, nameof(storage));
            _creatingStrategyFactory = Guard.EnsureArgumentIsNotNull(creatingStrategyFactory, nameof(creatingStrategyFactory));
            _disconnectedStrategyFactory = Guard.EnsureArgumentIsNotNull(disconnectedStrategyFactory, nameof(disconnectedStrategyFactory));
            _deletedStrategyFactory = Guard.EnsureArgumentIsNotNull(deletedStrategyFactory, nameof(deletedStrategyFactory));
            _realStrategyFactory = Guard.EnsureArgumentIsNotNull(realStrategyFactory, nameof(realStrategyFactory));
        }

        /// <summary>
        /// Each call builds a new strategy instance. For example, Create(State.Disconnected)
        /// returns _disconnectedStrategyFactory(_storage).
        /// </summary>
        public IStorageStrategy Create(State state)
        {
            switch (state)
            {
                case State.Creating: return _creatingStrategyFactory.Invoke(_storage);
                case State.Disconnected: return _disconnectedStrategyFactory.Invoke(_storage);
                case State.Deleted: return _deletedStrategyFactory.Invoke(_storage);
                case State.Real: return _realStrategyFactory.Invoke(_storage);
                // Any other State value throws instead of returning null.
                default: throw new UnexpectedValueException(state);
            }
        }
    }
}
