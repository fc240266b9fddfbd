/*
 * A startup step that opens the accept-agreements window when the main agreements are not yet
 * accepted. It reports itself as non-blocking, and its start task is simply the window's task. No
 * navigation follows when the window closes.
 */
using System.Threading.Tasks;
using NorveVia.Kart.UI.StartActions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Services.Agreement.StartupActions
{
    /// <summary>
    /// Agreement acceptance startup scenario launcher.
    /// </summary>
    public sealed class AgreementsAcceptanceStartupScenarioLauncher : BaseStartupScenarioLauncher
    {
        private readonly IAgreementsInfoProvider _agreementsInfoProvider;
        private readonly ShellNavigationController _navigationController;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="agreementsInfoProvider">Agreements info provider.</param>
        /// <param name="navigationController">Shell navigation controller.</param>
        public AgreementsAcceptanceStartupScenarioLauncher(
            IAgreementsInfoProvider agreementsInfoProvider,
            ShellNavigationController navigationController)
        {
            // Both dependencies are stored once; NeedToStart reads the provider each time it is
            // evaluated.
            _agreementsInfoProvider = agreementsInfoProvider.EnsureArgumentIsNotNull();
            _navigationController = navigationController.EnsureArgumentIsNotNull();
        }
        
        /// <inheritdoc/>
        public override bool IsBlockingScenario => false;

        /// <inheritdoc />
        public override bool NeedToStart => !_agreementsInfoProvider.AreMainAgreementsAccepted;
        
        /// <inheritdoc />
        protected override Task StartScenarioImpl()
        {
            _trace.TraceInformation("Show AcceptAgreements window");
            // The window task is returned as is. Its result is not inspected, so closing the
            // window leads to no follow-up action here.
            return _navigationController.ShowAcceptAgreementsWindow();
        }
    }
}
