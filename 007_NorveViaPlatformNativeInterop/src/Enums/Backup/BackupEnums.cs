// The backup file categories and restore conflict choices that the restore tool (044) names and sends as
// numbers to the file sync settings (FileCategorySettings.Type, FileSyncProfile.RestoreOption). The
// native values are not in the code: members keep the order in which the code names them.
namespace NorveVia.Platform.NativeInterop.Enums.Backup;

public enum PredefinedBackupFileCategory : uint
{
    BK_CATEGORY_UNDEFINED,
    BK_CATEGORY_BUILTIN,
    BK_CATEGORY_OTHER,
    All,
    OtherFiles,
    // The wizard's own categories and the user and template kinds that the kis backup names.
    fcAudio,
    fcVideo,
    fcImages,
    fcDocuments,
    fcFinancial,
    FC_USER,
    Template
}

public enum RestoreConflictOption : uint
{
    AskMe,
    Skip,
    Cancel,
    // The restore task's default: replace without asking (no value given; the next free one).
    NoAskReplace,
    // Keep the restored file beside the existing one (the restore tool's choice; no value given: the next free one).
    KeepBoth,
    // Replace only where the backup's copy is newer: the kis restore's answer to a cancelled conflict (no value given; the next free one).
    REPLACE_ONLY_NEWER_DATE
}
