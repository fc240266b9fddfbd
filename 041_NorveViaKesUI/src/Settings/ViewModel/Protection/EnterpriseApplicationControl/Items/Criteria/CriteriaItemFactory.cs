/*
 * Converts stored Criterion records into the matching list item view models by switching on the
 * criterion type. FileInfo criteria become certificate or metadata items depending on
 * IsCertificateCriterion. KL-category items receive a display name looked up through the
 * application control service. When that lookup fails, they fall back to the raw category id and a
 * warning is traced.
 */
using NorveVia.Kes.UI.EnterpriseApplicationControl;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.NativeInterop.Eka.Product;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    internal class CriteriaItemFactory : ICriteriaItemFactory
    {
        /// <summary>
        /// The application control service is used only for the localized category names.
        /// </summary>
        public CriteriaItemFactory(IApplicationControl applicationControl)
        {
            Guard.ArgumentIsNotNull(applicationControl);
            _applicationControl = applicationControl;
        }

        public CriterionItemViewModel MakeCriteriaItemViewModel(Criterion criterion)
        {
            Guard.ArgumentIsNotNull(criterion);
            switch (criterion.CriterionType)
            {
                case CriterionType.FileInfo:
                    return ConvertFileInfoCriterion(criterion);

                case CriterionType.FullName:
                    return ConvertFullNameCriterion(criterion);

                case CriterionType.Hash:
                    return ConvertHashCriterion(criterion);

                case CriterionType.KlCategory:
                    return ConvertKlCategoryCriterion(criterion);
                case CriterionType.StorageType:
                    return ConvertStorageTypeCriterion(criterion);
                default:
                    // Any criterion type without a case here throws, so a new CriterionType needs
                    // its own branch.
                    throw new UnexpectedValueException(criterion.CriterionType);
            }
        }

        private HashItemViewModel ConvertHashCriterion(Criterion criterion)
        {
            // The criterion's FullName is passed as the source file name kept with the hash.
            return new HashItemViewModel(criterion.FileHash, criterion.FullName);
        }

        private FullNameItemViewModel ConvertFullNameCriterion(Criterion criterion)
        {
            return new FullNameItemViewModel(criterion.FullName);
        }

        private CriterionItemViewModel ConvertFileInfoCriterion(Criterion criterion)
        {
            // Both item kinds read the same FileInfo and keep FullName as the source file name;
            // only the certificate check chooses between them.
            if (criterion.IsCertificateCriterion())
                return new CertificateItemViewModel(criterion.FileInfo, criterion.FullName);
            else
                return new MetadataItemViewModel(criterion.FileInfo, criterion.FullName);
        }

        private KlCategoryItemViewModel ConvertKlCategoryCriterion(Criterion criterion)
        {
            return new KlCategoryItemViewModel(criterion.KlCategory, GetKlCategoryName(criterion.KlCategory));
        }

        /// <summary>
        /// Returns the localized name when the lookup succeeds and otherwise the id itself, so a
        /// category "x" with no localized data is shown as "x".
        /// </summary>
        private string GetKlCategoryName(string klCategory)
        {
            Guard.ArgumentIsNotNull(klCategory);
            var category = new AppCategory();

            // category is passed by ref for the service to fill; its Name is read only when the
            // call returns true.
            if (!_applicationControl.GetLocalizedCategory(klCategory, ref category))
            {
                _tracer.TraceWarning($"Can't obtain localized information about KL-category '{klCategory}'");
                return klCategory;
            }

            return category.Name;
        }

        private StorageTypeItemViewModel ConvertStorageTypeCriterion(Criterion criterion)
        {
            return new StorageTypeItemViewModel(criterion.StorageType);
        }

        private readonly IApplicationControl _applicationControl;
        private readonly ComponentTracer _tracer = ComponentTracer.Get("EnterpriseApplicationControl");
    }
}
