namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class AgreementIdAcceptance
    {
        /// <summary>
        /// A new native record, filled through the setters (the agreements proxies build the batch they
        /// hand to IAgreementsService.SetAgreementsAcceptance so).
        /// </summary>
        public AgreementIdAcceptance()
            : this(Details.NativePragueStruct.Create(3703907247u))
        {
        }
    }
}
