/*
 * Card for one selected category on the fulfillment page, built from a CategoryDescriptor. It
 * keeps the category, wraps each feature of the descriptor in a ProtectionScoreCategoryFeature
 * without an ignore action, and stores a completion state computed once at construction.
 * GoEditFeatures opens the category's configuration view. Whether that command is available is
 * decided by a function from the caller, which is re-read when RaiseCommandCanExecuteChanged is
 * called. Cards are snapshots: State does not follow later feature changes, so the owner rebuilds
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Enums;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Environment = System.Environment;
using NorveVia.Kis.UI.ProtectionScore.Services;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel.Parts
{
    public sealed class ProtectionScoreCategoryFulfillment : BaseViewModel
    {
        #region Private fields
        private readonly DelegateCommand _setupCategoryCommand;
        #endregion

        #region Constructors
        public ProtectionScoreCategoryFulfillment(CategoryDescriptor        category,
                                                  IProtectionScoreViewLauncher viewLauncher,
                                                  Func<bool> setupCommandAvailability)
        {
            category.ArgumentIsNotNull(nameof(category));
            viewLauncher.ArgumentIsNotNull(nameof(viewLauncher));
            setupCommandAvailability.ArgumentIsNotNull();

            Category = category.Category;
            // No ignore action is passed, so these features have no drop-down commands and a null
            // Ignore.
            Features = category.FeaturesInfo.Select(fi => new ProtectionScoreCategoryFeature(Category, fi)).ToList();
            State = category.GetCompletionState();

            // The availability lambda calls the supplied function each time can-execute is
            // queried, so it reflects live state rather than a value captured here.
            _setupCategoryCommand = new DelegateCommand(() => viewLauncher.ShowProtectionScoreCategoryConfiguration(Category), () => setupCommandAvailability());
        }
        #endregion

        #region Public properties
        public ProblemCategory      Category { get; }
        public List<ProtectionScoreCategoryFeature> Features { get; set; }
        public CategoryCompletionState State { get; }
        #endregion

        #region Public commands
        public ICommand GoEditFeatures => _setupCategoryCommand;
        #endregion

        /// <summary>
        /// Needed because the command cannot tell by itself when the supplied function would return
        /// a different result.
        /// </summary>
        public void RaiseCommandCanExecuteChanged()
        {
            _setupCategoryCommand.RaiseCanExecuteChanged();
        }
    }
}
