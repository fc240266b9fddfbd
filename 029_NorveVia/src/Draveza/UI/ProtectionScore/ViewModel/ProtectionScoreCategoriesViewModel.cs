/*
 * Backs a page where the user picks which protection score problem categories to track. The
 * constructor snapshots the manager's current selection, builds one checkable item per supported
 * category, and sets up an apply command that is enabled only while the checked set differs from
 * that snapshot. While the page is shown, it follows the manager's SelectedCategoriesChanged event
 * so outside changes update the checkboxes. Applying writes the new selection and leaves for the
 * dashboard or the fulfillment page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Regions;
using System.Windows.Input;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.View;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Parts;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Core.Extensions;
using NorveVia.Kis.UI.ProtectionScore.Services;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel
{
    public sealed class ProtectionScoreCategoriesViewModel : BaseViewModel, INavigationAware
    {
        private readonly ProblemCategory[] _initiallySelectedCategories;
        private readonly ComponentTracer _tracer = ComponentTracer.Get("ProtectionScore");
        private readonly DelegateCommand _applyCommand;
        private readonly IProtectionScoreManager _protectionScoreManager;

        public ProtectionScoreCategoriesViewModel(IProtectionScoreManager protectionScoreManager, ViewNavigator viewNavigator)
        {
            _protectionScoreManager = protectionScoreManager.EnsureArgumentIsNotNull(nameof(protectionScoreManager));
            viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
            var selectedCategories = _protectionScoreManager.GetSelectedCategories();
            // This snapshot is never refreshed. It sets the initial check states and is the
            // baseline for the apply command's CanExecute.
            _initiallySelectedCategories = selectedCategories.Select(categoryInfo => categoryInfo.Category).ToArray();

            // Each item starts checked if its category is in the snapshot and receives
            // OnCategorySelectionChanged as its callback.
            Categories = _protectionScoreManager.SupportedCategories.Select(category =>
                new ProtectionScoreCategory(category, _initiallySelectedCategories.Contains(category), OnCategorySelectionChanged)).ToList().AsReadOnly();
            
            // CanExecute compares the checked categories, in SupportedCategories order, element by
            // element against the snapshot.
            _applyCommand = new DelegateCommand(() =>
            {
                var selectedCategories = Categories.Where(t => t.IsChecked).Select(t => t.Category).ToArray();

                _tracer.TraceInformation($"Protection Score :: Apply command execution was started. Selected categories are:\n{selectedCategories.Dump()}.");

                // Unsubscribing first keeps any SelectedCategoriesChanged raised by this write
                // from running ReLoadCategories on this page.
                _protectionScoreManager.SelectedCategoriesChanged -=  ReLoadCategories;
                _protectionScoreManager.SetSelectedCategories(selectedCategories);
                
                // Unchecking everything, for example, stores an empty selection and returns to the
                // dashboard, since there is nothing to fulfil.
                if (CollectionExtension.IsEmpty(selectedCategories))
                {
                    viewNavigator.ShowDashboard();
                }
                else
                {
                    viewNavigator.ShowProtectionScoreFulfillment();
                }
            }, () => !Categories.Where(c => c.IsChecked).Select(c => c.Category).SequenceEqual(_initiallySelectedCategories));
        }

        public IReadOnlyCollection<ProtectionScoreCategory> Categories { get; }

        public ICommand ApplyCommand => _applyCommand;

        public void OnNavigatedTo(NavigationContext context)
        {
            // This subscription is paired with the removal in OnNavigatedFrom, so the page reacts
            // only while it is shown.
            _protectionScoreManager.SelectedCategoriesChanged += ReLoadCategories;
        }

        public void OnNavigatedFrom(NavigationContext context)
        {
            // Removing the page from the region means a later visit builds a fresh view model and
            // a fresh snapshot.
            context.NavigationService.Region.RemoveView<ProtectionScoreCategoriesPage>();
            _protectionScoreManager.SelectedCategoriesChanged -= ReLoadCategories;
        }

        /// <summary>
        /// Returning true lets Prism reuse an existing instance for any navigation request.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        private void ReLoadCategories(IEnumerable<CategoryDescriptor> selectedCategories)
        {
            // This query is lazy, so it is re-enumerated for each item inside the UI callback.
            var targetCategories = selectedCategories.Select(categoryInfo => categoryInfo.Category);

            // The event may arrive off the UI thread, and the check states are bound to the view.
            Executers.InUiSync(() =>
            {
                Categories.ForEach(category => category.IsChecked = targetCategories.Contains(category.Category));
            });
        }
        private void OnCategorySelectionChanged(ProtectionScoreCategory changedCategory)
        {
            // Only a newly checked category is preinitialized. Unchecking one only re-evaluates
            // the apply command.
            if (changedCategory.IsChecked)
            {
                _protectionScoreManager.PreinitializeCategory(changedCategory.Category);
            }

            _applyCommand.RaiseCanExecuteChanged();
        }
    }
}
