namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips;

/// <summary>
/// Values of the unclassified HIPS action types.
/// </summary>
public enum UnclassifiedHipsAction : int
{
    /// <summary>
    /// Process start.
    /// </summary>
    ProcessStart = 0,

    /// <summary>
    /// Code injection in single process.
    /// </summary>
    CodeInjectSingleProcess = 1,

    /// <summary>
    /// Code injection in all processes.
    /// </summary>
    CodeInjectAllProcesses,

    /// <summary>
    /// Attach thread input.
    /// </summary>
    AttachThreadInput,

    /// <summary>
    /// Attach thread input without program name.
    /// </summary>
    AttachThreadInputNoProgramName,

    /// <summary>
    /// OLE port access.
    /// </summary>
    OlePortAccess,

    /// <summary>
    /// OLE port access without object name.
    /// </summary>
    OlePortAccessNoObjectName,

    /// <summary>
    /// Application suspension.
    /// </summary>
    Suspend,

    /// <summary>
    /// Driver start.
    /// </summary>
    DrvStart,

    /// <summary>
    /// Read process memory.
    /// </summary>
    ReadProcMem,

    /// <summary>
    /// Adding application to HIPs group.
    /// </summary>
    AddAppToGr,

    /// <summary>
    /// Network access.
    /// </summary>
    NetworkAccess,

    /// <summary>
    /// An operation has been performed on <B>Virtual Memory</B>.
    /// </summary>
    VMOperation,

    // Named by the unclassified alert's registry, remote-thread and file cases: the next free values.
    RegModValue,
    RegModKey,
    RemThreadNonSys,
    RemThreadSys,
    FileMod,
    FileDel,
}
