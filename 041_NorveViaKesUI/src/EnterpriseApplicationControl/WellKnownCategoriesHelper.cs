using System.Collections.Generic;

namespace NorveVia.Kes.UI.EnterpriseApplicationControl
{
    /// <summary>
    /// The product's well-known application categories, whose names the UI localizes itself
    /// ("KlCategory_" + the member name). No file gives their ids, so the table is empty and no
    /// category counts as well known until they are known: a category then shows the name it
    /// carries.
    /// </summary>
    public enum WellKnownCategory
    {
    }

    public static class WellKnownCategoriesHelper
    {
        private static readonly Dictionary<string, WellKnownCategory> Categories = new Dictionary<string, WellKnownCategory>();

        public static bool IsWellKnownCategory(string id) => id != null && Categories.ContainsKey(id);

        public static WellKnownCategory GetWellKnownCategory(string id) => Categories[id];
    }
}
