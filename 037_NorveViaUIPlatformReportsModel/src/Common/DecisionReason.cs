namespace NorveVia.UI.Platform.Reports.Model.Common
{
    /// <summary>
    /// Reasons for completion of the operation.
    /// (alias of PDM_NOTIFY_REASONS from pdm_notify_helper_h.h)
    /// </summary>
    public enum DecisionReason
    {
        /// <summary>
        /// Unknown reason
        /// </summary>
        Unknown = 0x0,

        /// <summary>
        /// Operation explicitly canceled by user
        /// </summary>
        User = 0x1,

        /// <summary>
        /// User choose "Skip the object" button. ES specific. Cast as XX_SKIP and return or break.
        /// </summary>
        Skip = 0x1,

        /// <summary>
        /// Operation was canceled due to the fact that only an event report was required.
        /// </summary>
        ReportOnly = 0x2,

        /// <summary>
        /// Operation postponed
        /// </summary>
        Postponed = 0x3,

        /// <summary>
        /// Task was stopped
        /// </summary>
        TaskStopped = 0x4,

        /// <summary>
        /// General error
        /// </summary>
        Error = 0x5,

        /// <summary>
        /// Operation completed according to a response selected by the user
        /// </summary>
        DecisionByUser = 0x6,

        /// <summary>
        /// Operation most probably completed due to detect from the Anti-Virus database
        /// </summary>
        Database = 0x21,

        /// <summary>
        /// Operation most probably completed due to detect from the user's black background
        /// </summary>
        UserBlackList = 0x22,

        /// <summary>
        /// Operation most probably completed due to detect from whiteness
        /// </summary>
        WhiteList = 0x23,

        /// <summary>
        /// Operation most probably completed due to detect from user's whitelist
        /// </summary>
        UserWhiteList = 0x24,

        /// <summary>
        /// Operation most probably completed due to detect from Emulator
        /// </summary>
        Emulator = 0x25,

        /// <summary>
        /// Operation most probably completed due to detect from BehaviorBlocker
        /// </summary>
        BB = 0x26,

        /// <summary>
        /// Operation most probably completed due to detect from heuristics
        /// </summary>
        Heuristic = 0x27,

        /// <summary>
        /// Operation most probably completed due to detect from Bayesian method
        /// </summary>
        Bayes = 0x28,

        /// <summary>
        /// Operation most probably completed due to detect from GSG
        /// </summary>
        GSG = 0x29,

        /// <summary>
        /// Operation most probably completed due to detect from Personal DataBase of Heuristic Detector
        /// </summary>
        PDB = 0x30,

        /// <summary>
        /// Operation most probably completed due to detect from Suspected Files DataBase of Heuristic Detector
        /// </summary>
        SFDB = 0x31,

        /// <summary>
        /// Operation most probably completed due to detect from InstantSwift
        /// </summary>
        ISwift = 0x32,

        /// <summary>
        /// Antispam
        /// </summary>
        AllowedSender = 0x33,

        /// <summary>
        /// Antispam
        /// </summary>
        BlockedSender = 0x34,

        /// <summary>
        /// Antispam
        /// </summary>
        AllowedPhrase = 0x35,

        /// <summary>
        /// Antispam
        /// </summary>
        BlockedPhrase = 0x36,

        /// <summary>
        /// Antispam
        /// </summary>
        RecentTerms = 0x37,

        /// <summary>
        /// Object was processed by user's decision (object's state is unchanged)
        /// </summary>
        Unchanged = 0x38,

        /// <summary>
        /// Operation most probably completed due to detect from the cloud security network
        /// </summary>
        KSN = 0x39,

        /// <summary>
        /// Operation most probably completed due to detect from file's control sum
        /// </summary>
        DetectByHash = 0x41,

        /// <summary>
        /// Operation most probably completed due to detect by any technology, 
		/// that is not a detect by signature (for reporting system only)
        /// </summary>
        DetectInformation = 0x42,

        /// <summary>
        /// File is appeared to be very big
        /// </summary>
        Size = 0x81,

        /// <summary>
        /// Incompatible file type
        /// </summary>
        Type = 0x82,

        /// <summary>
        /// File is designated as one which should not be scanned
        /// </summary>
        Exclude = 0x83,

        /// <summary>
        /// Verification time expired
        /// </summary>
        Time = 0x84,

        /// <summary>
        /// Operation was canceled due to insufficient permissions to perform operations with the object
        /// </summary>
        NoRights = 0x85,

        /// <summary>
        /// Object not found
        /// </summary>
        NotFound = 0x86,

        /// <summary>
        /// Object locked by other process
        /// (0x87) Anyway, even object locked
        /// </summary>
        Locked = 0x89,

        /// <summary>
        /// (0x90) Operation was canceled because the object had already been verified but had no changed since the last verification.
        /// </summary>
        AlreadyScanned = 0x90,

        /// <summary>
        /// Object could not be cured
        /// </summary>
        NonCurable = 0x102,

        /// <summary>
        /// Object located in write-protected drive. Could not remove read-only attribute.
        /// </summary>
        WriteProtect = 0x103,

        /// <summary>
        /// Could not overwrite object
        /// </summary>
        NonOverWritable = 0x106,

        /// <summary>
        /// Attempt to copy BO from source to destination was unsuccessful
        /// </summary>
        CopyFailed = 0x107,

        /// <summary>
        /// Could not write backup copy of the object to the storage
        /// </summary>
        WriteError = 0x108,

        /// <summary>
        /// Could not write backup copy of the object to the storage due to lack of space on the hard drive, where storage is located
        /// </summary>
        OutOfSpace = 0x109,

        /// <summary>
        /// Read error
        /// </summary>
        ReadError = 0x110,

        /// <summary>
        /// Target drive is not ready
        /// </summary>
        DeviceNotReady = 0x111,

        /// <summary>
        /// Write operation is not supported
        /// </summary>
        WriteNotSupported = 0x112,

        /// <summary>
        /// Attemp to create backup copy was fail
        /// </summary>
        CannotBackup = 0x113,

        /// <summary>
        /// System critical object
        /// </summary>
        SystemCriticalObject = 0x114,

        /// <summary>
        /// Operation by Antispam technology was completed
        /// </summary>
        /// <remarks>
        /// Needed for Reporting System only
        /// </remarks>
        Antispam = 0x200,

        /// <summary>
        /// Detect by ES Antispam Technology
        /// </summary>
        AntispamBase = 0x210,

        /// <summary>
        /// Object in post queue was not checked by Antiphishing; it is considered as not Phishing
        /// </summary>
        AntispamEnd = 0x300,

        /// <summary>
        /// Result from OAS/HMS/custom scan (friendly from virus)
        /// </summary>
        AntispamNothing = 0x1AC,

        /// <summary>
        /// Unknown HIPS reason
        /// </summary>
        HipsUnknown = 0x301,

        /// <summary>
        /// HIPS loaded KLIBSv2.0 signature dictionary
        /// </summary>
        BySignature = 0x302,

        /// <summary>
        /// HIPS loaded threshold
        /// </summary>
        HipsByklsrl = 0x303,

        /// <summary>
        /// HIPS loaded Emil rating
        /// </summary>
        HipsByemilRating = 0x304,

        /// <summary>
        /// HIPS in IsThreat() scan
        /// </summary>
        HipsByScan = 0x305,

        /// <summary>
        /// HIPS loaded threat name
        /// </summary>
        HipsByDetectName = 0x306,

        /// <summary>
        /// This value could be returned when KAV executes PreExec with no gSettings being prelasched
        /// </summary>
        PdmByDefault = 0x320,

        /// <summary>
        /// The behaviour type is defined by user's decision (see parameter PARAM_BEHAVIOR_TYPE)
        /// </summary>
        PdmByUser = 0x321,

        /// <summary>
        /// The behaviour type is defined according to current settings (see parameter PARAM_BEHAVIOR_TYPE)
        /// </summary>
        PdmBySettings = 0x322,

        /// <summary>
        /// Object is excluded; behaviour type is defined according to current settings (see parameter PARAM_BEHAVIOR_TYPE)
        /// </summary>
        PdmByExcludes = 0x323,

        /// <summary>
        /// Behaviour type defined by object's previous state (meaning that the setting should be 'Unchanged')
        /// </summary>
        PdmByPrevDecision = 0x324,

        /// <summary>
        /// SSL is incorrect
        /// </summary>
        SslIncorrectCert = 0x400,

        /// <summary>
        /// File is changed
        /// </summary>
        FileChanged = 0x500,

        /// <summary>
        /// File is not changed
        /// </summary>
        FileNotChanged = 0x501,

        /// <summary>
        /// User selected file
        /// </summary>
        UserSelectedFile = 0x502,

        /// <summary>
        /// File is not changed because storage folder
        /// </summary>
        StorageFolder = 0x503,

        /// <summary>
        /// File is not changed because ends with at least one rule rule with result FILE_EXISTS
        /// </summary>
        FileExists = 0x504,
    }
}
