/*
 * Opens agreement-related UI: a read-only agreement page and the KSN agreement page in the main
 * window, a modal accept dialog whose answer comes back as a Task, and KSN feedback confirmation
 * windows. View models are resolved from the Unity container, with dependency overrides supplying
 * the agreement info and settings controller where needed. Navigation and window launching go
 * through Lazy wrappers, so those services are created only on first use.
 */
namespace NorveVia.Kis.UI.Services.Agreements
{
    using NorveVia.Kis.UI.Agreement.View;
    using NorveVia.Kis.UI.Agreement.ViewModel;
    using NorveVia.Kis.UI.Agreements.ForRead.View;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.Settings.View.Additional.AdditionalProtectionSettings;
    using NorveVia.Kis.UI.Settings.ViewModel.Additional.AdditionalProtectionSettings;
    using NorveVia.Platform.UI.Services.Agreements;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
    using NorveVia.UI.Platform.Services.ViewNavigation;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows;

    public sealed class AgreementsViewLauncher : AgreementsViewLauncherBase, IAgreementsViewLauncher
    {
        private readonly IUnityContainer _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<AgreementsManager> _agreementsManager;

        public AgreementsViewLauncher(Lazy<NavigationInMainWindow> navigationInMainWindow,
            Lazy<WindowLauncher> windowLauncher,
            Lazy<AgreementsManager> agreementsManager,
            IUnityContainer container)
            : base(navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(windowLauncher, null, "windowLauncher");
            Guard.ArgumentIsNotNull(agreementsManager, null, "agreementsManager");
            Guard.ArgumentIsNotNull(container, null, "container");

            _windowLauncher = windowLauncher;
            _agreementsManager = agreementsManager;
            _container = container;
        }

        public void ShowAgreementForRead(AgreementType agreementType)
        {
            // The page reads the agreement type from this parameter dictionary under this exact
            // key.
            var dictionary = new Dictionary<string, object>
            {
                {"AgreementTypeParameter", agreementType}
            };

            _navigationInMainWindow.Value.ShowInMainWindow<AgreementForReadPage>(dictionary);
        }

        public Task<bool> ShowAcceptAgreement(
            AgreementType agreementType,
            AgreementSettingsController agreementSettingsController = null
        )
        {
            // The agreement info is looked up first because it is both injected into the view
            // model and used as the window's unique info.
            AgreementInfo agreementInfo = _agreementsManager.Value.GetAgreementInfo(agreementType);
            // The overrides supply this call's info and controller to the view model; the
            // controller may be null when the caller omits it.
            AcceptAgreementViewModel viewModel = _container.Resolve<AcceptAgreementViewModel>(
                new DependencyOverride(typeof(AgreementInfo), agreementInfo),
                new DependencyOverride(typeof(AgreementSettingsController), agreementSettingsController)
            );

            // The completion source turns the view model's Finished callback into an awaitable
            // result; the task stays pending until Finished runs, and raising Finished a second
            // time would make SetResult throw.
            var tcs = new TaskCompletionSource<bool>();
            viewModel.Finished = (agreementsAreAccepted) =>
            {
                tcs.SetResult(agreementsAreAccepted);
            };
            // The view model is built before the window, so the factory returns the same instance
            // whose Finished was wired above.
            _windowLauncher.Value.ShowWindow<AcceptAgreementDialog, AcceptAgreementViewModel>(() => viewModel, uniqueWindowInfo: agreementInfo.NameId);

            return tcs.Task;
        }

        public void ShowKsnAgreement()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<FeedbackAgreementKSN>();
        }

        public void ShowKsnFeedbackConfirmation(AgreementSettingsController agreementSettingsController)
        {
            // The view model is resolved only when the launcher invokes the factory, with the
            // given controller injected through an override.
            this._windowLauncher.Value.ShowWindow<FeedbackConfirmation, FeedbackConfirmationViewModel>(
                () => this._container.Resolve<FeedbackConfirmationViewModel>(
                    new DependencyOverride(typeof(AgreementSettingsController), agreementSettingsController))
            );
        }

        /// <summary>
        /// Passes a no-op action so the view model's callback is never null on this path.
        /// </summary>
        public void ShowKsnFeedbackConfirmation()
        {
            ShowImmediatelyAppliedKsnFeedbackConfirmation(() => { });
        }

        public void ShowKsnFeedbackConfirmation(Action callback)
        {
            ShowImmediatelyAppliedKsnFeedbackConfirmation(callback);
        }

        /// <summary>
        /// Unlike the controller overload, no controller is injected; instead ApplyImmediately is
        /// set and the caller's callback is attached before the window is shown.
        /// </summary>
        private void ShowImmediatelyAppliedKsnFeedbackConfirmation(Action callback)
        {
            FeedbackConfirmationViewModel viewModel = _container.Resolve<FeedbackConfirmationViewModel>();
            viewModel.Callback = callback;
            viewModel.ApplyImmediately = true;

            _windowLauncher.Value.ShowWindow<FeedbackConfirmation, FeedbackConfirmationViewModel>(() => viewModel);
        }
    }
}
