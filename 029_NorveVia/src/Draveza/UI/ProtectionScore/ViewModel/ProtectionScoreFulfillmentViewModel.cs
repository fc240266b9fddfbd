/*
 * Fulfillment page that sorts the selected categories into two lists of category cards:
 * unfulfilled, and completed or ignored. A new selection or any feature state change rebuilds both
 * lists from SelectedCategoriesInternal inside Executers.InUiSync. Because the collections are
 * replaced rather than edited, change notifications for both lists and all three counts are raised
 * after each rebuild. A protection level change keeps the existing cards and only asks each one to
 * re-evaluate its edit command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Parts;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.Platform.UI.Common;
using System.Collections.Immutable;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Base;
using NorveVia.Kis.UI.Migration.ViewModel.Factories;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel
{
    public sealed class ProtectionScoreFulfillmentViewModel : ProtectionScoreConfigurationBaseViewModel
    {
        #region Public properties
        /// <summary>
        /// Replaced by a new instance on every rebuild and never edited in place, so views must
        /// follow the property change, not collection events.
        /// </summary>
        public ObservableCollection<ProtectionScoreCategoryFulfillment> UnfulfilledCategories { get; private set; } 
        = new ObservableCollection<ProtectionScoreCategoryFulfillment>();

        public ObservableCollection<ProtectionScoreCategoryFulfillment> CompletedCategories { get; private set; }
        = new ObservableCollection<ProtectionScoreCategoryFulfillment>();
        
        #endregion

        #region Constructors
        public ProtectionScoreFulfillmentViewModel(IProtectionScoreManager protectionScoreManager, 
                                                   IProtectionScoreViewLauncher viewLauncher,
                                                   IProtectionLevelProvider protectionLevelProvider,
                                                   ProtectionLevelViewModel protectionLevelViewModel,
                                                   ExtendProtectionPromoViewModelFactory extendProtectionPromoViewModelFactory)
            : base(protectionScoreManager, viewLauncher, protectionLevelProvider, protectionLevelViewModel, extendProtectionPromoViewModelFactory)
        {
        }
        #endregion

        /// <summary>
        /// The counts have no backing field; UpdateCollections raises their notifications by name
        /// after replacing the lists.
        /// </summary>
        public int UnfulfilledCategoriesCount => UnfulfilledCategories.Count();

        public int CompletedCategoriesCount => CompletedCategories.Count();

        /// <summary>
        /// For example, 2 unfulfilled and 3 completed give 5.
        /// </summary>
        public int OverallCategoriesCount => UnfulfilledCategoriesCount + CompletedCategoriesCount;

        protected override void OnSelectedCategoriesChanged(IEnumerable<CategoryDescriptor> selectedCategories)
        {
            UpdateCollections();
        }

        protected override void OnFeatureStateChanged(IRecommendedFeatureState featureState)
        {
            UpdateCollections();
        }

        /// <summary>
        /// Cards are not rebuilt here. Only their edit-command availability changes, because it
        /// reads ProtectionLevelPanel.IsInLimitedState.
        /// </summary>
        protected override void OnProtectionLevelChanged()
        {
            Executers.InUiSync(() => UnfulfilledCategories.Concat(CompletedCategories).ForEach(categoryViewModel => categoryViewModel.RaiseCommandCanExecuteChanged()));
        }

        private void UpdateCollections()
        {
            Executers.InUiSync(() =>
            {
                // The two filters are opposites, so each selected category lands in exactly one
                // list. For example, 5 selected with 2 not completed gives 2 unfulfilled and 3
                // completed. Each card's edit command is available only while the protection level
                // panel is not in its limited state, and this is checked when the command is
                // queried.
                UnfulfilledCategories = new ObservableCollection<ProtectionScoreCategoryFulfillment>(SelectedCategoriesInternal
                                                                                         .Where(categoryDescriptor => !categoryDescriptor.IsCategoryCompletedOrIgnored())
                                                                                         .Select(categoryDescriptor => new ProtectionScoreCategoryFulfillment(categoryDescriptor, ViewLauncher, () => !ProtectionLevelPanel.IsInLimitedState)));
                CompletedCategories = new ObservableCollection<ProtectionScoreCategoryFulfillment>(SelectedCategoriesInternal
                                                                                         .Where(categoryDescriptor => categoryDescriptor.IsCategoryCompletedOrIgnored())
                                                                                         .Select(categoryDescriptor => new ProtectionScoreCategoryFulfillment(categoryDescriptor, ViewLauncher, () => !ProtectionLevelPanel.IsInLimitedState)));

                // Raised only after both lists are assigned, so any handler sees consistent
                // collections and counts.
                RaisePropertyChanged(nameof(UnfulfilledCategories));
                RaisePropertyChanged(nameof(CompletedCategories));
                RaisePropertyChanged(nameof(UnfulfilledCategoriesCount));
                RaisePropertyChanged(nameof(CompletedCategoriesCount));
                RaisePropertyChanged(nameof(OverallCategoriesCount));
            });
        }
    }
}
