/*
 * Reason codes for baseline events: deletion, failed modification, and storage creation or
 * rebuild. Each is a signed int enum whose 0 value is ReasonUndefined.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kics {
    public enum BaselineDeletedReasonEnum : int {
        ReasonUndefined = 0,
        ReasonUserCommand = 1,
        ReasonTaskDeleted = 2
    }

    public enum BaselineModifyErrorReasonEnum : int {
        ReasonUndefined = 0,
        ReasonScanAreaAbsent = 1,
        ReasonStorageCorrupted = 2,
        ReasonTaskNotCompleted = 3,
        ReasonStorageNotCreated = 4,
        ReasonStorageFolderNotAccessible = 5
    }

    public enum BaselineReasonEnum : int {
        ReasonUndefined = 0,
        ReasonStorageCreatedNew = 1,
        ReasonStorageRebuilt = 2
    }
}
