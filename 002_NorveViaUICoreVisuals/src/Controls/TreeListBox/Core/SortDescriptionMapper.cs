/*
 * Maps grid view columns to property names through the supplied dictionary, and reads an item's
 * value for a column from the displayed data storage by that property name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core
{
    public class SortDescriptionMapper
    {
        private readonly DisplayedDataStorage _displayedDataStorage;
        private readonly Dictionary<GridViewColumn, string> _columnToPropName;

        public SortDescriptionMapper(Dictionary<GridViewColumn, string> columnToPropName, DisplayedDataStorage displayedDataStorage)
        {
            _displayedDataStorage = displayedDataStorage;
            _columnToPropName = columnToPropName;
        }

        public string GetPropertyName(GridViewColumn col)
        {
            // An unmapped column throws KeyNotFoundException from the dictionary, as in GetValue;
            // ContainMapping checks this first.
            return _columnToPropName[col];
        }

        public object GetValue(GridViewColumn col, object obj)
        {
            return _displayedDataStorage.GetValue(obj, _columnToPropName[col]);
        }

        public bool ContainMapping(GridViewColumn col)
        {
            string propName;
            // A column mapped to a null or empty name counts as unmapped.
            return _columnToPropName.TryGetValue(col, out propName)
                    && !String.IsNullOrEmpty(propName);
        }
    }
}
