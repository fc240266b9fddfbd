namespace NorveVia.Kart.UI.Services.Agreement
{
    /// <summary>
    /// The agreements the user has accepted, as IAgreementsInfoProvider.GetAcceptedAgreements gives
    /// them: the text that the support page shows for them.
    /// </summary>
    public sealed class AgreementsInfo
    {
        public AgreementsInfo(string agreementText)
        {
            AgreementText = agreementText;
        }

        public string AgreementText { get; }
    }
}
