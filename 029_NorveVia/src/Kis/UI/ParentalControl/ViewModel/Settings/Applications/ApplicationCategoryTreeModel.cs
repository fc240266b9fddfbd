/*
 * Builds and maintains the two-level tree of application categories and application items for one
 * user's parental-control application settings. The constructor loads every category and
 * application from the settings controller. Each application is placed under each category it
 * lists, or under a custom-applications category when it lists none. That custom category is
 * created lazily, appended to the roots on first use, and dropped again when its last item is
 * removed. The tree control reads the structure through Roots and GetChildren, and selecting an
 * application expands the category that holds it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public sealed class ApplicationCategoryTreeModel : BaseViewModel, ITreeModel
    {
        private readonly string _userId;
        private readonly ApplicationSettingsController _applicationSettingsController;
        private CustomApplicationsCategory _customApplicationCategory;
        private ApplicationItem _selectedApplication;
        private readonly ViewNavigator _viewNavigator;

        public ApplicationCategoryTreeModel(
            ApplicationSettingsController applicationSettingsController, ViewNavigator viewNavigator, string userId)
        {
            Guard.ArgumentIsNotNull(applicationSettingsController, null, nameof(applicationSettingsController));
            Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty", nameof (userId));

            _userId = userId;
            _applicationSettingsController = applicationSettingsController;
            _viewNavigator = viewNavigator;

            var categories = _applicationSettingsController.GetAllCategories(_userId);
            // Categories have to exist before applications are added, because each application is
            // matched to an already loaded category by GUID.
            ApplicationCategories = new ObservableCollection<ApplicationCategory>(
                categories.Select(category => new ApplicationCategory(
                                      category, _applicationSettingsController, _userId)));

            // Runs after ApplicationCategories is assigned, since placing applications looks
            // categories up in it and may append the custom category to it.
            AddApplicationsToCategoriesTree(_applicationSettingsController.GetAllApplications(_userId));
        }

        public ObservableCollection<ApplicationCategory> ApplicationCategories { get; private set; }
        public ApplicationItem SelectedApplication
        {
            get => _selectedApplication;
            set
            {
                // The value is stored even when it is null; only a non-null selection triggers
                // expansion.
                _selectedApplication = value;
                if (_selectedApplication == null)
                {
                    return;
                }

                ExpandCategoryWithSelectedApplication(_selectedApplication);
            }
        }

        #region Private methods
        private void ExpandCategoryWithSelectedApplication(ApplicationItem application)
        {
            // Matching is by Id, so when the same application sits in several categories, the
            // first of them in root order is the one expanded.
            var expandableCategory = FindCategoryContainsApplication(ApplicationCategories, application);
            if (expandableCategory == null)
            {
                return;
            }

            expandableCategory.IsExpanded = true;
        }
        #endregion

        #region ITreeModel interface
        public IEnumerable Roots
        {
            get
            {
                Guard.ArgumentIsNotNull(ApplicationCategories, null, nameof (ApplicationCategories));
                return ApplicationCategories;
            }
        }

        public IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent, null, nameof (parent));
            // Categories return their live Applications collection, items are leaves with no
            // children, and any other node type throws UnexpectedValueException.
            switch (parent)
            {
                case ApplicationCategory appCategory:
                    Guard.IsNotNull(appCategory.Applications, "appCategory.Applications != null", "appCategory.Applications");
                    return appCategory.Applications;
                case ApplicationItem _:
                    return Enumerable.Empty<object>();
                default:
                    throw new UnexpectedValueException(parent, null, nameof (parent));
            }
        }
        #endregion

        #region Public methods
        public ApplicationItem AddNewApplicationToCategoriesTree(
            Platform.NativeInterop.Eka.Cf.ParentalControl.Application application)
        {
            // Every category the application lists gets its own item. Only the item for the first
            // listed category is returned, or the custom-category item when the application lists
            // none.
            var addedApplicationsToTree = AddApplicationToCategoriesTree(application).ToList();
            return addedApplicationsToTree.FirstOrDefault();
        }

        public ApplicationItem AddNewApplicationToCustomCategory(
            Platform.NativeInterop.Eka.Cf.ParentalControl.Application application)
        {
            // Reading CustomApplicationCategory creates the category and adds it to the roots if
            // it does not exist yet.
            return AddApplicationToCategory(application, CustomApplicationCategory);
        }

        public void RemoveCustomApplicationItem(CustomApplicationItem item)
        {
            Guard.ArgumentIsNotNull(item, null, nameof (item));
            Guard.IsNotNull(_customApplicationCategory, "_customApplicationCategory must be not null.", "_customApplicationCategory");

            _customApplicationCategory.Applications.Remove(item);

            // Once the last custom item is gone, the category leaves the roots and the field is
            // cleared, so the next custom addition creates a fresh category.
            if (!_customApplicationCategory.Applications.Any())
            {
                ApplicationCategories.Remove(_customApplicationCategory);
                _customApplicationCategory = null;
            }

            // The controller is asked to remove the application only after the tree has been
            // updated.
            _applicationSettingsController.RemoveApplication(item, _userId);
        }

        public ApplicationItem FindApplication(string applicationPath)
        {
            foreach (var existingCategory in ApplicationCategories)
            {
                // Paths are compared with ordinal string equality, so a difference in case or
                // separators does not match; the first hit in root order is returned, or null when
                // nothing matches.
                var application =
                    existingCategory.Applications.FirstOrDefault(app => app.Application.Path == applicationPath);

                if (application != null)
                {
                    return application;
                }
            }

            return null;
        }
        #endregion

        #region Private methods
        private void AddApplicationsToCategoriesTree(IEnumerable<Platform.NativeInterop.Eka.Cf.ParentalControl.Application> applications)
        {
            foreach (var application in applications)
            {
                AddApplicationToCategoriesTree(application);
            }
        }

        private IEnumerable<ApplicationItem> AddApplicationToCategoriesTree(Platform.NativeInterop.Eka.Cf.ParentalControl.Application application)
        {
            if (!application.Categories.Any())
            {
                // An application with no categories yields exactly one item, in the custom
                // category.
                return new[] {AddApplicationToCategory(application, CustomApplicationCategory)};
            }
            else
            {
                var categoryItems = new List<ApplicationItem>();
                // Each listed category gets a separate item wrapping the same application object,
                // so one application can appear several times in the tree.
                foreach (var categoryGuid in application.Categories)
                {
                    var existingCategory = FindCategory(ApplicationCategories, categoryGuid);
                    // Every category GUID an application lists is expected to be among the
                    // categories loaded in the constructor.
                    Guard.IsNotNull(existingCategory, "existingCategory must be not null.", "existingCategory");
                    categoryItems.Add(AddApplicationToCategory(application, existingCategory));
                }
                return categoryItems;
            }
        }

        private ApplicationItem AddApplicationToCategory(
            Platform.NativeInterop.Eka.Cf.ParentalControl.Application application,
            ApplicationCategory category)
        {
            // The item type follows the category: custom categories get CustomApplicationItem,
            // which is the type RemoveCustomApplicationItem takes.
            var applicationItem = category is CustomApplicationsCategory
                                      ? new CustomApplicationItem(application, category, _applicationSettingsController, _viewNavigator, _userId)
                                      : new ApplicationItem(application, category, _applicationSettingsController, _viewNavigator, _userId);
            category.Applications.Add(applicationItem);
            return applicationItem;
        }

        private static ApplicationCategory FindCategory(
            IEnumerable<ApplicationCategory> categories,
            Platform.NativeInterop.Eka.Cf.ParentalControl.ApplicationCategoryId categoryId)
        {
            // Compares each category's Guid with the CategoryId carried by the native category id.
            return categories.FirstOrDefault(category => category.Guid.Equals(categoryId.CategoryId));
        }

        private static ApplicationCategory FindCategoryContainsApplication(
            IEnumerable<ApplicationCategory> categories, ApplicationItem application)
        {
            return categories.FirstOrDefault(category => category.Applications.Any(app => app.Id == application.Id));
        }

        /// <summary>
        /// Reading this has a side effect. The first read after construction, or after the custom
        /// category was emptied, creates the category and appends it as the last root.
        /// </summary>
        private CustomApplicationsCategory CustomApplicationCategory
        {
            get
            {
                if (_customApplicationCategory != null)
                {
                    return _customApplicationCategory;
                }

                _customApplicationCategory = new CustomApplicationsCategory(_applicationSettingsController, _userId);
                ApplicationCategories.Add(_customApplicationCategory);
                return _customApplicationCategory;
            }
        }
        #endregion
    }
}
