namespace NorveVia.UI.Core.Ucp
{
    public interface ISecretCodeRenewalCallback
    {
        void OnSecredCodeRenewed(SecretCodeParams secretCode);

        void OnSecredCodeRenewalError(int error);
    }
}
