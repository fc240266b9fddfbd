namespace NorveVia.Platform.NativeInterop
{
    /// <summary>
    /// Success codes are non-negative. Failure codes have the top bit set, so they are negative as
    /// int.
    /// </summary>
    public enum PragueErrorCode : int
    {
        Ok = unchecked(0x00000000),

        OkDecided = unchecked(0x00000001),

        False = unchecked(0x00000003),

        /// <summary>
        /// The unchecked cast is needed because the hex literal is greater than int.MaxValue.
        /// </summary>
        OperationCancelled = unchecked((int)0x80000051),

        NotOk = unchecked((int)0x8000004B),

        NoDeciders = unchecked(0x00000002),

        Abandoned = unchecked((int)0x80000222),

        Timeout = unchecked((int)0x80000221),

        PasswordError = unchecked((int)0x800000C8),

        Already = unchecked((int)0x80000067),

        Prohibited = unchecked((int)0x80000066),

        TaskDisabled = unchecked((int)0x80017005),

        TaskAlreadyRunning = unchecked((int)0xA9960001),

        LogonFailed = unchecked((int)0x80017006),

        /// <summary>
        /// The message handlers' names: handled is a decided request, stop_process one with no
        /// deciders, skip_next_handlers a postponed one.
        /// </summary>
        prague_error_handled = OkDecided,

        prague_error_stop_process = NoDeciders,

        prague_error_skip_next_handlers = False,

        /// <summary>
        /// The profile is gone (a deleted profile's helper answers with it). No value is given
        /// anywhere; it takes the next free failure code.
        /// </summary>
        NoSuchObject = unchecked((int)0x80017007),

        /// <summary>
        /// Settings applied to a task that was started by force; callers count it as success. No
        /// value is given anywhere; it takes the next free success code.
        /// </summary>
        TaskForceStarted = unchecked(0x00000004),
        // The system error converter's codes. Those with a same-meaning code in Eka.ResultCode take its value
        // (named beside each); no value is given anywhere for the rest: they take the next free failure codes.
        Failed_new = unchecked((int)0x80017008),
        NotEnoughMemory = unchecked((int)0x80000041), // eOutOfMemory
        NotImplemented = unchecked((int)0x80000043), // eNotImplemented
        NotImpl_new = unchecked((int)0x80017009),
        AccessDenied = unchecked((int)0x80000045), // eAccessDenied
        ObjectNotFound = unchecked((int)0x800000C5), // eObjectNotFound
        TaskIdNotFound = unchecked((int)0x8001700A),
        StationIdNotDefined = unchecked((int)0x8001700B),
        Locked = unchecked((int)0x8000004F), // eLocked
        OperationCancelled_new = unchecked((int)0x8001700C),
        DeviceError = unchecked((int)0x8001700D),
        InvalidSignature = unchecked((int)0x8000005A), // eInvalidSignature
        InvalidVersion = unchecked((int)0x8000005B), // eInvalidVersion
        WriteProtect = unchecked((int)0x8000005F), // eWriteProtected
        NotFound = unchecked((int)0x8000004C), // eNotFound
        OutOfSpace = unchecked((int)0x80000062), // eOutOfSpace
        DeviceIsNotReady = unchecked((int)0x80000063), // eNotReady
        BadFormat = unchecked((int)0x8001700E),
        NotEnoughPrivilege_new = unchecked((int)0x8001700F),
        NotInitialized = unchecked((int)0x8000006B), // eNotInitialized
        NotInit_new = unchecked((int)0x80017010),
        BadState = unchecked((int)0x8000006A), // eInvalidState
        InputError_new = unchecked((int)0x80017011),
        InputOutputError = unchecked((int)0x80017012),
        OutputError_new = unchecked((int)0x80017013),
        DeviceFailure = unchecked((int)0x80017014),
        BadParam = unchecked((int)0x80000046), // eInvalidArgument
        AlreadyExists_new = unchecked((int)0x80010105), // eAlreadyExists
        Busy = unchecked((int)0x80017015),
        Corrupted_new = unchecked((int)0x80017016),
        Corrupted = unchecked((int)0x80000069), // eBasesCorrupted
        PlatformFailed = unchecked((int)0x80010100), // eUnknownPlatformError
        ModuleBadType = unchecked((int)0x800001C0), // eModuleIsBad
        ModuleUnathenticated = unchecked((int)0x800001C2), // eModuleNotVerified
        ModuleNotFound = unchecked((int)0x800001C1), // eModuleNotFound
        ComponentIsIncompatible = unchecked((int)0x800001C4), // eModuleCannotBeLoaded
        ChannelError = unchecked((int)0x80000240), // eComponentsInteractionError
        SignVerification = unchecked((int)0x80017017),
        NoSign = unchecked((int)0x80017018),
        TaskHasBeenStopped = unchecked((int)0x80017019),
        OsCannotSafeModeScan = unchecked((int)0x8001701A),
        Failed_old_TaskIsDisabled = unchecked((int)0x8001701B),
        PrivilegeNotHeld = unchecked((int)0x8001701C),
        PolicyEntryIsNotFound = unchecked((int)0x8001701D),
        OsCouldNotFoundAvDrv = unchecked((int)0x8001701E),
        Antivirus_DatabaseNotLoaded = unchecked((int)0x8001701F),
        OsCouldNotCheckTime = unchecked((int)0x80017020),
        GamePlayingFullscreenWarn = unchecked((int)0x80017021),
        LowPriorityTaskPostponed = unchecked((int)0x80017022),
        OperationIsPending = unchecked((int)0x80017023),
        IsInHibernation = unchecked((int)0x80017024),
        IsInStandby = unchecked((int)0x80017025),
        WFHP_MobileConnection = unchecked((int)0x80017026),
        LowBattery = unchecked((int)0x80017027),
        WFHP_AutoLockNetwork = unchecked((int)0x80017028),
        DralazoNotDefaultAntivirus = unchecked((int)0x80017029),
        NotSupportedInFreeMode = unchecked((int)0x8947906D), // eProfileStartNotAllowedByLicense
        BriladexNoBasesForUpdate = unchecked((int)0x8001702A),
        BriladexServiceNotAvailable = unchecked((int)0x8001702B),
        BriladexNoConnectionToLoCo_warn = unchecked((int)0x8001702C),
        SimSnapshotScopeMismatch = unchecked((int)0x8001702D),
        SimNoSnapshotPresent = unchecked((int)0x8001702E),
        BadHandle = unchecked((int)0x80010101), // eInvalidHandle
        NetworkError = unchecked((int)0x8001702F),

        /// <summary>
        /// The object already exists: informational, the updater counts it a successful run. No
        /// value is given anywhere: the next free success value after TaskForceStarted.
        /// </summary>
        sS_Exists = unchecked(0x00000005),

        /// <summary>
        /// A partial success the AVZ task accepts as applied. No value is given anywhere: the next
        /// free success value after sS_Exists.
        /// </summary>
        IncompleteResult = unchecked(0x00000006)
    }
}
