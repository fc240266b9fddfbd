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

        public AgreementType AgreementType { get; private set; }
        public string NameId { get; private set; }
        public string TextPath { get; private set; }
    }
}
