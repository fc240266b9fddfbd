/*
 * Drives the list of story entry points: each of five commands opens one story through the view
 * launcher, and AreStoriesAvailable mirrors the stories info provider. Between Activate and
 * Deactivate the model listens to the provider's change event and re-announces that flag, so
 * bindings re-read the provider's current value. Activate and Deactivate should be called in
 * pairs, since each call adds or removes exactly one handler.
 */
using NorveVia.Ksde.UI.Ipm.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.Ipm.ViewModel.Stories
{
    public sealed class StoriesListViewModel : BaseViewModel, IActivationAware
    {
        private readonly StoriesInfoProvider _storiesInfoProvider;

        public StoriesListViewModel(ViewLauncher viewLauncher, StoriesInfoProvider storiesInfoProvider)
        {
            // The launcher is only checked and never stored; InitializeCommands captures its show
            // methods in the commands.
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            _storiesInfoProvider = Guard.EnsureArgumentIsNotNull(storiesInfoProvider, nameof(storiesInfoProvider));

            InitializeCommands(viewLauncher);
        }

        /// <summary>
        /// This is read from the provider on each access rather than cached, which is why the
        /// change handler only needs to raise a notification.
        /// </summary>
        public bool AreStoriesAvailable => _storiesInfoProvider.AreStoriesAvailable;

        public ICommand ShowSecureAccessStoryCommand { get; private set; }
        public ICommand ShowWebProtectionStoryCommand { get; private set; }
        public ICommand ShowGamingStoryCommand { get; private set; }
        public ICommand ShowJourneyStoryCommand { get; private set; }
        public ICommand ShowCinemaStoryCommand { get; private set; }

        public void Activate()
        {
            _storiesInfoProvider.StoriesInfoChanged += OnStoriesInfoChanged;
        }

        public void Deactivate()
        {
            _storiesInfoProvider.StoriesInfoChanged -= OnStoriesInfoChanged;
        }

        private void InitializeCommands(ViewLauncher viewLauncher)
        {
            ShowSecureAccessStoryCommand = new DelegateCommand(viewLauncher.ShowSecureAccessStory);
            ShowWebProtectionStoryCommand = new DelegateCommand(viewLauncher.ShowWebProtectionStory);
            ShowGamingStoryCommand = new DelegateCommand(viewLauncher.ShowGamingStory);
            ShowCinemaStoryCommand = new DelegateCommand(viewLauncher.ShowCinemaStory);
            ShowJourneyStoryCommand = new DelegateCommand(viewLauncher.ShowJourneyStory);
        }

        /// <summary>
        /// The trace and the notification are handed to InUiAsync rather than run on the thread
        /// that raised the event.
        /// </summary>
        private void OnStoriesInfoChanged(object _, EventArgs __)
        {
            InUiAsync(() =>
                             {
                                 Tracer.TraceInformation("Recieved the StoriesInfoChanged event.");
                                 RaisePropertyChanged(nameof(AreStoriesAvailable));
                             });
        }
    }
}
