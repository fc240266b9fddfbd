using System;
using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
    /// <summary>
    /// View model for activation progress page
    /// </summary> 
    public sealed class KesActivationProgressPageViewModel : KesLicenseActivationPageViewModelBase,
        INavigationAware
    {
        /// <summary>
        /// These three fields hold the main window's navigation state from before this page was
        /// shown, so OnNavigatedFrom can restore it rather than force everything back on.
        /// </summary>
        private bool _wasNavigationEnabled;
        private bool _wasNavigationBackEnabled;
        private bool _wasAllNavigationsBlocked;
        private readonly MainWindowNavigationController _mainWindowController;
        private readonly MainWindowNavigationBlockingViewBase _mainWindowNavigationBlockingView;

        /// <summary>
        /// Initializes a new instance of the <see cref="KesActivationProgressPageViewModel"/> class.
        /// </summary>
        /// <param name="context"> Activation context. </param>
        /// <param name="mainWindowController">
        /// Main window navigation manager used to set navigation blocking during progress page.
        /// </param>
        /// <param name="mainWindowNavigationBlockingView">
        /// Main window navigation manager to set whether full-screen overlay must be shown during progress page.
        /// </param>
        /// <exception cref="ArgumentNullException"> Context is null. </exception>
        public KesActivationProgressPageViewModel(
            KesLicenseActivationContext context,
            MainWindowNavigationController mainWindowController,
            MainWindowNavigationBlockingViewBase mainWindowNavigationBlockingView)
        {
            // Only context is named in the exception docs, but both navigation dependencies are
            // guarded too and throw ArgumentNullException when null.
            Guard.ArgumentIsNotNull(context, nameof(context));
            Guard.ArgumentIsNotNull(mainWindowController, nameof(mainWindowController));
            Guard.ArgumentIsNotNull(mainWindowNavigationBlockingView, nameof(mainWindowNavigationBlockingView));

            _mainWindowController = mainWindowController;
            _mainWindowNavigationBlockingView = mainWindowNavigationBlockingView;

            ActivationScenario = context.ActivationScenario;
            // Every scenario other than KeyActivation counts as online.
            IsOnlineActivation = context.ActivationScenario != KesActivationScenarioType.KeyActivation;
        }

        /// <summary>
        /// Gets the active activation scenario type.
        /// </summary> 
        public KesActivationScenarioType ActivationScenario { get; }

        /// <summary>
        /// Gets a value indicating whether the process is online activation.
        /// </summary>
        public bool IsOnlineActivation { get; }
        
        /// <inheritdoc />
        public override bool CanCloseActivation => false;
        
        /// <inheritdoc />
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The current state must be saved before it is overwritten below; swapping the order
            // would save the blocked state and keep navigation locked after the page is left.
            _wasNavigationEnabled = _mainWindowController.IsNavigationEnabled;
            _wasNavigationBackEnabled = _mainWindowController.IsNavigationBackEnabled;
            _wasAllNavigationsBlocked = _mainWindowNavigationBlockingView.BlockAllNavigations;
            
            // While activation runs, forward and back navigation are both turned off and the
            // full-window block is raised, matching CanCloseActivation being false.
            _mainWindowController.IsNavigationEnabled = false;
            _mainWindowController.IsNavigationBackEnabled = false;
            _mainWindowNavigationBlockingView.BlockAllNavigations = true;
        }

        /// <inheritdoc />
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // only one instance of the view model, so nevermind
            return true;
        }

        /// <inheritdoc />
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // This restores only the saved values. If OnNavigatedTo runs twice without a
            // navigation away in between, the second save captures the blocked state and
            // navigation stays locked.
            _mainWindowController.IsNavigationEnabled = _wasNavigationEnabled;
            _mainWindowController.IsNavigationBackEnabled = _wasNavigationBackEnabled;
            _mainWindowNavigationBlockingView.BlockAllNavigations = _wasAllNavigationsBlocked;
        }
    }
}
