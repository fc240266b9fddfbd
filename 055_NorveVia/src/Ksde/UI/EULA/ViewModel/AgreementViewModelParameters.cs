namespace NorveVia.Ksde.UI.EULA.ViewModel
{
    /// <summary>
    /// Hands the agreement window the agreement to show: its type, its text and an optional title.
    /// </summary>
    public sealed class AgreementViewModelParameters
    {
        public AgreementDialogType AgreementType { get; set; }

        public string Text { get; set; }

        public string Title { get; set; }
    }
}
