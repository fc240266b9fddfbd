/*
 * Lays out information about a detected infected object as a native structure. It extends
 * DetectObjectInfo with fields under OffsetOf.InfectedObjectInfo keys and is the base that
 * AskObjectAction builds on. Values are held as unsigned integers, strings, a signed-byte list and
 * a nested ProtectionSettings structure.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [PragueExport]
    [NativeStructInfo(Id = 992_000, Size = 968)]
    public partial class InfectedObjectInfo: DetectObjectInfo
    {
        [PragueField("OffsetOf.InfectedObjectInfo.NonCuredReason")]
        public virtual partial uint NonCuredReason
        {
            get;
            set;
        }

        [PragueField("OffsetOf.InfectedObjectInfo.ArchiveObject")]
        public virtual partial string ArchiveObject
        {
            get;
            set;
        }

        [PragueField("OffsetOf.InfectedObjectInfo.DetectObject")]
        public virtual partial string DetectObject
        {
            get;
            set;
        }

        [PragueField("OffsetOf.InfectedObjectInfo.UniqueId")]
        public virtual partial ulong UniqueId
        {
            get;
            set;
        }

        [PragueField("OffsetOf.InfectedObjectInfo.reserved4")]
        public virtual partial ulong InfectedObjectInfo4
        {
            get;
            set;
        }

        /// <summary>
        /// The key names SignatureChecksum while the property is named InfectedObjectInfo5. With no
        /// setter, callers cannot replace the list and can only work with the instance returned.
        /// </summary>
        [PragueField("OffsetOf.InfectedObjectInfo.SignatureChecksum")]
        public virtual partial IExtendedList<sbyte> InfectedObjectInfo5
        {
            get;
        }

        [PragueField("OffsetOf.InfectedObjectInfo.ScanningBasesTime")]
        public virtual partial uint ScanningBasesTime
        {
            get;
            set;
        }

        [PragueField("OffsetOf.InfectedObjectInfo.QBObjectId")]
        public virtual partial ulong QBObjectId
        {
            get;
            set;
        }

        [PragueField("OffsetOf.InfectedObjectInfo.reserved8")]
        public virtual partial uint InfectedObjectInfo8
        {
            get;
            set;
        }

        /// <summary>
        /// This is bound to the Settings key, and its value is a whole ProtectionSettings structure
        /// rather than a scalar.
        /// </summary>
        [PragueField("OffsetOf.InfectedObjectInfo.Settings")]
        public virtual partial ProtectionSettings InfectedObjectInfo9
        {
            get;
            set;
        }

        /// <summary>
        /// This 64-bit ulong sits beside the 32-bit uint ScanningBasesTime, and each of the two has
        /// its own key.
        /// </summary>
        [PragueField("OffsetOf.InfectedObjectInfo.ScanningBasesTime64")]
        public virtual partial ulong ScanningBasesTime64
        {
            get;
            set;
        }
    }
}
