/*
 * Snapshots an ExecutableInfo as a read-only list row with an icon. The row holds the file name
 * and paths, the MD5 hash, the certificate fields, version and product data, and one KL category
 * id and display name. The original ExecutableInfo is kept in ModuleInfo for code in the same
 * assembly.
 */
using System.Linq;
using System.Windows.Media;
using NorveVia.Kes.UI.EnterpriseApplicationControl;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items
{
    public class ModuleItemViewModel : CheckableListItemBase
    {
        public ModuleItemViewModel(ExecutableInfo executableInfo, ImageSource icon)
        {
            Guard.ArgumentIsNotNull(executableInfo);
            // Only executableInfo is guarded; icon is stored as given and may be null.
            ModuleInfo = executableInfo;
            Icon = icon;

            FileHash = executableInfo.FileHashMD5;
            RealFileName = executableInfo.FileName;
            CertificateSubject = executableInfo.MetaInfo.CertificateSubject;
            CertificateSerial = executableInfo.MetaInfo.CertificateSerial;
            CertificateIssuer = executableInfo.MetaInfo.CertificateIssuer;
            CertificatePublicKey = executableInfo.MetaInfo.CertificatePublicKey;
            CertificateThumbprint = executableInfo.MetaInfo.CertificateThumbprint;
            // FileName comes from the metadata's original file name, while RealFileName holds the
            // name the file actually has, so the two can differ.
            FileName = executableInfo.MetaInfo.OriginalFileName;
            FilePath = executableInfo.FullName;
            DirectoryPath = executableInfo.FolderPath;
            Vendor = executableInfo.MetaInfo.Vendor;
            // A missing version gives a null string rather than an empty one.
            FileVersion = executableInfo.MetaInfo.FileVersion?.ToVersionString();
            ProductName = executableInfo.MetaInfo.ProductName;
            ProductVersion = executableInfo.MetaInfo.ProductVersion?.ToVersionString();

            // Only the first category is used; with none, KlCategory becomes an empty string and
            // the name lookup receives null.
            var klCategory = ModuleInfo.KlCategories.FirstOrDefault();
            KlCategory = klCategory?.Id ?? string.Empty;
            KlCategoryName = TryGetCategoryName(klCategory);
        }

        /// <summary>
        /// Picks a display name in this order. No category gives empty, and a non-empty Name is
        /// used as is. A missing id gives empty. A well-known id gives the localized resource named
        /// KlCategory_ followed by its category type. Any other id gives empty.
        /// </summary>
        private string TryGetCategoryName(AppCategory klCategory)
        {
            if (klCategory == null)
                return string.Empty;

            if (!string.IsNullOrEmpty(klCategory.Name))
                return klCategory.Name;

            if (string.IsNullOrEmpty(klCategory.Id))
                return string.Empty;

            if (WellKnownCategoriesHelper.IsWellKnownCategory(klCategory.Id))
            {
                var categoryType = WellKnownCategoriesHelper.GetWellKnownCategory(klCategory.Id);
                return LocalizedResourcesProvider.GetResourceString($"KlCategory_{categoryType}", "EnterpriseApplicationControl");
            }

            return string.Empty;
        }

        public string RealFileName { get; }
        public string FileName { get; }
        public string FilePath { get; }
        public string DirectoryPath { get; }
        public string FileHash { get; }
        public string CertificateSubject { get; }
        public string CertificateSerial { get; }
        public string CertificateIssuer { get; }
        public string CertificatePublicKey { get; }
        public string CertificateThumbprint { get; }
        public string FileVersion { get; }
        public string ProductName { get; }
        public string ProductVersion { get; }
        public string Vendor { get; }
        public string KlCategory { get; }
        public string KlCategoryName { get; }
        public ImageSource Icon { get; }

        internal ExecutableInfo ModuleInfo { get; }

        /// <summary>
        /// Every row built from executable info counts as valid.
        /// </summary>
        public override bool IsValid() => true;
    }
}
