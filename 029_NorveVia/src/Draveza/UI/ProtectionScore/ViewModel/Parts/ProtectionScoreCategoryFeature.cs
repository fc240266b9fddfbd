/*
 * View model for one recommended feature in a category. It offers a setup command that runs the
 * feature state's CompleteRecommendation, plus an ignore command that exists only when an ignore
 * action is supplied. Setup is enabled unless State is Unknown or Unavailable. Ignore is enabled
 * only for CorePartNeedsUpdate or Available, and when present it is the single drop-down command.
 * State is copied from the feature state once, and nothing here listens for later changes, so the
 * owner must assign State to keep it current.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kis.UI.Localization;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Enums;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.UI.Framework.Behaviors.ViewLaunchers;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Windows.Tools;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel.Parts
{
    public sealed class ProtectionScoreCategoryFeature : BaseViewModel
    {
        #region Private fields
        private readonly DelegateCommand _setupCommand;
        private readonly DelegateCommand? _ignoreCommand;
        private FeatureState _state;
        #endregion

        #region Constructors
        public ProtectionScoreCategoryFeature(ProblemCategory                    category,
                                              IRecommendedFeatureState           featureState,
                                              Action<ProductFeature>             ignoreWithConfirmationAction = null)
        {
            Category = category;
            Feature = featureState.Feature;
            _state = featureState.State;

            if (ignoreWithConfirmationAction is not null)
            {
                // Feature is read when the command runs. For example, State Available enables
                // ignoring, while Unknown disables it.
                _ignoreCommand = new(() => ignoreWithConfirmationAction(Feature), () => State.In(FeatureState.CorePartNeedsUpdate, FeatureState.Available));
                DropDownCommands = new[] { _ignoreCommand };
            }
            // For example, State CorePartNeedsUpdate or Available enables setup, while Unknown or
            // Unavailable disables it.
            _setupCommand = new DelegateCommand(featureState.CompleteRecommendation,
                                                () => !State.In(FeatureState.Unknown, FeatureState.Unavailable));
        }
        #endregion

        #region Public properties
        public ProblemCategory Category { get; }

        public ProductFeature Feature { get; }

        /// <summary>
        /// The initializer runs before the constructor body, which replaces this empty array with a
        /// one-element array when an ignore action is given.
        /// </summary>
        public IReadOnlyCollection<ICommand> DropDownCommands { get; } = Array.Empty<ICommand>();

        public FeatureState State
        {
            get => _state;

            set
            {
                // Commands are re-evaluated only when the value actually differs, so bound buttons
                // refresh their enabled state.
                if (SetProperty(ref _state, value))
                {
                    _setupCommand.RaiseCanExecuteChanged();
                    _ignoreCommand?.RaiseCanExecuteChanged();
                }
            }
        }
        #endregion

        #region Public commands
        public ICommand SetUp => _setupCommand;
        public ICommand? Ignore => _ignoreCommand;
        #endregion
    }
}
