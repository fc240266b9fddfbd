using System.Threading.Tasks;
using NorveVia.Kart.UI.StartActions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Services.Agreement.StartupActions
{
    /// <summary>
    /// Required agreement acceptance startup scenario launcher.
    /// This is a blocking scenario that runs when the MinimumAgreementsAccepted feature is not allowed
    /// and the main agreements haven't been accepted yet.
    /// Unlike AgreementsAcceptanceStartupScenarioLauncher, this scenario blocks the application
    /// until the user accepts the agreements. When they are accepted,
    /// it navigates to the Dashboard.
    /// </summary>
    public sealed class RequiredAgreementAcceptanceStartupScenarioLauncher : BaseStartupScenarioLauncher
    {
        private readonly IAgreementsInfoProvider _agreementsInfoProvider;
        private readonly ShellNavigationController _navigationController;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="agreementsInfoProvider">Agreements info provider.</param>
        /// <param name="navigationController">Shell navigation controller.</param>
        public RequiredAgreementAcceptanceStartupScenarioLauncher(
            IAgreementsInfoProvider agreementsInfoProvider,
            ShellNavigationController navigationController)
        {
            _agreementsInfoProvider = agreementsInfoProvider.EnsureArgumentIsNotNull();
            _navigationController = navigationController.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// This is a blocking scenario - should stop the app from being accessible
        /// until the agreements are accepted.
        /// </summary>
        public override bool IsBlockingScenario => true;

        /// <summary>
        /// Returns <c>true</c> if the MinimumAgreementsAccepted feature is not allowed
        /// and the main agreements haven't been accepted yet.
        /// </summary>
        public override bool NeedToStart => !_agreementsInfoProvider.IsAgreementFeatureAllowed(AgreementFeature.MinimumAgreementsAccepted) && !_agreementsInfoProvider.AreMainAgreementsAccepted;

        /// <inheritdoc />
        protected override Task StartScenarioImpl()
        {
            _trace.TraceInformation("Show AcceptAgreements window in blocking mode");
            // The window task yields true when the agreements were accepted; only then is the
            // dashboard opened.
            return _navigationController.ShowAcceptAgreementsWindow()
                .ContinueWith(t =>
                {
                    var result = t.Result;
                    if (result)
                    {
                        _trace.TraceInformation("All required agreements are accepted. Navigating to dashboard.");
                        return _navigationController.ShowDashboard();
                    }

                    _trace.TraceInformation("User cancelled agreements acceptance");
                    return Task.CompletedTask;
                }, TaskContinuationOptions.OnlyOnRanToCompletion)
                .Unwrap();
        }
    }
}
