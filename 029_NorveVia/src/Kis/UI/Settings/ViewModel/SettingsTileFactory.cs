using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// One entry of a settings catalog: whether its tile is shown now, and how to build the tile.
    /// </summary>
    public sealed class SettingsTileFactory
    {
        public SettingsTileFactory(Func<bool> isVisible, Func<SettingsTileViewModel> create)
        {
            IsVisible = Guard.EnsureArgumentIsNotNull(isVisible, null, nameof(isVisible));
            Create = Guard.EnsureArgumentIsNotNull(create, null, nameof(create));
        }

        public Func<bool> IsVisible { get; }

        public Func<SettingsTileViewModel> Create { get; }
    }
}
