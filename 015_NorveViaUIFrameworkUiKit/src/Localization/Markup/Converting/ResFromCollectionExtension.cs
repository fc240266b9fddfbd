/*
 * Looks up keyed items in a collection that is created on first use. Before returning an item, it
 * passes the collection's ParamsCollection down to nested items that have no parameters yet:
 * LocExtension items, the True and False values of a ResFromBoolExtension, and the collection of a
 * nested ResFromCollectionExtension. Parameters that are already set are never replaced.
 */
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    public class ResFromCollectionExtension : ResFromSourceExtension
    {
        private ResourceCollection _resourceCollection;
        public ResourceCollection Collection
        {
            // Setting null is allowed; the next read then creates a new empty collection.
            get => _resourceCollection ?? (_resourceCollection = new ResourceCollection());
            set => _resourceCollection = value;
        }

        public override object GetResource(object key)
        {
            var resource = GetResourceItem(key);

            if (resource is LocExtension locExtension)
            {
                // This changes the stored instance itself, so later lookups of the same key return
                // it with the parameters already set.
                TrySetParamsToLocExtension(locExtension);
                return locExtension;
            }

            if (resource is ResFromBoolExtension resFromBoolExtension)
            {
                // A value that is not a LocExtension becomes null through the cast, and
                // TrySetParamsToLocExtension ignores null.
                TrySetParamsToLocExtension(resFromBoolExtension.True as LocExtension);
                TrySetParamsToLocExtension(resFromBoolExtension.False as LocExtension);
                return resFromBoolExtension;
            }

            if (resource is ResFromCollectionExtension resFromCollectionExtension)
            {
                // Only the nested collection's parameters are filled here; its own LocExtension
                // items receive them later, when its GetResource runs.
                if (resFromCollectionExtension.Collection.ParamsCollection == null)
                {
                    resFromCollectionExtension.Collection.ParamsCollection = Collection.ParamsCollection;
                }
            }

            // Items of any other type, and null, are returned unchanged.
            return resource;
        }

        private void TrySetParamsToLocExtension(LocExtension locExtension)
        {
            if (locExtension == null || Collection.ParamsCollection == null)
            {
                return;
            }

            // Once set, parameters are kept, so the first collection to assign them wins.
            if (locExtension.Params != null)
            {
                return;
            }

            locExtension.Params = Collection.ParamsCollection;
        }

        private object GetResourceItem(object key) => Collection.GetResourceItem(key);
    }
}
