/*
 * Drives the page that edits one problem category of the protection score. It keeps that
 * category's features split into an accounted list and an ignored list, and offers a command that
 * jumps to another selected category that is still unfinished. When OnSelectedCategoriesChanged
 * runs, both lists are rebuilt from SelectedCategoriesInternal. When OnFeatureStateChanged runs, a
 * single feature is moved between the lists. List changes run through Executers.InUiSync and then
 * refresh the next-category target, which re-evaluates whether GoEditNextCategory can run.
 * Ignoring a feature shared by two or more selected categories first goes through
 * ConfirmFeatureIgnoranceRequest.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Base;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Enums;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Parts;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Migration.ViewModel.Factories;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.UI.Common;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel
{
    public sealed class ProtectionScoreCategoryConfigurationViewModel : ProtectionScoreConfigurationBaseViewModel
    {
        public ProtectionScoreCategoryConfigurationViewModel(
            IProtectionScoreManager protectionScoreManager,
            IProtectionScoreViewLauncher viewLauncher,
            IProtectionLevelProvider protectionLevelProvider,
            ProtectionLevelViewModel protectionLevelViewModel,
            ExtendProtectionPromoViewModelFactory extendProtectionPromoViewModelFactory,
            ProblemCategory currentCategory)
            : base(
                  protectionScoreManager,
                  viewLauncher,
                  protectionLevelProvider,
                  protectionLevelViewModel,
                  extendProtectionPromoViewModelFactory)
        {
            CurrentCategory = currentCategory;
            // This runs before GoEditNextCategory is assigned, so the null-conditional cast in
            // UpdateNextUncompletedCategory skips RaiseCanExecuteChanged on this first call. The
            // command's can-execute predicate reads the field set here.
            UpdateNextUncompletedCategory();
            
            GoEditNextCategory = new DelegateCommand(() =>
            {
                // The can-execute predicate below is false whenever no other unfinished category
                // exists, so this return only guards a call made without checking CanExecute.
                if (_nextUncompletedCategory == null)
                {
                    return;
                }

                // Changing CurrentCategory does not refresh the lists by itself. The page
                // reactivation and the completion refresh follow, and that refresh recomputes the
                // next category with the new current one excluded.
                CurrentCategory = _nextUncompletedCategory.Value;
                RaisePropertyChanged(nameof(CurrentCategory));
                ReActivatePage();
                UpdateNotificationsVisibility();
            },
            () => _nextUncompletedCategory != null);
        }

        /// <summary>
        /// Current category
        /// </summary>
        public ProblemCategory CurrentCategory { get; private set; }

        /// <summary>
        /// Collection of the features with retained state
        /// </summary>
        public ObservableCollection<ProtectionScoreCategoryFeature> AccountedFeatures { get; private set; } = new ObservableCollection<ProtectionScoreCategoryFeature>();

        /// <summary>
        /// Collection of ignored features
        /// </summary>
        public ObservableCollection<ProtectionScoreCategoryFeature> IgnoredFeatures { get; private set; } = new ObservableCollection<ProtectionScoreCategoryFeature>();

        /// <summary>
        /// Information about category completion
        /// </summary>
        public CategoryCompletionState CategoryCompletion
        {
            get => _categoryCompletionState;
            private set => SetProperty(ref _categoryCompletionState, value);
        }

        /// <summary>
        /// If any features were ignored
        /// </summary>
        public bool HasIgnoredFeatures => IgnoredFeatures.Any();

        /// <summary>
        /// <see cref="ICommand"/> to switch to editing the next uncompleted category
        /// </summary>
        public ICommand GoEditNextCategory { get; }

        /// <summary>
        /// Request for confirmation of the ignoring of the specific feature which affects several categories and is not the last uncompleted one
        /// </summary>
        public ConfirmationRequest<FeatureIgnoranceConfirmationRequestViewModel> ConfirmFeatureIgnoranceRequest { get; } = new ConfirmationRequest<FeatureIgnoranceConfirmationRequestViewModel>();

        protected override void OnSelectedCategoriesChanged(IEnumerable<CategoryDescriptor> selectedCategories)
        {
            // The category is looked up in SelectedCategoriesInternal rather than in the passed
            // sequence. SingleOrDefault throws if the current category appears there more than
            // once.
            CategoryDescriptor curCategory = SelectedCategoriesInternal.SingleOrDefault(sc => sc.Category == CurrentCategory);
            // When the current category has left the selection, UpdateNotificationsVisibility
            // can't be used because its Single call would throw. So only the lists,
            // HasIgnoredFeatures and the next-category target are reset.
            if (curCategory == null)
            {
                Tracer.TraceInformation($"New categories selection doesn`t contain {CurrentCategory}");
                Executers.InUiSync(() =>
                {
                    AccountedFeatures.Clear();
                    IgnoredFeatures.Clear();
                    RaisePropertyChanged(nameof(HasIgnoredFeatures));
                    UpdateNextUncompletedCategory();
                });
                return;
            }

            // Both queries are deferred and are enumerated when the new collections are built
            // inside the UI callback. Each feature lands in exactly one list according to
            // IsFeatureIgnored, and each gets ConfirmFeatureIgnorance as its ignore callback.
            var accountedFeatures = curCategory.FeaturesInfo
                    .Where(fi => !fi.State.IsFeatureIgnored())
                    .Select(fi => new ProtectionScoreCategoryFeature(CurrentCategory, fi, ConfirmFeatureIgnorance));
            var ignoredFeatures = curCategory.FeaturesInfo
                    .Where(fi => fi.State.IsFeatureIgnored())
                    .Select(fi => new ProtectionScoreCategoryFeature(CurrentCategory, fi, ConfirmFeatureIgnorance));
            Executers.InUiSync(() =>
            {
                // New collection instances replace the old ones, so the property-changed events
                // that follow are what rebind the view to them.
                AccountedFeatures = new ObservableCollection<ProtectionScoreCategoryFeature>(accountedFeatures);
                IgnoredFeatures = new ObservableCollection<ProtectionScoreCategoryFeature>(ignoredFeatures);
                RaisePropertyChanged(nameof(AccountedFeatures));
                RaisePropertyChanged(nameof(IgnoredFeatures));
                UpdateNotificationsVisibility();
            });
        }

        protected override void OnFeatureStateChanged(IRecommendedFeatureState featureState)
        {
            // Moves the feature from the accounted list to the ignored list when the new state is
            // ignored; otherwise the feature stays put and only its State is updated. Returns
            // false only for a null feature, which sends the search on to the ignored list.
            bool SetAccountedFeatureState(ProtectionScoreCategoryFeature accountedFeature)
            {
                if (accountedFeature == null)
                {
                    return false;
                }

                Executers.InUiSync(() =>
               {
                   if (featureState.State.IsFeatureIgnored())
                   {
                       AccountedFeatures.Remove(accountedFeature);
                       IgnoredFeatures.Add(accountedFeature);
                   }
                   accountedFeature.State = featureState.State;
                   UpdateNotificationsVisibility();
               });

                return true;
            }

            // Mirrors the method above. For example, a feature in IgnoredFeatures whose new state
            // is no longer ignored moves to AccountedFeatures.
            bool SetIgnoredFeatureState(ProtectionScoreCategoryFeature ignoredFeature)
            {
                if (ignoredFeature == null)
                {
                    return false;
                }

                Executers.InUiSync(() =>
                {
                    if (!featureState.State.IsFeatureIgnored())
                    {
                        IgnoredFeatures.Remove(ignoredFeature);
                        AccountedFeatures.Add(ignoredFeature);
                    }
                    ignoredFeature.State = featureState.State;
                    UpdateNotificationsVisibility();
                });

                return true;
            }

            // The accounted list is searched first. A feature that belongs only to other
            // categories is in neither list and is just traced.
            var accountedFeature = AccountedFeatures.SingleOrDefault(f => f.Feature == featureState.Feature);
            if (!SetAccountedFeatureState(accountedFeature))
            {
                var ignoredFeature = IgnoredFeatures.SingleOrDefault(f => f.Feature == featureState.Feature);
                if (!SetIgnoredFeatureState(ignoredFeature))
                {
                    Tracer.TraceInformation($"Protection score feature with ProductFeature = {featureState.Feature} was not found on page for ProblemCategory = {CurrentCategory}.");
                }
            }
        }

        private void UpdateNotificationsVisibility()
        {
            // Single requires the current category to appear exactly once among the selected ones,
            // otherwise it throws. HasIgnoredFeatures is computed from IgnoredFeatures and has no
            // setter, so its change notice is raised here.
            CategoryCompletion = SelectedCategoriesInternal.Single(c => c.Category == CurrentCategory).GetCompletionState();
            RaisePropertyChanged(nameof(HasIgnoredFeatures));
            UpdateNextUncompletedCategory();
        }

        private void UpdateNextUncompletedCategory()
        {
            // Picks the first category, in SelectedCategoriesInternal order, that is neither
            // completed nor ignored and is not the current one; the result is null when none
            // exists, which disables the command. Example: A completed, B current, C open gives C.
            _nextUncompletedCategory = SelectedCategoriesInternal
                .Where(c => !c.IsCategoryCompletedOrIgnored() && c.Category != CurrentCategory)
                .FirstOrDefault()
                ?.Category;
            (GoEditNextCategory as DelegateCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Each feature on this page receives this method as a callback when the page builds its
        /// lists.
        /// </summary>
        private void ConfirmFeatureIgnorance(ProductFeature feature)
        {
            // First throws if no selected category lists the feature. With several matches, the
            // first one's state object is used.
            var featureState = SelectedCategoriesInternal
                .SelectMany(c => c.FeaturesInfo)
                .First(f => f.Feature == feature);

            var categoriesFeatureBelongsTo = ProtectionScoreManager
                .GetSelectedCategoriesForFeature(feature)
                .ToArray();

            // A count below 2 means only the current page is affected, so the recommendation is
            // ignored at once without a dialog.
            if (categoriesFeatureBelongsTo.Count() < 2)
            {
                Tracer.TraceInformation($"User requested to ignore Protection Score feature {feature} affecting " +
                    $"the single category {CurrentCategory}, which is the current one. Thus, no confirmation dialog is " +
                    $"required, and we proceed with ignoration.");
                featureState.IgnoreRecommendation();
                return;
            }

            // Example: a feature shared by three selected categories raises the request with those
            // three categories, and IgnoreRecommendation is handed to the request as its callback.
            ConfirmFeatureIgnoranceRequest.Raise(
                new FeatureIgnoranceConfirmationRequestViewModel(categoriesFeatureBelongsTo),
                featureState.IgnoreRecommendation);
        }

        /// <summary>
        /// Null means no other selected category is left to complete. The command's CanExecute
        /// reads this field.
        /// </summary>
        private ProblemCategory? _nextUncompletedCategory;
        private CategoryCompletionState _categoryCompletionState;
    }
}
