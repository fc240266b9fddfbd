namespace NorveVia.Kart.UI.Agreements.ViewModel
{
    /// <summary>
    /// The form an agreements window is shown in; the launcher names the window after it.
    /// </summary>
    public enum AgreementsWindowType
    {
        OnlyAgreementsAcceptMode
    }
}
