namespace NorveVia.UI.Core.Agreements
{
    public class AgreementInfo
    {
        /// <summary>
        /// NameId and TextPath are stored unchecked and may be null.
        /// </summary>
        public AgreementInfo(AgreementType agreementType, string nameId, string textPath)
        {
            AgreementType = agreementType;
            NameId = nameId;
            TextPath = textPath;
        }

        /// <summary>
        /// An agreement as a request hands it in: its text and whether it is accepted already.
        /// </summary>
        public AgreementInfo(AgreementType agreementType, string text, bool isAccepted)
        {
            AgreementType = agreementType;
            Text = text;
            IsAccepted = isAccepted;
        }

        public AgreementType AgreementType { get; private set; }
        public string NameId { get; private set; }
        public string TextPath { get; private set; }
        public string Text { get; private set; }
        public bool IsAccepted { get; private set; }
    }
}
