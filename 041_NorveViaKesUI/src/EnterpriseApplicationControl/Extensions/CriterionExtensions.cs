using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions
{
    public static class CriterionExtensions
    {
        /// <summary>
        /// Certificate and metadata criteria are both of the FileInfo type and differ only in which
        /// Use flags are set (see CriterionViewModel): a certificate criterion uses a certificate field.
        /// </summary>
        public static bool IsCertificateCriterion(this Criterion criterion)
        {
            Guard.ArgumentIsNotNull(criterion);

            var fileInfo = criterion.FileInfo;
            return criterion.CriterionType == CriterionType.FileInfo
                && (fileInfo.UseCertificateThumbprint || fileInfo.UseCertificatePublicKey || fileInfo.UseCertificateIssuer
                    || fileInfo.UseCertificateSerial || fileInfo.UseCertificateSubject);
        }
    }
}
