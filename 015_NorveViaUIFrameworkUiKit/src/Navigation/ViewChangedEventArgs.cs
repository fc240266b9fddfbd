/*
 * Event data naming the region whose view changed, with its previous and new views, either of
 * which may be null; the constructor rejects a null or empty region name.
 */
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.UI.Framework.UiKit.Navigation;

public sealed class ViewChangedEventArgs : EventArgs
{
    internal ViewChangedEventArgs(string regionName, RegionView? oldView, RegionView? newView)
    {
        RegionName = regionName.EnsureArgumentIsNotNullOrEmpty();
        OldView = oldView;
        NewView = newView;
    }

    public string RegionName { get; }

    public RegionView? OldView { get; }

    public RegionView? NewView { get; }
}
