/*
 * Operation codes in three numbered blocks. After Unknown at -1, the Irp values run implicitly
 * from 0 to 27. The Inrcpt values restart at 255 and run to 275. The Sys values are all explicit,
 * in the range from 65535 to 65635.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum AppResult
    {
        Unknown = -1,

        /// <summary>
        /// Every Irp value comes from its position, so inserting a member here shifts each later
        /// Irp value by one, up to IrpPnPCommand.
        /// </summary>
        IrpOpeningCreating,

        IrpOpeningCreatingNamedPipe,

        IrpClosing,

        IrpReadingData,

        IrpWritingData,

        IrpQueryingInformation,

        IrpEditingInformation,

        IrpQueryingExtendedAttributes,

        IrpEditingExtendedAttributes,

        IrpFlushingBuffers,

        IrpQueryingVolumeInformation,

        IrpEditingVolumeInformation,

        IrpManagingDirectory,

        IrpManagingFileSystem,

        IrpManagingDevice,

        IrpManagingDeviceEx,

        IrpShutdown,

        IrpManagingFileLock,

        IrpClosingEx,

        IrpOpeningCreatingMailslot,

        IrpQueryingSecurityAttributes,

        IrpEditingSecurityAttributes,

        IrpManagingPowerConsumption,

        IrpWMICommand,

        IrpManagingDeviceStatus,

        IrpQueryingDiskQuota,

        IrpEditingDiskQuota,

        IrpPnPCommand,

        /// <summary>
        /// The explicit 255 leaves 28 through 254 unused. InrcptRemoveKey then takes 256, and
        /// InrcptEditingKeySecurityAttributes takes 275.
        /// </summary>
        InrcptCreatingKey = 255,

        InrcptRemoveKey,

        InrcptRemovingKeyValue,

        InrcptEnumeratingKeys,

        InrcptEnumeratingKeyValues,

        InrcptSavingKey,

        InrcptInitializingRegistry,

        InrcptLoadingKeyFromFile,

        InrcptReceivingKeyChangeNotif,

        InrcptOpeningKey,

        InrcptQueryingKeyInformation,

        InrcptQueryingMultipleKeyValues,

        InrcptQueryingKeyValue,

        InrcptChangingKeyStorageFile,

        InrcptRestoringKeyFromFile,

        InrcptSavingKeyToFile,

        InrcptEditingKeyInformation,

        InrcptChangingKeyValue,

        InrcptUnloadingkey,

        InrcptRenamingKey,

        InrcptEditingKeySecurityAttributes,

        /// <summary>
        /// From here on every value is explicit and not in ascending order, so the declaration
        /// order says nothing about the numbers. SysTerminate, at 65535, is the smallest.
        /// </summary>
        SysProcessCreation = 65541,

        SysOpeningProcess = 65538,

        SysCreatingDuplicateProcess = 65616,

        SysSuspendingProcess = 65578,

        SysTerminate = 65535,

        SysDebuggingActiveProcess = 65594,

        SysWritingToProcessMemory = 65546,

        SysCallApplicationWindow = 65613,

        SysCallApplicationWindowEx = 65559,

        SysChangingProcessPrivilegeLevel = 65635,

        SysMappingFileInMemory = 65588,

        SysUnmappingFileFormMemory = 65589,

        SysOpeningThread = 65585,

        SysCreatingDuplicateThread = 65617,

        SysSuspendingThread = 65575,

        SysChangingThreadContext = 65548,

        SysSendingInterprocessMessage = 65558,

        SysCreatingThreadInProcess = 65543,

        SysAddingAPCToThreadQueue = 65577,

        /// <summary>
        /// A member appended after this one without a value would get 65546, which
        /// SysWritingToProcessMemory already holds. C# accepts such a duplicate silently.
        /// </summary>
        SysReceivingThreadTerminationNotif = 65545
    }
}
