/*
 * Backs the games settings for one user: the rating system, age restriction with a rating
 * category, and blocking by adult-content categories. The rating system is read from the
 * controller without a user id, while GameSettings are read per user. Each setter edits the cached
 * GameSettings object and writes the whole object back through SaveGameSettings. Activate reloads
 * only the game settings and raises notifications for all properties, so the view reflects what
 * the controller holds at that moment.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Common;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.UI.Common;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public sealed class GamesViewModel : BaseViewModel, IActivationAware
    {
        private readonly string _userId;
        private readonly ApplicationSettingsController _applicationSettingsController;
        /// <summary>
        /// This cache is read at construction and changed only by the GameRatingSystem setter.
        /// Activate does not refresh it.
        /// </summary>
        private RatingSystem _gameRatingSystem;
        private GameSettings _gameSettings;
        /// <summary>
        /// None is offered first, but selecting it stores the controller's default rather than
        /// None.
        /// </summary>
        private readonly ObservableCollection<RatingSystem> _gameRatingSystems = new ObservableCollection<RatingSystem>
        {
            RatingSystem.None,
            RatingSystem.Esrb,
            RatingSystem.Pegi
        };

        /// <summary>
        /// viewLauncher is only checked here and captured by the command. It is called each time
        /// the command runs, so a navigator is resolved per use.
        /// </summary>
        public GamesViewModel(ApplicationSettingsController applicationSettingsController, IUserIdRetriever userIdRetriever, Func<ViewNavigator> viewLauncher)
        {
            viewLauncher.ArgumentIsNotNull(nameof(viewLauncher));
            _applicationSettingsController = applicationSettingsController.EnsureArgumentIsNotNull(nameof(applicationSettingsController));
            _userId = userIdRetriever.EnsureArgumentIsNotNull(nameof(userIdRetriever)).GetUserId();
            _gameRatingSystem = _applicationSettingsController.GetGameRatingSystem();
            _gameSettings = _applicationSettingsController.GetGameSettings(_userId);
            ManageCategories = new RelayCommand(() =>
            {
                // Any system other than Esrb, including None, opens the PEGI categories page.
                if (GameRatingSystem == RatingSystem.Esrb)
                    viewLauncher().ShowParentalControlEsrbCategories(_userId);
                else
                    viewLauncher().ShowParentalControlPegiCategories(_userId);
            });
        }

        public void Activate()
        {
            // Only the per-user game settings are reloaded, and the rating system keeps its cached
            // value.
            _gameSettings = _applicationSettingsController.GetGameSettings(_userId);
            ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Reload settings: " +
                                                 $"GameRatingSystem = {_gameRatingSystem}, " +
                                                 $"EnableAgeRestriction = {EnableAgeRestriction}, " +
                                                 $"EnableBlockingGamesByCategory = {EnableBlockingGamesByCategory}, " +
                                                 $"Category = {_gameSettings.BlockByAgeRating.Value}");
            RaiseAllPropertiesChanged();
        }

        public void Deactivate()
        {
        }

        #region GameRatingSystem

        public ObservableCollection<RatingSystem> GameRatingSystems
        {
            get { return _gameRatingSystems; }
        }

        public RatingSystem GameRatingSystem
        {
            get { return _gameRatingSystem; }
            set
            {
                // The log shows the old and new values before anything changes.
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: GameRatingSystem = {_gameRatingSystem} -> {value}");
                // Check if need to reset rating system
                if (value == RatingSystem.None)
                {
                    // After the reset, the field is read back from the controller, so the property
                    // ends up with the default system, not None.
                    _applicationSettingsController.SetDefaultGameRatingSystem();
                    _gameRatingSystem = _applicationSettingsController.GetGameRatingSystem();
                    ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Default game rating system is {_gameRatingSystem}");
                }
                else
                {
                    // The assignment inside the call updates the field first and then passes the
                    // same value to the controller.
                    _applicationSettingsController.SetGameRatingSystem(_gameRatingSystem = value);
                }
                // Notify GUI about changes


                RaisePropertyChanged(nameof(GameRatingSystem));
                // The dependent properties are re-raised, so bindings call the category getters,
                // which may write normalized settings back.
                RaisePropertyChanged(nameof(IsEsrbGameRatingSystem));
                RaisePropertyChanged(nameof(IsPegiGameRatingSystem));
                RaisePropertyChanged(nameof(EsrbRatingCategory));
                RaisePropertyChanged(nameof(PegiRatingCategory));

                // A second GameRatingSystem notification is queued through InUiAsync after the
                // synchronous ones.
                InUiAsync(() => RaisePropertyChanged(nameof(GameRatingSystem)));
            }
        }

        /// <summary>
        /// Reads the property, so it follows the cached rating system.
        /// </summary>
        public bool IsEsrbGameRatingSystem => GameRatingSystem == RatingSystem.Esrb;

        /// <summary>
        /// Opposite by value 
        /// </summary>
        public bool IsPegiGameRatingSystem => !IsEsrbGameRatingSystem;

        #endregion

        #region EnableAgeRestriction

        public bool EnableAgeRestriction
        {
            get { return _gameSettings.BlockByAgeRating.Enabled; }

            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: EnableAgeRestriction = {value}");

                // Only the Enabled flag changes, and the stored category value is kept. The
                // category notifications follow because both getters depend on Enabled.
                _gameSettings.BlockByAgeRating.Enabled = value;
                SaveGameSettings();

                RaisePropertyChanged(nameof(EnableAgeRestriction));
                RaisePropertyChanged(nameof(EsrbRatingCategory));
                RaisePropertyChanged(nameof(PegiRatingCategory));
            }
        }

        #endregion

        #region AgeRestrictionCategory

        public ObservableCollection<EsrbRatingCategories> EsrbRatingCategoriesList
        {
            get { return _esrbRatingCategoriesesList; }
        }

        /// <summary>
        /// Listed in rising order of restriction, from EarlyChildhood to AdultsOnly.
        /// </summary>
        private readonly ObservableCollection<EsrbRatingCategories> _esrbRatingCategoriesesList = new ObservableCollection<EsrbRatingCategories>
        {
            EsrbRatingCategories.EarlyChildhood,
            EsrbRatingCategories.Everyone,
            EsrbRatingCategories.EveryoneTenPlus,
            EsrbRatingCategories.Teen,
            EsrbRatingCategories.Mature,
            EsrbRatingCategories.AdultsOnly
        };

        public ObservableCollection<PegiRatingCategories> PegiRatingCategoriesList
        {
            get { return _pegiRatingCategoriesesList; }
        }

        private readonly ObservableCollection<PegiRatingCategories> _pegiRatingCategoriesesList = new ObservableCollection<PegiRatingCategories>
        {
            PegiRatingCategories.Pegi3,
            PegiRatingCategories.Pegi7,
            PegiRatingCategories.Pegi12,
            PegiRatingCategories.Pegi16,
            PegiRatingCategories.Pegi18,
        };

        /// <summary>
        /// Block game by rating.
        /// Note that cannot block by age only by category. It is definitions of product.
        /// </summary>
        public EsrbRatingCategories EsrbRatingCategory
        {
            // The getter converts the stored number to an ESRB category. If the category's numeric
            // value differs from the stored number and restriction is enabled, it assigns the
            // property, which saves the converted value. Reading can therefore write settings, but
            // only while ESRB is active, since the setter returns early otherwise.
            get
            {
                var category = _gameSettings.BlockByAgeRating.Value; // Update from engine.
                var value = ApplicationSettingsController.ConvertAgeToEsrbCategory(category);
                if ((uint)value != category && _gameSettings.BlockByAgeRating.Enabled)
                {
                    EsrbRatingCategory = value;
                }
                return value;
            }
            set
            {
                // PEGI-bound controls cannot overwrite the shared value through this property
                // while ESRB is not the current system.
                if (!IsEsrbGameRatingSystem)
                    return;
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: EsrbRatingCategory = {value} = {(int)value}");
                _gameSettings.BlockByAgeRating.Value = (uint)value;
                // Choosing a category always turns age restriction on, even if it was off.
                _gameSettings.BlockByAgeRating.Enabled = true;
                SaveGameSettings();
                RaisePropertyChanged(nameof(EsrbRatingCategory));
            }
        }

        /// <summary>
        /// Block game by rating.
        /// Note that cannot block by age only by category. It is definitions of product.
        /// </summary>
        public PegiRatingCategories PegiRatingCategory
        {
            get
            {
                // Works like the ESRB getter, using the PEGI conversion. A converted value that
                // differs from the stored number is saved only while restriction is enabled and a
                // non-ESRB system is current.
                var category = _gameSettings.BlockByAgeRating.Value; // Update from engine.
                var value = ApplicationSettingsController.ConvertAgeToPegiCategory(category);
                if ((uint)value != category && _gameSettings.BlockByAgeRating.Enabled)
                {
                    PegiRatingCategory = value;
                }
                return value;
            }
            set
            {
                // This passes for any non-ESRB system, including None.
                if (!IsPegiGameRatingSystem)
                    return;
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: PegiRatingCategory = {value} = {(int)value}");
                // Both rating systems store their category in the same BlockByAgeRating.Value
                // field as the enum's numeric value.
                _gameSettings.BlockByAgeRating.Value = (uint)value;
                _gameSettings.BlockByAgeRating.Enabled = true;
                SaveGameSettings();
                RaisePropertyChanged(nameof(PegiRatingCategory));
            }
        }
        #endregion

        #region EnableBlockingGamesByCategory

        public bool EnableBlockingGamesByCategory
        {
            get { return _gameSettings.BlockByAdultContentCategoriesEnabled; }

            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: EnableBlockingGamesByCategory = {value}");

                // This only toggles the flag. Which categories are blocked is edited on the ESRB
                // or PEGI categories page.
                _gameSettings.BlockByAdultContentCategoriesEnabled = value;
                SaveGameSettings();

                RaisePropertyChanged(nameof(EnableBlockingGamesByCategory));
            }
        }

        #endregion
        
        /// <summary>
        /// Go to the Manage Blocked Categories page.
        /// </summary>
        public ICommand ManageCategories { get; private set; }

        /// <summary>
        /// Always writes the whole cached GameSettings for this user. The log reads the current
        /// property values, including the cached rating system.
        /// </summary>
        private void SaveGameSettings()
        {
            ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Save settings: " +
                                                 $"GameRatingSystem = {_gameRatingSystem}, " +
                                                 $"EnableAgeRestriction = {EnableAgeRestriction}, " +
                                                 $"EnableBlockingGamesByCategory = {EnableBlockingGamesByCategory}, " +
                                                 $"Category = {_gameSettings.BlockByAgeRating.Value}");
            _applicationSettingsController.SetGameSettings(_userId, _gameSettings);
        }
    }
}
