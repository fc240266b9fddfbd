/*
 * Declares the integrity-monitoring enums. ObjectModification is a bit mask, and each named flag
 * from ObjectCreated to ObjectRestored is a single bit between 0 and 25. Its two All members OR
 * those bits into one set for files and one for registry objects, and a caller tests a value
 * against them with a bitwise AND. ObjectType tells a registry key from a registry parameter.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor
{
    public enum ObjectModification : uint
    {
        // Object Modification
        ObjectUnknownModification = 0,
        /// <summary>
        /// ObjectUnknownModification above sets no bit, so a bitwise AND cannot detect it, and
        /// Enum.HasFlag returns true for it on every value. The members are listed out of bit
        /// order, so check which shifts are already taken before adding one.
        /// </summary>
        ObjectCreated = 1u << 0,
        ObjectDataExtent = 1u << 10,
        ObjectDataOverwrite = 1u << 11,
        ObjectDataTruncation = 1u << 12,
        ObjectChanged = 1u << 1,
        ObjectDeleted = 1u << 2,
        ObjectHardLinkChanged = 1u << 15,
        ObjectRenamed = 1u << 21,
        ObjectReparsePointChanged = 1u << 22,
        ObjectStreamChanged = 1u << 23,
        ObjectTransactedChanged = 1u << 24,
        ObjectSecurityChanged = 1u << 3,
        /// <summary>
        /// This member and ObjectAttributesChanged below are both 1u &lt;&lt; 4, so they are the
        /// same value and testing either one tests the other.
        /// </summary>
        ObjectAttributeBasicInfoChanged = 1u << 4,
        ObjectAttributeCompressionChanged = 1u << 9,
        ObjectAttributeEaChanged = 1u << 13,
        ObjectAttributeEncryptionChanged = 1u << 14,
        ObjectAttributeIndexableChanged = 1u << 25,
        ObjectAttributeIntegrityChanged = 1u << 16,
        ObjectAttributeNamedDataExtended = 1u << 17,
        ObjectAttributeNamedDataOverwrite = 1u << 18,
        ObjectAttributeNamedDataTruncation = 1u << 19,
        ObjectAttributeIdChanged = 1u << 20,
        ObjectAttributesChanged = 1u << 4,
        ObjectMounted = 1u << 5,
        ObjectUnMounted = 1u << 6,
        ObjectOverwrited = 1u << 7,
        ObjectRestored = 1u << 8,

        /// <summary>
        /// Covers bits 0 to 4 and 9 to 25, giving 0x03FFFE1F. It leaves out bits 5 to 8, which are
        /// ObjectMounted, ObjectUnMounted, ObjectOverwrited and ObjectRestored.
        /// </summary>
        ObjectFileAll =  ObjectCreated |
                         ObjectChanged |
                         ObjectDeleted |
                         ObjectSecurityChanged |
                         ObjectAttributeBasicInfoChanged |
                         ObjectAttributeCompressionChanged |
                         ObjectDataOverwrite |
                         ObjectDataExtent |
                         ObjectDataTruncation |
                         ObjectAttributeEaChanged |
                         ObjectAttributeEncryptionChanged |
                         ObjectHardLinkChanged |
                         ObjectAttributeIntegrityChanged |
                         ObjectAttributeNamedDataExtended |
                         ObjectAttributeNamedDataOverwrite |
                         ObjectAttributeNamedDataTruncation |
                         ObjectAttributeIdChanged |
                         ObjectRenamed |
                         ObjectReparsePointChanged |
                         ObjectStreamChanged |
                         ObjectTransactedChanged |
                         ObjectAttributeIndexableChanged,
        /// <summary>
        /// Covers bits 0 to 3, 5 to 8 and 21, giving 0x002001EF. It shares only bits 0 to 3 and bit
        /// 21 with ObjectFileAll and includes none of the data or attribute bits.
        /// </summary>
        ObjectRegistrtyAll =
                         ObjectCreated |
                         ObjectChanged |
                         ObjectDeleted  |
                         ObjectSecurityChanged |
                         ObjectMounted |
                         ObjectUnMounted |
                         ObjectOverwrited |
                         ObjectRestored |
                         ObjectRenamed,
    };

    public enum ObjectType : uint
    {
        ObjectRegistryKey = 0,
        ObjectRegistryParam = 1,
    }
}
