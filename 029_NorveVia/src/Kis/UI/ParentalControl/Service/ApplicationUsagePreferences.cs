/*
 * Keeps the expanded or collapsed state of application usage report categories, matched by
 * category id. The state can be copied out of one collection of categories and restored into
 * another. Also records the Program Files folder as the default location for adding applications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Applications;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public class ApplicationUsagePreferences
    {
        private class ApplicationUsageCategoryState
        {
            public Guid CategoryId { get; set; }
            public bool IsExpanded { get; set; }
        }

        public string AddApplicationDefaultFolder { get; private set; }
        /// <summary>
        /// States build up across exports and are never removed. A category that disappears keeps
        /// its last saved state and gets it back if it reappears.
        /// </summary>
        private readonly List<ApplicationUsageCategoryState> _categoryStates = new List<ApplicationUsageCategoryState>();

        public ApplicationUsagePreferences()
        {
            AddApplicationDefaultFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        public void ExportApplicationUsageReportPreferences(ObservableCollection<ApplicationUsageCategory> categories)
        {
            Guard.ArgumentIsNotNull(categories);

            foreach (ApplicationUsageCategory category in categories)
            {
                // The lookup is a linear search, so an export or import costs categories times
                // saved states. If the input holds the same CategoryId twice, the later item's
                // IsExpanded wins.
                ApplicationUsageCategoryState categoryState = _categoryStates.FirstOrDefault(state => state.CategoryId == category.CategoryId);
                if (categoryState == null)
                {
                    _categoryStates.Add(new ApplicationUsageCategoryState { CategoryId = category.CategoryId, IsExpanded = category.IsExpanded });
                }
                else
                {
                    categoryState.IsExpanded = category.IsExpanded;
                }
            }
        }

        public void ImportApplicationUsageReportPreferences(ObservableCollection<ApplicationUsageCategory> categories)
        {
            Guard.ArgumentIsNotNull(categories);

            foreach (ApplicationUsageCategory category in categories)
            {
                ApplicationUsageCategoryState categoryState = _categoryStates.FirstOrDefault(state => state.CategoryId == category.CategoryId);

                // A category with no saved state keeps the IsExpanded value it already has.
                if (categoryState == null) continue;

                category.IsExpanded = categoryState.IsExpanded;
            }
        }
    }
}
