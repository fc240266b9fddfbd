/*
 * Represents a criterion that matches by storage type. It converts the platform storage type to
 * the view's type on construction and back when building the criterion, and compares items by the
 * converted value.
 */
using NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public class StorageTypeItemViewModel : CriterionItemViewModel
    {
        public override CriterionRecordType CriterionType { get; } = CriterionRecordType.StorageType;

        public StorageTypeItemViewModel(StorageType storageType)
        {
            StorageType = storageType.ToCriterionStorageType();
        }

        public CriterionStorageType StorageType { get; }

        public override Criterion GetCriterion()
        {
            return new Criterion
            {
                CriterionType = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CriterionType.StorageType,
                StorageType = StorageType.ToStorageType()
            };
        }

        protected override int GetHashCodeCore()
        {
            return StorageType.GetHashCode();
        }

        protected override bool EqualsCore(CriterionItemViewModel other)
        {
            // The cast assumes the other item is also a storage type item; another type throws
            // InvalidCastException. Equality and the hash both use only StorageType, so the two
            // agree.
            var storageTypeItemViewModel = (StorageTypeItemViewModel) Guard.EnsureArgumentIsNotNull(other, nameof(other));
            return StorageType == storageTypeItemViewModel.StorageType;
        }
    }
}
