/*
 * Presents the certificate part of a file-info criterion as a read-only list item and turns it
 * back into a criterion. The constructor copies five flag-and-value pairs from the criterion's
 * file info: subject, serial, issuer, public key and thumbprint. GetCriterionCore writes the same
 * pairs back. Equality first requires all five flags to match and then compares values only for
 * the fields that are switched on. The hash covers only the flags, so items that differ only in
 * unused values count as equal and hash alike.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Framework.Guards;
using CriterionKind = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CriterionType;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public class CertificateItemViewModel : SourceFileNameItemViewModel
    {
        /// <summary>
        /// Certificate is the record type that separates this item from metadata items, even though
        /// both produce criteria of kind FileInfo.
        /// </summary>
        public override CriterionRecordType CriterionType { get; } = CriterionRecordType.Certificate;

        public CertificateItemViewModel(CriterionFileInfo fileInfo, string sourceFileName) :
            base(sourceFileName)
        {
            // fileInfo must be non-null; the guard runs before any of its fields is read.
            Guard.ArgumentIsNotNull(fileInfo);

            UseSubject = fileInfo.UseCertificateSubject;
            Subject = fileInfo.CertificateSubject;

            UseSerial = fileInfo.UseCertificateSerial;
            Serial = fileInfo.CertificateSerial;

            UseIssuer = fileInfo.UseCertificateIssuer;
            Issuer = fileInfo.CertificateIssuer;

            UsePublicKey = fileInfo.UseCertificatePublicKey;
            PublicKey = fileInfo.CertificatePublicKey;

            UseThumbprint = fileInfo.UseCertificateThumbprint;
            Thumbprint = fileInfo.CertificateThumbprint;
        }

        public bool UseIssuer { get; }
        public string Issuer { get; }
        public bool UseSubject { get; }
        public string Subject { get; }
        public bool UseSerial { get; }
        public string Serial { get; }
        public bool UsePublicKey { get; }
        public string PublicKey { get; }
        public bool UseThumbprint { get; }
        public string Thumbprint { get; }

        protected override Criterion GetCriterionCore()
        {
            // The nested initializer for FileInfo sets properties on the object the new Criterion
            // already holds rather than assigning a new one, so only the certificate fields are
            // written into it.
            return new Criterion
            {
                CriterionType = CriterionKind.FileInfo,
                FileInfo =
                {
                    UseCertificateSubject = UseSubject,
                    CertificateSubject = Subject,
                    UseCertificateSerial = UseSerial,
                    CertificateSerial = Serial,
                    UseCertificateIssuer = UseIssuer,
                    CertificateIssuer = Issuer,
                    UseCertificatePublicKey = UsePublicKey,
                    CertificatePublicKey = PublicKey,
                    UseCertificateThumbprint = UseThumbprint,
                    CertificateThumbprint = Thumbprint
                }
            };
        }

        protected override bool EqualsCore(CriterionItemViewModel other)
        {
            Guard.ArgumentIsNotNull(other);
            // The cast holds because the base Equals calls EqualsCore only after the runtime types
            // match.
            var criterion = (CertificateItemViewModel)other;

            return UseIssuer == criterion.UseIssuer &&
                   UseSubject == criterion.UseSubject &&
                   UseSerial == criterion.UseSerial &&
                   UsePublicKey == criterion.UsePublicKey &&
                   UseThumbprint == criterion.UseThumbprint &&
                   AreUsedPropertiesEqual(criterion);
        }

        /// <summary>
        /// Only the flags are hashed. Two items with UseIssuer off but different Issuer strings are
        /// equal, so putting the values into the hash would give equal items different hashes.
        /// </summary>
        protected override int GetHashCodeCore()
        {
            int hashCode = -1881509849;
            hashCode = hashCode * -1521134295 + UseIssuer.GetHashCode();
            hashCode = hashCode * -1521134295 + UseSubject.GetHashCode();
            hashCode = hashCode * -1521134295 + UseSerial.GetHashCode();
            hashCode = hashCode * -1521134295 + UsePublicKey.GetHashCode();
            hashCode = hashCode * -1521134295 + UseThumbprint.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Compares values only where this item's flag is on; EqualsCore has already matched the
        /// flags, so the other item uses the same fields. Example: both items use only Serial, both
        /// serials are "01", and their subjects differ, so the result is true. Strings are compared
        /// with ordinal equality.
        /// </summary>
        private bool AreUsedPropertiesEqual(CertificateItemViewModel criterion)
        {
            bool resEqualsOperator = true;

            if (UseIssuer)
            {
                resEqualsOperator &= Issuer == criterion.Issuer;
            }
            if (UseSubject)
            {
                resEqualsOperator &= Subject == criterion.Subject;
            }
            if (UseSerial)
            {
                resEqualsOperator &= Serial == criterion.Serial;
            }
            if (UsePublicKey)
            {
                resEqualsOperator &= PublicKey == criterion.PublicKey;
            }
            if (UseThumbprint)
            {
                resEqualsOperator &= Thumbprint == criterion.Thumbprint;
            }
            return resEqualsOperator;
        }
    }
}
