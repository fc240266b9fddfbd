/*
 * Maps rows of the EAC report view to an event that describes the checked object, its category,
 * certificate, user and rule details, and the result. The class stays open so that the settings
 * event can read another view through the same columns and the merged event can extend it.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.EAC
{
    [Table(Name = "EACReport_raw_View")]
    public class EacEvent : BaseEvent
    {
        /// <summary>
        /// Column names are dotted paths grouped by prefix (object, klCategory, certificate, user
        /// and rule), and each is flattened into a property with a matching prefix.
        /// </summary>
        [Column("object.fileName"), NotNull]
        public string ObjectFileName { get; set; }

        [Column("object.fileVersion"), NotNull]
        public string ObjectFileVersion { get; set; }

        [Column("object.productName"), NotNull]
        public string ObjectProductName { get; set; }

        [Column("object.productVersion"), NotNull]
        public string ObjectProductVersion { get; set; }

        [Column("object.filePath"), NotNull]
        public string ObjectFilePath { get; set; }

        [Column("object.vendorName"), NotNull]
        public string ObjectVendorName { get; set; }

        [Column("object.fileHash"), NotNull]
        public string ObjectFileHash { get; set; }

        [Column("object.source"), NotNull]
        public string ObjectSource { get; set; }

        /// <summary>
        /// The module id is the only numeric object column; all the other object columns are
        /// strings.
        /// </summary>
        [Column("object.moduleId"), NotNull]
        public long ObjectModuleId { get; set; }

        [Column("object.originalFileName"), NotNull]
        public string ObjectOriginalFileName { get; set; }

        [Column("klCategory.name"), NotNull]
        public string KlCategoryName { get; set; }

        [Column("klCategory.source"), NotNull]
        public EacKLCategorySource? KlCategorySource { get; set; }

        [Column("certificate.certificateIssuer"), NotNull]
        public string CertificateIssuer { get; set; }

        [Column("certificate.certificateSubject"), NotNull]
        public string CertificateSubject { get; set; }

        [Column("certificate.certificateThumbprint"), NotNull]
        public string CertificateThumbprint { get; set; }

        /// <summary>
        /// User columns match those on the device-control reports, a name and an origin type, with
        /// a SID added only here.
        /// </summary>
        [Column("user.name"), NotNull]
        public string UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }

        [Column("user.sid"), NotNull]
        public string UserSid { get; set; }

        [Column("rule.customCategoryName"), NotNull]
        public string CustomCategoryName { get; set; }

        [Column("rule.customCategoryId"), NotNull]
        public string CustomCategoryId { get; set; }

        /// <summary>
        /// Rule columns hold a custom category name and id as strings, and enum values for the
        /// specific category and the testing state.
        /// </summary>
        [Column("rule.specificCategory"), NotNull]
        public EacRuleSpecificCategory? SpecificCategory { get; set; }

        [Column("rule.testing"), NotNull]
        public EacRuleTesting? RuleTesting { get; set; }

        [Column("result"), NotNull]
        public EacResult? Result { get; set; }

        /// <summary>
        /// The comment column is read into an enum value, not free text.
        /// </summary>
        [Column("comment"), NotNull]
        public EacReportComment? Comment { get; set; }
    }
}
