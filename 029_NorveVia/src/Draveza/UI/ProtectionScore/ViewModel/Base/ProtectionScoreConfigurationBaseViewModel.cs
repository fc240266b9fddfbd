/*
 * Abstract base for protection score configuration pages. On activation it subscribes to
 * selected-category changes and protection level changes, then pulls the current selection at once
 * so the page starts filled. Each new selection replaces SelectedCategoriesInternal and moves the
 * per-feature StateChanged subscriptions from the old descriptors to the new ones. It then
 * recomputes OverallCompletion and passes the selection to the derived class. Deactivate removes
 * every one of these handlers. Calls to Activate and Deactivate must alternate, because calling
 * Activate twice in a row would attach each event handler twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Enums;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.UI.Common;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Migration.ViewModel.Factories;
using NorveVia.Platform.UI.Shell.Services.Purchase;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel.Base
{
    /// <summary>
    /// Derived classes implement OnSelectedCategoriesChanged and OnFeatureStateChanged and may
    /// override OnProtectionLevelChanged. All three run only from the private handlers below;
    /// Activate reaches the selection hook through the initial selection pull.
    /// </summary>
    public abstract class ProtectionScoreConfigurationBaseViewModel : BaseViewModel, IActivationAware
    {
        #region Protected fields
        protected readonly IProtectionScoreManager        ProtectionScoreManager;
        protected readonly IProtectionScoreViewLauncher   ViewLauncher;
        protected readonly ComponentTracer                Tracer = ComponentTracer.Get("ProtectionScore");
        /// <summary>
        /// Starts as an empty array, so unsubscribing before the first selection does nothing. The
        /// array is only ever replaced, never changed in place, so the unsubscribe loop walks
        /// exactly the descriptors whose features were subscribed.
        /// </summary>
        protected CategoryDescriptor[]                    SelectedCategoriesInternal { get; private set; } = [];
        #endregion

        #region Private fields
        private readonly IProtectionLevelProvider _protectionLevelProvider;
        private ProtectionScoreCompletionState _overallCompletionState;
        #endregion

        #region Constructors
        protected ProtectionScoreConfigurationBaseViewModel(IProtectionScoreManager        protectionScoreManager,
                                                            IProtectionScoreViewLauncher   viewLauncher,
                                                            IProtectionLevelProvider       protectionLevelProvider,
                                                            ProtectionLevelViewModel       protectionLevelViewModel,
                                                            ExtendProtectionPromoViewModelFactory extendProtectionPromoViewModelFactory)
        {
            // The factory is only checked for null and is not kept; it is used once to build
            // ExtendProtectionPanel.
            extendProtectionPromoViewModelFactory.ArgumentIsNotNull();

            ProtectionScoreManager      = protectionScoreManager.EnsureArgumentIsNotNull();
            ViewLauncher   = viewLauncher.EnsureArgumentIsNotNull();
            _protectionLevelProvider = protectionLevelProvider.EnsureArgumentIsNotNull();

            ProtectionLevelPanel = protectionLevelViewModel.EnsureArgumentIsNotNull();
            ExtendProtectionPanel = extendProtectionPromoViewModelFactory.CreateAggregatedItemPromoBanner(ExtendProtectionPromoType.Caption);

            // The command is built without a can-execute condition.
            GoEditCategories = new DelegateCommand(ViewLauncher.ShowProtectionScoreCategories);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Set only inside UpdateNotificationsVisibility, and SetProperty raises a change
        /// notification so bindings update.
        /// </summary>
        public ProtectionScoreCompletionState OverallCompletion
        {
            get=> _overallCompletionState;
            private set => SetProperty(ref _overallCompletionState, value);
        }

        public ProtectionLevelViewModel ProtectionLevelPanel { get; }

        public BaseExtendProtectionPromoViewModel ExtendProtectionPanel { get; }

        public ICommand GoEditCategories { get; }
        #endregion

        #region IActivationAware members
        /// <summary>
        /// The handlers are attached before the current selection is read, so a change that arrives
        /// between the two steps is not lost. The direct call then fills SelectedCategoriesInternal
        /// and the feature subscriptions as if the event had fired.
        /// </summary>
        public void Activate()
        {
            ProtectionScoreManager.SelectedCategoriesChanged += SelectedCategoriesChangedHandler;
            _protectionLevelProvider.ProtectionLevelChanged += ProtectionLevelChangedHandler;
            SelectedCategoriesChangedHandler(ProtectionScoreManager.GetSelectedCategories());
        }

        /// <summary>
        /// Feature handlers are detached using the current SelectedCategoriesInternal, which keeps
        /// its value. The next selection then detaches from the same array again, which does no
        /// harm because removing an absent handler from a C# event does nothing.
        /// </summary>
        public void Deactivate()
        {
            UnsubscribeFromFeatureStateChanges();
            _protectionLevelProvider.ProtectionLevelChanged -= ProtectionLevelChangedHandler;
            ProtectionScoreManager.SelectedCategoriesChanged -= SelectedCategoriesChangedHandler;
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Forces a full refresh: it tears down every subscription, then rebuilds them from a fresh
        /// GetSelectedCategories call.
        /// </summary>
        protected void ReActivatePage()
        {
            Deactivate();
            Activate();
        }

        protected abstract void OnSelectedCategoriesChanged(IEnumerable<CategoryDescriptor> selectedCategories);

        protected abstract void OnFeatureStateChanged(IRecommendedFeatureState featureState);

        #endregion

        #region Protected virtual methods
        /// <summary>
        /// Does nothing by default. It runs on whatever thread raises ProtectionLevelChanged.
        /// </summary>
        protected virtual void OnProtectionLevelChanged()
        {
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Unsubscribing must come before the array is replaced. Otherwise the old features could
        /// no longer be reached and their StateChanged would keep calling this view model.
        /// </summary>
        private void SelectedCategoriesChangedHandler(IEnumerable<CategoryDescriptor> selectedCategories)
        {
            UnsubscribeFromFeatureStateChanges();
            // ToArray reads the sequence once, so the subscribe loop, the trace message and the
            // derived hook all see the same descriptors.
            SelectedCategoriesInternal = selectedCategories.ToArray();
            SelectedCategoriesInternal.ForEach(categoryDescriptor => categoryDescriptor.FeaturesInfo.ForEach(feature => feature.StateChanged += FeatureStateChangedHandler));
            Tracer.TraceInformation($"Got {SelectedCategoriesInternal.Length} selected Protection Score categories: {StringifySelectedCategories()}");
            // Completion is recomputed before the derived hook runs, so the hook already sees the
            // updated OverallCompletion.
            UpdateNotificationsVisibility();
            OnSelectedCategoriesChanged(SelectedCategoriesInternal);
        }

        /// <summary>
        /// Runs for a state change of any feature in any selected category. The derived hook runs
        /// first, then the overall completion is recomputed.
        /// </summary>
        private void FeatureStateChangedHandler(IRecommendedFeatureState featureState)
        {
            OnFeatureStateChanged(featureState);
            UpdateNotificationsVisibility();
        }

        /// <summary>
        /// The sender and the event arguments are ignored.
        /// </summary>
        private void ProtectionLevelChangedHandler(object? _, EventArgs e)
        {
            OnProtectionLevelChanged();
        }

        private void UpdateNotificationsVisibility()
        {
            Executers.InUiSync(() =>
            {
                // Totally ignored is checked first, so a selection where every category is ignored
                // reports an ignored state rather than a completed one. The comparison with
                // SupportedCategories.Length tells "all supported categories chosen" from "only
                // some chosen"; for example, 3 selected of 5 supported, all completed, gives
                // SelectedCategoriesCompleted. An empty selection satisfies All, so it lands in the first
                // branch.
                if (SelectedCategoriesInternal.All(c => c.IsCategoryTotallyIgnored()))
                    OverallCompletion = SelectedCategoriesInternal.Length == ProtectionScoreManager.SupportedCategories.Length
                                        ? ProtectionScoreCompletionState.AllAvailableCategoriesIgnored
                                        : ProtectionScoreCompletionState.SelectedCategoriesIgnored;
                else if (SelectedCategoriesInternal.All(c => c.IsCategoryCompletedOrIgnored()))
                    OverallCompletion = SelectedCategoriesInternal.Length == ProtectionScoreManager.SupportedCategories.Length
                                        ? ProtectionScoreCompletionState.AllAvailableCategoriesCompleted
                                        : ProtectionScoreCompletionState.SelectedCategoriesCompleted;
                else
                    OverallCompletion = ProtectionScoreCompletionState.NotCompleted;
            });
        }

        /// <summary>
        /// Does nothing while the selection is empty, for example before the first Activate.
        /// </summary>
        private void UnsubscribeFromFeatureStateChanges()
        {
            SelectedCategoriesInternal.ForEach(category => category.FeaturesInfo.ForEach(fi => fi.StateChanged -= FeatureStateChangedHandler));
        }

        /// <summary>
        /// Used only for the trace message; two categories A and B give "A, B".
        /// </summary>
        private string StringifySelectedCategories()
        {
            return string.Join(", ", SelectedCategoriesInternal.Select(c => c.Category));
        }
        #endregion
    }
}
