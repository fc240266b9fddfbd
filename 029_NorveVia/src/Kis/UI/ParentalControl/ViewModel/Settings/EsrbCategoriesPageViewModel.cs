/*
 * Builds the page of ESRB game content categories that can be blocked for one user. The game
 * settings are read once in the constructor. Six EsrbCategoriesGroup instances each cover a fixed
 * subset of EsrbContentCategories and are built over the ApplicationContentCategories list of that
 * one settings object. Each group calls SaveChanges after a change, which traces the list and
 * writes the whole settings object back through the controller. Ids that belong to no group are
 * never changed by the groups and are written back as they are.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings
{
    public class EsrbCategoriesPageViewModel : BaseViewModel
    {
        private readonly string _userId;
        private readonly ApplicationSettingsController _applicationSettingsController;
        private readonly GameSettings _gameSettings;
        
        public EsrbCategoriesPageViewModel(
            IUserIdRetriever userIdRetriever,
            ApplicationSettingsController applicationSettingsController)
        {
            Guard.ArgumentIsNotNull(applicationSettingsController, nameof(applicationSettingsController));
            Guard.ArgumentIsNotNull(userIdRetriever, nameof(userIdRetriever));

            _userId = userIdRetriever.GetUserId();
            _applicationSettingsController = applicationSettingsController;
            // Must be read before InitializeEsrbCategories, because CreateGroup passes this
            // object's category list to every group.
            _gameSettings = _applicationSettingsController.GetGameSettings(_userId);

            InitializeEsrbCategories();

            // Opens a fixed external page in the default browser.
            GoToEsrbSite = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync("http://esrb.org"));
        }

        public ObservableCollection<EsrbCategoriesGroup> EsrbCategoriesGroups { get; private set; }

        public ICommand GoToEsrbSite { get; private set; }

        private void InitializeEsrbCategories()
        {
            // Logs the ids blocked when the page opens, cast to enum names.
            ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Blocked ESRB categories: {string.Join(", ", _gameSettings.ApplicationContentCategories.Cast<EsrbContentCategories>())}");

            // Each group gets a fixed subset of categories; a category missing from every array
            // below cannot be toggled on this page.
            var languageGroup = CreateGroup(
                EsrbCategoriesGroupType.ExplicitLanguage,
                new[]
                {
                    EsrbContentCategories.ComicMischief,
                    EsrbContentCategories.CrudeHumor,
                    EsrbContentCategories.MatureHumor,
                    EsrbContentCategories.StrongLanguage, 
                    EsrbContentCategories.Language,
                });

            var violenceGroup = CreateGroup(
                EsrbCategoriesGroupType.Violence,
                new[]
                {
                    EsrbContentCategories.AnimatedBlood,
                    EsrbContentCategories.Blood,
                    EsrbContentCategories.BloodAndGore,
                    EsrbContentCategories.CartoonViolence,
                    EsrbContentCategories.FantasyViolence,
                    EsrbContentCategories.ViolentReferences,
                    EsrbContentCategories.Violence,
                    EsrbContentCategories.IntenseViolence, 
                });

            var drugGroup = CreateGroup(
                EsrbCategoriesGroupType.Drugs,
                new[]
                {
                    EsrbContentCategories.TobaccoReference,
                    EsrbContentCategories.AlcoholReference,
                    EsrbContentCategories.DrugReference,
                    EsrbContentCategories.UseOfTobacco,
                    EsrbContentCategories.UseOfAlcohol,
                    EsrbContentCategories.UseOfDrugs,
                });

            var gambleGroup = CreateGroup(
                EsrbCategoriesGroupType.Gambling,
                new[]
                {
                    EsrbContentCategories.RealGambling,
                    EsrbContentCategories.SimulatedGambling,
                });

            var sexGroup = CreateGroup(
                EsrbCategoriesGroupType.SexualThemes,
                new[]
                {
                    EsrbContentCategories.SuggestiveThemes,
                    EsrbContentCategories.Nudity,
                    EsrbContentCategories.PartialNudity,
                    EsrbContentCategories.SexualThemes,
                    EsrbContentCategories.SexualViolence,
                    EsrbContentCategories.SexualContent,
                    EsrbContentCategories.StrongSexualContent,
                });

            var otherGroup = CreateGroup(
                EsrbCategoriesGroupType.Other,
                new[]
                {
                    EsrbContentCategories.Lyrics,
                    EsrbContentCategories.StrongLyrics,
                });


            // The display order matches the declaration order of EsrbCategoriesGroupType, not the
            // order in which the groups were built.
            EsrbCategoriesGroups = new ObservableCollection<EsrbCategoriesGroup>
            {
                violenceGroup,
                languageGroup,
                drugGroup,
                gambleGroup,
                sexGroup,
                otherGroup,
            };
        }

        /// <summary>
        /// Passed to every group as its SaveChanges delegate, so one item toggle writes the whole
        /// game settings, and a group-wide toggle writes them once.
        /// </summary>
        private void SaveChanges()
        {
            ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Save blocked ESRB categories: {string.Join(", ", _gameSettings.ApplicationContentCategories.Cast<EsrbContentCategories>())}");
            _applicationSettingsController.SetGameSettings(_userId, _gameSettings);
        }

        private EsrbCategoriesGroup CreateGroup(EsrbCategoriesGroupType groupType, IEnumerable<EsrbContentCategories> categories)
        {
            // The list given here must be the settings list, because each item added by
            // AddCategories reads its initial blocked state from it.
            var group = new EsrbCategoriesGroup(
                groupType,
                _gameSettings.ApplicationContentCategories,
                SaveChanges);

            group.AddCategories(categories);

            return group;
        }
    }
}
