/*
 * Supplies a sealed subclass whose parameterless constructor forwards GetStorage()'s result and
 * true to its base.
 */
using NorveVia.UI.Core.Visuals.Helpers;

namespace NorveVia.Kes.UI.Visuals.Helpers
{
    public sealed class TelsaviaUserRegistryStorageDecorator : CurrentUserRegistryStorageDecorator
    {
        public TelsaviaUserRegistryStorageDecorator() : base(GetStorage(), true) { }
    }
}
