/*
 * Event data that carries the region an event concerns; the constructor rejects a null region.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    public sealed class RegionEventArgs : EventArgs
    {
        internal RegionEventArgs(Region region)
        {
            Region = Guard.EnsureArgumentIsNotNull(region);
        }

        public Region Region { get; }
    }
}
