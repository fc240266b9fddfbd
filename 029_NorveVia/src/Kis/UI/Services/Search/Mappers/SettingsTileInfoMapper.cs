namespace NorveVia.Kis.UI.Services.Search.Mappers
{
    using System;
    using System.Collections.Generic;

    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.Settings.ViewModel;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Maps a settings tile to the navigation that opens its settings. The table holds the tiles
    /// whose settings pages the navigator opens for their callers (the scam-protection tiles); a
    /// tile not in it has no entry.
    /// </summary>
    public sealed class SettingsTileInfoMapper
    {
        private readonly Dictionary<SettingsTile, Action> _tiles;

        public SettingsTileInfoMapper(Lazy<ViewNavigator> viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator);

            _tiles = new Dictionary<SettingsTile, Action>
            {
                { SettingsTile.WebAntiVirus, () => viewNavigator.Value.ShowWebAntiVirusSettings() },
                { SettingsTile.SystemWatcher, () => viewNavigator.Value.ShowSystemWatcherSettings() },
            };
        }

        public Action GetNavigationAction(SettingsTile tileType) => _tiles[tileType];
    }
}
