/*
 * Shows an agreements window and turns its closing into a task result. If any agreement is not yet
 * accepted, the given window type is launched on top with overrides for placement, cancellation,
 * window type, agreements and the acceptance callback. A Closed handler then completes the task
 * with the view model's all-committed flag. If every agreement is already accepted, nothing is
 * shown and the returned task is cancelled. Otherwise the task stays pending until the window
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

using NorveVia.Kart.UI.Agreements.View;
using NorveVia.Kart.UI.Agreements.ViewModel;
using NorveVia.UI.Framework;
using NorveVia.Kart.UI.Services.Agreement;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kart.UI.Services.ViewNavigation
{
    public sealed class AgreementsWindowLauncher : BaseLogic
    {
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Func<PopupWindowPlacementService> _popupWindowPlacementServicePovider;

        public AgreementsWindowLauncher(Lazy<WindowLauncher> windowLauncher, Func<PopupWindowPlacementService> popupWindowPlacementServiceProvider)
            : base(CoreTraceComponents.ViewLauncher)
        {
            _windowLauncher = windowLauncher.EnsureArgumentIsNotNull(nameof(windowLauncher));
            _popupWindowPlacementServicePovider = popupWindowPlacementServiceProvider.EnsureArgumentIsNotNull(nameof(popupWindowPlacementServiceProvider));
        }

        public Task<bool> ShowAcceptAgreementsWindow<TWindowType>(AgreementsWindowType agreementsWindowType,
            CancellationToken cancellationToken, Func<IEnumerable<AgreementInfo>, bool> onAcceptAgreements,
            params AgreementInfo[] agreementInfos)
            where TWindowType : Window
        {
            var tcs = new TaskCompletionSource<bool>();
            // An empty agreement array counts as all accepted: Any returns false, so no window
            // opens and the task is cancelled.
            if (agreementInfos.Any(agreement => !agreement.IsAccepted))
            {
                _windowLauncher.Value.ShowWindow<TWindowType>(windowOption => windowOption.BringToTop = true,
                    window => window.Closed += WindowOnClosed,
                    $"{agreementsWindowType}",
                    new DependencyOverride<PopupWindowPlacementService>(() => _popupWindowPlacementServicePovider()),
                    new DependencyOverride<CancellationToken>(cancellationToken),
                    new DependencyOverride<AgreementsWindowType>(agreementsWindowType),
                    new DependencyOverride<AgreementInfo[]>(agreementInfos),
                    new DependencyOverride<Func<IEnumerable<AgreementInfo>, bool>>(onAcceptAgreements));
            }
            else
            {
                Tracer.TraceWarning($"Cancel to show {agreementsWindowType} {typeof(TWindowType)}. All agreements accepted");
                // A caller awaiting this task gets a TaskCanceledException, not a false result.
                tcs.SetCanceled();
            }

            return tcs.Task;

            void WindowOnClosed(object? sender, EventArgs e)
            {
                TWindowType window = sender.EnsureArgumentIsInstanceOfType<TWindowType>(nameof(sender));
                // A data context that is not an AgreementsViewModel gives false, so closing such a
                // window reports the agreements as not accepted.
                bool? agreementsAccepted = (window.DataContext as AgreementsViewModel)?.AreAllAgreementsCommited ?? false;
                Tracer.TraceInformation($"{agreementsWindowType} {typeof(AgreementsWindow)} is closed. Agreements acceptance status: {agreementsAccepted}");
                // Detaching before completing the task means the handler does not run for this
                // window again, so SetResult is called only once per launch.
                window.Closed -= WindowOnClosed;
                tcs.SetResult(agreementsAccepted.Value);
            }
        }
    }
}
