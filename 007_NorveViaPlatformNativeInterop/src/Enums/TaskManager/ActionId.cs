using System;
namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

[Flags]
public enum ActionId
{
    /// <summary>
    /// Bit flags, one bit per action, so several actions can be offered together.
    /// </summary>
    Unknown                 = 0,
    Disinfect               = 1,
    Quarantine              = 2,
    Delete                  = 4,
    Terminate               = 8,
    Allow                   = 16,
    Deny                    = 32,
    Rollback                = 64, // Undo as commited thing
    Repare                  = 128,
    Ok                      = 256,
    Reportonly              = 512,
    Cancel                  = 1024,
    DeleteArchive           = 2048,
    TryAgain                = 4096, // For disinfection only
    Backup                  = 8192,
    Rename                  = 16384,
    Create_rule             = 32768,
    Auto_allow              = 65536,
    /// <summary>
    /// 65535 sets bits 0 to 15, from Disinfect through Create_rule. It does not include Auto_allow
    /// (65536), AddExclude or PutIntoSandbox.
    /// </summary>
    All                     = 65535, // this value is for local use only. It should not be send via TM
    
    /// <summary>
    /// Values continue the power-of-two sequence after Auto_allow: 2^17 and 2^18.
    /// </summary>
    AddExclude              = 131072,
    PutIntoSandbox          = 262144,
    CALL_STORAGE_DISINFECT_AND_RESTART     = 524288,
    CALL_STORAGE_DISINFECT_WITHOUT_RESTART = 1048576,

    // Named by the ask-object alerts' default-action lists; not pinned by the code: the next free bits.
    PRA_ST_CURE             = 2097152,
    PRA_ST_WARN             = 4194304,
    PRA_FL_SKIP             = 8388608,
    PRA_FL_BLOCK_ALLOW      = 16777216,
    PRA_VU_QUARANTINE       = 33554432,
    PRA_SYSINFLTRS_DISINFECT = 67108864,
    // The HIPS group alert's "allow with restrictions" choice: the next free bit.
    ALLOW_RESTRICTED        = 134217728,
    // The home-device-protection alerts' choices (add the devices; the network's copy and diagnose
    // actions): not pinned by the code, the next free bits.
    ActionLoad              = 268435456,
    ActionCopy              = 536870912,
    ActionDiagnose          = 1073741824,
}
