/*
 * Kinds of data a criterion record checks, such as certificate, metadata, hash or storage type.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public enum CriterionRecordType
    {
        Certificate,
        Metadata,
        FullName,
        Hash,
        KlCategory,
        StorageType
    }
}
