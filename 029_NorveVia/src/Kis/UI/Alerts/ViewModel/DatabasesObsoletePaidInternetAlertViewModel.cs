/*
 * Asks whether to update outdated databases, in a variant with no severity rule and no updater
 * state. Update and Skip each wrap a lambda that writes Yes or No into the Result field of the
 * AskGuiAction from the alert context. A help-link command comes from the information command
 * factory.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.ViewModel;
    using NorveVia.UI.Resources.Localization.LocalizationHelpers;

    public sealed class DatabasesObsoletePaidInternetAlertViewModel : BaseAlertViewModel
    {
        public DatabasesObsoletePaidInternetAlertViewModel(
            IParameterizedAlertContext<AskGuiAction> parameterizedAlertContext,
            InformationCommandFactory informationCommandFactory)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
            Guard.ArgumentIsNotNull(informationCommandFactory, nameof(informationCommandFactory));

            // The request is captured in a local, so both lambdas write to the same request
            // object.
            AskGuiAction askGuiAction = parameterizedAlertContext.RequestParameter;
            UpdateBases = new AlertCommand(parameterizedAlertContext, () => askGuiAction.Result = (uint)AskGuiActionResult.Yes);
            SkipUpdate = new AlertCommand(parameterizedAlertContext, () => askGuiAction.Result = (uint)AskGuiActionResult.No);
            ShowMoreInfoCommand = informationCommandFactory.GetHelpDatabasesObsoletePaidInternetAlertLinkCommand();
        }

        public ICommand UpdateBases { get; private set; }

        public ICommand SkipUpdate { get; private set; }

        public ICommand ShowMoreInfoCommand { get; private set; }

        /// <summary>
        /// Same codes as in the other obsolete-databases view model: No is 0 and Yes is 1, so a
        /// skip stores 0.
        /// </summary>
        private enum AskGuiActionResult : uint
        {
            No,
            Yes
        }
    }
}
