/*
 * Handles the end-of-life prompt with three choices, each an alert command that traces the choice
 * and writes a result code into the AskGuiAction from the alert context. Update opens the
 * end-of-life update link and stores ImmediateUpdateApp. Learn more opens the help link and stores
 * CancelForTime. Cancel opens nothing and also stores CancelForTime.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Common.HtmlConverter;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.ViewModel;

    public sealed class EndOfLifeAlertViewModel : BaseAlertViewModel
    {
        public EndOfLifeAlertViewModel(
            ProductUrlProvider productUrlProvider,
            IOpenUrlService openUrlService,
            IParameterizedAlertContext<AskGuiAction> parameterizedAlertContext)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            AskGuiAction askGuiAction = parameterizedAlertContext.RequestParameter;

            UpdateApplicationCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceResult(askGuiAction, $"Update application selected");
                // The return value of TryOpenUrl is not checked, and the result code is written
                // right after the call.
                openUrlService.TryOpenUrl(productUrlProvider.EndOfLifeUpdateLink());
                askGuiAction.Result = (uint)AskGuiActionResult.ImmediateUpdateApp;
            });

            LearnMoreCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceResult(askGuiAction, $"Learn more selected");
                openUrlService.TryOpenUrl(productUrlProvider.EndOfLifeHelpLink());
                // Learning more stores the same CancelForTime code as Cancel, so the caller cannot
                // tell these two choices apart from the result.
                askGuiAction.Result = (uint)AskGuiActionResult.CancelForTime;
            });

            CancelCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceInformation("User closed End of Life alert with no actions");
                askGuiAction.Result = (uint)AskGuiActionResult.CancelForTime;
            });
        }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// Because these properties are init-only, an object initializer can replace the commands
        /// the constructor built.
        /// </summary>
        public ICommand UpdateApplicationCommand { get; init; }

        public ICommand LearnMoreCommand { get; init; }
    }
}
