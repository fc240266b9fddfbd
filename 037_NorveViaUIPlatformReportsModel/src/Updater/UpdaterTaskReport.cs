using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB;
using LinqToDB.Mapping;
using System;

#nullable disable

namespace NorveVia.UI.Platform.Reports.Model.Updater
{
    /// <summary>
    /// Table with 'security task' specific columns
    /// </summary>
    [Table("UpdaterTaskReport_raw_View")]
    public sealed class UpdaterTaskReport : BaseEvent
    {
        /// <summary>
        /// Record ID.
        /// </summary>
        [Column("baseRecord.id"), NotNull]
        public int BaseRecordId
        {
            // With BaseRecordRevision and BaseRecordType, this maps one of the dotted
            // "baseRecord.*" columns of the view.
            get;
            set;
        }

        /// <summary>
        /// Record revision.
        /// </summary>
        [Column("baseRecord.revision"), NotNull]
        public int BaseRecordRevision
        {
            get;
            set;
        }

        /// <summary>
        /// Record type.
        /// </summary>
        [Column("baseRecord.type"), NotNull]
        public int BaseRecordType
        {
            get;
            set;
        }

        /// <summary>
        /// Decision reason.
        /// </summary>
        [Column("decisionReason"), NotNull]
        public DecisionReason DecisionReason
        {
            get;
            set;
        }

        /// <summary>
        /// Verdict name.
        /// </summary>
        [Column("detectName"), NotNull]
        public string DetectName
        {
            get;
            set;
        }

        /// <summary>
        /// Error code.
        /// </summary>
        [Column("error"), NotNull]
        public int Error
        {
            get;
            set;
        }

        /// <summary>
        /// EventId
        /// </summary>
        [NotColumn]
        public UpdaterEventType UpdaterEventId
        {
            // Read-only cast of the inherited EventId, so it has no setter and no column; a code
            // outside the enum still casts without error.
            get => (UpdaterEventType)EventId;
        }
        
        /// <summary>
        /// File full path.
        /// </summary>
        [Column("objectPath"), NotNull]
        public string ObjectPath
        {
            get;
            set;
        }

        /// <summary>
        /// Object type (file or object, that stored in archive).
        /// </summary>
        [Column("objectType"), NotNull]
        public ObjType ObjectType
        {
            get;
            set;
        }

        /// <summary>
        /// Release date.
        /// </summary>
        [Column("releaseDate"), NotNull]
        public long ReleaseDate
        {
            // Kept as the raw long from the view; this class does no conversion to DateTime.
            get;
            set;
        }

        /// <summary>
        /// Record ID for linking with <see cref="UpdaterTaskProfileReport"/>
        /// </summary>
        [Column("sessionId"), NotNull]
        public int SessionId
        {
            // Ties this row to an UpdaterTaskProfileReport with the same SessionId;
            // UpdaterTaskReportUnion reads it from either side.
            get;
            set;
        }

        /// <summary>
        /// Data size.
        /// </summary>
        [Column("size"), NotNull]
        public int Size
        {
            // Declared int, so the mapping assumes sizes fit in 32 bits.
            get;
            set;
        }

        /// <summary>
        /// User name.
        /// </summary>
        [Column("user.name"), NotNull]
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// User type.
        /// </summary>
        [Column("user.type"), NotNull]
        public UserOrigin UserType
        {
            get;
            set;
        }

        /// <summary>
        /// Updater verdict. 
        /// </summary>
        [Column("verdict"), NotNull]
        public UpdaterVerdict Verdict
        {
            get;
            set;
        }

        /// <summary>
        /// Object update source.
        /// </summary>
        [Column("updateSource"), NotNull]
        public UpdateSource UpdateSource
        {
            get;
            set;
        }
    }
}
