/*
 * Event data carrying a sequence of resource Uris; the constructor stores the sequence only after
 * passing it through a guard call.
 */
namespace NorveVia.UI.Framework.UiKit.Localization.Resources
{
    using System;
    using System.Collections.Generic;
    using Guards;

    public sealed class ResourcesLoadedEventArgs : EventArgs
    {
        public ResourcesLoadedEventArgs(IEnumerable<ResourceUri> resources) => this.Resources = Guard.EnsureArgumentIsNotNull(resources, null, nameof(resources));
        public IEnumerable<ResourceUri> Resources { get; }
    }
}
