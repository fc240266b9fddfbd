/*
 * Builds the activation (login) form from data kept from an earlier attempt. The constructor
 * checks the parameters and sets the invalid-credentials flag when the last error equals one fixed
 * code. It then pre-fills and validates the email and restores the password only on request;
 * commands and statistics stay with UcpActivationFormBaseMessageItem.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.Legacy
{
    using NorveVia.Kis.UI.Ucp.Chat.Services;
    using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
    using NorveVia.UI.Core.Shared.Ucp;
    using NorveVia.Kis.UI.Chat.ViewModel.Messages;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Kis.UI.UcpRegistration.Services;

    [UiEventStatistics]
    public sealed class LegacyUcpActivationFormMessageItem : UcpActivationFormBaseMessageItem
    {
        public LegacyUcpActivationFormMessageItem(UcpActivationContext ucpContext, UcpStatisticsSink statisticsSink, 
            System.Action<UcpLoginData, MessageItem> loginCommand, 
            System.Action<NorveVia.Kis.UI.UcpRegistration.ViewModel.EmailViewModel> beginRegistrationCommand,
            DataApplyParameters<UcpLoginData> parameters)
            : base(ucpContext, statisticsSink, loginCommand, beginRegistrationCommand)
        {
            // The base constructor has already run by this point, so this guard only protects the
            // reads of parameters below.
            Guard.ArgumentIsNotNull(parameters, null, nameof(parameters));
            Tracer.TraceInformation("Applying existing parameters for activation");
            var data = parameters.CurrentData;
            // The error code is cast to int and compared with a single constant; any other code
            // leaves the flag false.
            LoginOrPassInvalid = (int)parameters.LastErrorCode == -1563557879;
            EmailViewModel.Email = data.Login;
            // Validating right after setting Email makes the pre-filled login's validity known
            // before the form is shown.
            EmailViewModel.Validate();
            // Without KeepPassword, Password keeps whatever value the base class gave it.
            if (parameters.KeepPassword)
            {
                Password = data.Password;
            }
        }
    }
}
