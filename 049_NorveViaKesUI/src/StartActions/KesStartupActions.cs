using System;
using System.Threading.Tasks;
using NorveVia.Kes.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.StartActions;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.StartActions
{
    /// <summary>
    /// Startup work run once the product is loaded: when the KSN agreement still waits for the
    /// user's approval, the agreement screen and then the dashboard are shown; otherwise nothing is
    /// shown.
    /// </summary>
    public sealed class KesStartupActions : StartupActionsBase
    {
        /// <summary>
        /// Lazy, so the agreement manager and its native services are created only when the
        /// startup actions actually run.
        /// </summary>
        private readonly Lazy<IKesStartupAgreementManager> _startupAgreementManager;
        private readonly IShellMainWindowNavigationController _navigationController;

        public KesStartupActions(Func<IKesStartupAgreementManager> startupAgreementManagerFactory, IShellMainWindowNavigationController navigationController)
        {
            Guard.ArgumentIsNotNull(startupAgreementManagerFactory);
            Guard.ArgumentIsNotNull(navigationController);

            _startupAgreementManager = new Lazy<IKesStartupAgreementManager>(startupAgreementManagerFactory);
            _navigationController = navigationController;
        }

        protected override Task RunImp()
        {
            Tracer.TraceInformation("Running kes startup actions");

            var ksnApprovalState = _startupAgreementManager.Value.CheckKsnAgreement();
            // Only the two "need approval" states open the agreement screen, which accepts no
            // other state.
            if (ksnApprovalState is KsnApprovalState.NeedApprovalAfterInitialInstall or KsnApprovalState.NeedApprovalAfterPatchUpdate)
            {
                Tracer.TraceInformation($"Show MainWindow after product is loaded, due to KSN approval state: {ksnApprovalState}");
                _navigationController.ShowKesKsnAgreementOnStartup(ksnApprovalState);
                // The dashboard task completes once the navigation after module loading is done.
                return _navigationController.ShowDashboard();
            }

            Tracer.TraceInformation($"Don't show MainWindow after product is loaded, KSN approval state: {ksnApprovalState}");
            return CompletedTask.Instance;
        }
    }
}
