/*
 * Lists every PEGI content category for one user's game settings and saves changes to the blocked
 * set. Settings are loaded once in the constructor and not reloaded afterwards.
 * InitializePegiCategories wraps the settings' ApplicationContentCategories in a CategoriesGroup,
 * with SaveChanges as its callback. SaveChanges writes the whole GameSettings object back for the
 * user, and GoToPegiSite opens the PEGI website in the default browser.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public class PegiCategoriesPageViewModel : BaseViewModel
    {
        private readonly string _userId;
        private readonly ApplicationSettingsController _applicationSettingsController;
        /// <summary>
        /// Loaded once per instance. Every save writes this same object, including game fields this
        /// page does not show.
        /// </summary>
        private readonly GameSettings _gameSettings;

        public PegiCategoriesPageViewModel(IUserIdRetriever userIdRetriever, ApplicationSettingsController applicationSettingsController)
        {
            applicationSettingsController.ArgumentIsNotNull(nameof(applicationSettingsController));
            userIdRetriever.ArgumentIsNotNull(nameof(userIdRetriever));
            _userId = userIdRetriever.GetUserId();
            _applicationSettingsController = applicationSettingsController;
            _gameSettings = _applicationSettingsController.GetGameSettings(_userId);
            InitializePegiCategories();
            GoToPegiSite = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync("http://pegi.info"));
        }

        public ObservableCollection<ContentCategory<PegiContentCategories>> PegiCategories { get; private set; }
        public ICommand GoToPegiSite { get; private set; }

        private void InitializePegiCategories()
        {
            ParCtrlTrace.Tracer.TraceInformation(
                $"ApplicationUsage: Blocked PEGI categories: {string.Join(", ", _gameSettings.ApplicationContentCategories.Cast<PegiContentCategories>())}");
            // The group gets the settings' category collection and SaveChanges as the callback to
            // run. SaveChanges saves _gameSettings as it stands at that moment.
            var categoriesGroup = new CategoriesGroup<PegiContentCategories>(_gameSettings.ApplicationContentCategories, SaveChanges);
            // Enum.GetValues yields every defined value, so the page shows all categories and not
            // only the blocked ones.
            foreach (PegiContentCategories contentCategory in System.Enum.GetValues(typeof(PegiContentCategories)))
            {
                categoriesGroup.AddCategory(contentCategory);
            }
            // The collection is built once from the group's categories, and entries are not added
            // or removed later.
            PegiCategories = new ObservableCollection<ContentCategory<PegiContentCategories>>(categoriesGroup.Categories);
        }

        private void SaveChanges()
        {
            ParCtrlTrace.Tracer.TraceInformation(
                $"ApplicationUsage: Save blocked PEGI categories: {string.Join(", ", _gameSettings.ApplicationContentCategories.Cast<PegiContentCategories>())}");
            _applicationSettingsController.SetGameSettings(_userId, _gameSettings);
        }
    }
}
