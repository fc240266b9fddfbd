/*
 * Describes one offer of automatic registration: its type, its account id and the callback that
 * accepts or discards it. It also carries two mutable flags that other code sets later.
 */
namespace NorveVia.Ksde.UI.Ucp.Service.AutoRegistration
{
    public sealed class AutoRegistrationParameters
    {
        public AutoRegistrationParameters(AutoRegistrationType type, string accountId, IAutoRegistrationCredentialsCallback callback)
        {
            Type = type;
            // A null accountId is stored as an empty string, so AccountId is never null.
            AccountId = accountId ?? string.Empty;
            Callback = callback;
        }

        public AutoRegistrationType Type { get; }
        public string AccountId { get; }
        /// <summary>
        /// Declared nullable, although the constructor stores whatever callback it is given.
        /// </summary>
        public IAutoRegistrationCredentialsCallback? Callback { get; }

        public bool IsCredentialsAutoAcceptanceScenario { get; set; }

        public bool IsAgreementAccepted { get; set; }

        public override string ToString() => $"Auto registration {Type} {AccountId}, Agreement is accepted: {IsAgreementAccepted}";
    }
}
