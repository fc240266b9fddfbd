/*
 * Represents a criterion that matches a file by its metadata: file name, file and product versions
 * with a comparison operation, vendor and product name. Each of these is switched on by its own
 * Use flag. The constructor copies the values from a CriterionFileInfo and converts the version
 * operations to the view's compare operations. GetCriterionCore converts them back and builds a PE
 * file attributes conjunction, to which the base class adds the source file name. Two items are
 * equal when their Use flags match and every field switched on by a flag matches; fields switched
 * off are ignored.
 */
using NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public class MetadataItemViewModel : SourceFileNameItemViewModel
    {
        /// <summary>
        /// Versions are kept in raw form so GetCriterionCore can return them unchanged; the string
        /// properties only format them for display.
        /// </summary>
        private readonly FileVersion _fileVersion;
        private readonly FileVersion _productVersion;

        public override CriterionRecordType CriterionType { get; } = CriterionRecordType.Metadata;

        public MetadataItemViewModel(CriterionFileInfo fileInfo, string sourceFileName) : base(sourceFileName)
        {
            Guard.ArgumentIsNotNull(fileInfo, nameof(fileInfo));

            UseFileName = fileInfo.UseFileName;
            FileName = fileInfo.FileName;

            UseFileVersion = fileInfo.UseFileVersion;
            FileVersionOperation = fileInfo.FileVersionOperation.ToCompareOperation();
            _fileVersion = fileInfo.FileVersion;

            UseProductVersion = fileInfo.UseProductVersion;
            ProductVersionOperation = fileInfo.ProductVersionOperation.ToCompareOperation();
            _productVersion = fileInfo.ProductVersion;

            UseVendor = fileInfo.UseVendor;
            Vendor = fileInfo.Vendor;

            UseProductName = fileInfo.UseProductName;
            ProductName = fileInfo.ProductName;
        }

        public bool UseFileName { get; }
        public string FileName { get; }
        public bool UseFileVersion { get; }
        public CompareOperation FileVersionOperation { get; }

        public string FileVersion => _fileVersion.ToVersionString();

        public bool UseVendor { get; }
        public string Vendor { get; }

        public bool UseProductName { get; }
        public string ProductName { get; }

        public bool UseProductVersion { get; }
        public CompareOperation ProductVersionOperation { get; }

        public string ProductVersion => _productVersion.ToVersionString();


        protected override Criterion GetCriterionCore()
        {
            return new Criterion
            {
                CriterionType = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CriterionType.PeFileAttributesConjunction,
                FileInfo =
                {
                    UseFileName = UseFileName,
                    FileName = FileName,

                    UseFileVersion = UseFileVersion,
                    FileVersionOperation = FileVersionOperation.ToSoftwareVersionOperation(),
                    FileVersion = _fileVersion,

                    UseProductName = UseProductName,
                    ProductName = ProductName,

                    UseProductVersion = UseProductVersion,
                    ProductVersionOperation = ProductVersionOperation.ToSoftwareVersionOperation(),
                    ProductVersion = _productVersion,

                    UseVendor = UseVendor,
                    Vendor = Vendor
                }
            };
        }

        /// <summary>
        /// The cast assumes other is a metadata item; any other type throws InvalidCastException.
        /// The Use flags are compared first, so AreUsedPropertiesEqual can rely on both items
        /// switching on the same fields.
        /// </summary>
        protected override bool EqualsCore(CriterionItemViewModel other)
        {
            Guard.ArgumentIsNotNull(other, nameof(other));

            var metadataItemViewModel = (MetadataItemViewModel) other;

            return UseFileName == metadataItemViewModel.UseFileName
                && UseFileVersion == metadataItemViewModel.UseFileVersion
                && UseVendor == metadataItemViewModel.UseVendor
                && UseProductName == metadataItemViewModel.UseProductName
                && UseProductVersion == metadataItemViewModel.UseProductVersion
                && AreUsedPropertiesEqual(metadataItemViewModel);
        }

        protected override int GetHashCodeCore()
        {
            // Only the Use flags are hashed. The compared values count only when their flag is on,
            // so leaving them out keeps the hashes of equal items matching.
            var hashCode = -1732455374;
            hashCode = hashCode * -1521134295 + UseFileName.GetHashCode();
            hashCode = hashCode * -1521134295 + UseFileVersion.GetHashCode();
            hashCode = hashCode * -1521134295 + UseVendor.GetHashCode();
            hashCode = hashCode * -1521134295 + UseProductName.GetHashCode();
            hashCode = hashCode * -1521134295 + UseProductVersion.GetHashCode();
            return hashCode;
        }


        private bool AreUsedPropertiesEqual(MetadataItemViewModel criterion)
        {
            // Starts true and ANDs in one comparison per enabled field, so with every flag off any
            // two items are equal. Names, vendor and product name use ordinal, case-sensitive
            // string equality, and versions are compared as formatted strings together with their
            // operation. Example: two items with only UseVendor on whose vendors differ only in
            // case compare unequal.
            var areUsedPropertiesEqual = true;

            if (UseFileName)
                areUsedPropertiesEqual &= (FileName == criterion.FileName);

            if (UseFileVersion)
            {
                areUsedPropertiesEqual &= (FileVersionOperation == criterion.FileVersionOperation);
                areUsedPropertiesEqual &= (FileVersion == criterion.FileVersion);
            }

            if (UseVendor)
                areUsedPropertiesEqual &= (Vendor == criterion.Vendor);

            if (UseProductName)
                areUsedPropertiesEqual &= (ProductName == criterion.ProductName);

            if (UseProductVersion)
            {
                areUsedPropertiesEqual &= (ProductVersionOperation == criterion.ProductVersionOperation);
                areUsedPropertiesEqual &= (ProductVersion == criterion.ProductVersion);
            }

            return areUsedPropertiesEqual;
        }
    }
}
