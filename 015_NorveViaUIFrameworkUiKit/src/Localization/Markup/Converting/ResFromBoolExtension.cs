/*
 * Exposes two entries of an inner ResFromCollectionExtension's collection, keyed by
 * ResourceCollection.True and ResourceCollection.False, as settable properties, and sends every
 * lookup through that inner extension.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    public sealed class ResFromBoolExtension : ResFromSourceExtension
    {
        /// <summary>
        /// Created with each instance; the inner extension builds its collection on first access.
        /// </summary>
        private readonly ResFromCollectionExtension _resources = new ResFromCollectionExtension();

        public object True
        {
            // Checks Contains first, so an unset entry reads as null.
            get => _resources.Collection.Contains(ResourceCollection.True) ?
                        _resources.Collection[ResourceCollection.True] :
                        null;
            set => _resources.Collection[ResourceCollection.True] =
                value;
        }

        public object False
        {
            get => _resources.Collection.Contains(ResourceCollection.False) ?
                        _resources.Collection[ResourceCollection.False] :
                        null;
            set => _resources.Collection[ResourceCollection.False] =
                value;
        }


        public override object GetResource(object key)
        {
            // The key is checked against null before the inner lookup.
            Guard.ArgumentIsNotNull(key, null, nameof(key));
            return _resources.GetResource(key);
        }
    }
}
