using System;
using System.Collections.Generic;
using System.Globalization;
using NorveVia.UI.Core.Visuals.PersistentStorage;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core
{
    /// <summary>
    /// Settings collection for GridColumn.
    /// Settings can be default or loaded from user's storage.
    /// </summary>
    public sealed class GridColumnSettingsCollection
    {
        private readonly UserGridColumnPersistentStorage _userPersistentStorage;
        private readonly string _viewName;
        /// <summary>
        /// Keyed by column index. Every index passed to GetDefaultSettings or GetColumnSettings
        /// needs an entry, or the lookup throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<int, UserGridColumnSettings> _defaultSettings;

        /// <summary>
        /// Initializes a new instance of the GridColumnSettingsCollection class.
        /// </summary>
        /// <param name="viewName">View name for user persistence storage</param>
        /// <param name="defaultSettings">Default settings collection</param>
        /// <param name="userPersistenceStorage">User persistent storage</param>
        public GridColumnSettingsCollection(
            string viewName,
            Dictionary<int, UserGridColumnSettings> defaultSettings,
            UserGridColumnPersistentStorage userPersistenceStorage)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(viewName, "viewName must not be null or white space");
            Guard.ArgumentIsNotNull(defaultSettings);
            Guard.ArgumentIsNotNull(userPersistenceStorage);

            _viewName = viewName;
            _defaultSettings = defaultSettings;
            _userPersistentStorage = userPersistenceStorage;
        }

        /// <summary>
        /// Gets default colomun settings.
        /// </summary>
        /// <param name="colIndex">Column index</param>
        /// <returns>Column settings</returns>
        public UserGridColumnSettings GetDefaultSettings(int colIndex)
        {
            return _defaultSettings[colIndex];
        }

        /// <summary>
        /// Restore all columns settings to default.
        /// </summary>
        public void RestoreDefault()
        {
            // Writes each default into user storage. Stored columns that have no default entry are
            // left as they are.
            foreach (var setting in _defaultSettings)
            {
                SetColumnSettings(setting.Key, setting.Value);
            }
        }

        /// <summary>
        /// Get settings of the column.
        /// </summary>
        /// <param name="colIndex">Column index</param>
        /// <returns>Column settings</returns>
        public UserGridColumnSettings GetColumnSettings(int colIndex)
        {
            // The storage key is the index in invariant culture, e.g. column 3 becomes "3", under
            // this view's name.
            var colName = colIndex.ToString(CultureInfo.InvariantCulture);
            // The default is looked up before storage is reached, so an unknown index throws even
            // if storage holds settings for it.
            return _userPersistentStorage.GetColumnSettings(_viewName, colName, _defaultSettings[colIndex]);
        }

        /// <summary>
        /// Set column settings.
        /// </summary>
        /// <param name="colIndex">Column index</param>
        /// <param name="settings">Column settings</param>
        public void SetColumnSettings(int colIndex, UserGridColumnSettings settings)
        {
            Guard.ArgumentIsNotNull(settings);

            var colName = colIndex.ToString(CultureInfo.InvariantCulture);
            _userPersistentStorage.SetColumnSettings(_viewName, colName, settings);
        }

        /// <summary>
        /// Update column settings.
        /// </summary>
        /// <param name="colIndex">Column index</param>
        /// <param name="action">Update action</param>
        public void UpdateColumnSettings(int colIndex, Action<UserGridColumnSettings> action)
        {
            Guard.ArgumentIsNotNull(action);

            // Read-modify-write: the action has to change the returned settings object in place,
            // because that same object is written back.
            var settings = GetColumnSettings(colIndex);
            action.Invoke(settings);
            SetColumnSettings(colIndex, settings);
        }
    }
}
