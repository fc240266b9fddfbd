using System.Collections.Generic;
using NorveVia.UI.Platform.Reports.Model.Backup.Group;
using NorveVia.UI.Platform.Reports.Model.Scan.Group;
using NorveVia.UI.Platform.Reports.Model.Updater.Group;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.UI.Platform.Reports.Model.Common
{
    /// <summary>
    /// Object and action outcomes. Members are not listed in numeric order, and some implicit
    /// members continue from a pinned value. Check any new member for a collision with a pinned
    /// value.
    /// </summary>
    public enum Verdict
    {
        /// <summary>
        /// Implicit: eUNKNOWN 0, eCLEAN 1, eDETECTED 2. The value 3 is unused. eSUSPICION is pinned
        /// to 4, after which eARCHIVED is 5 through eCORRUPTED 8.
        /// </summary>
        eUNKNOWN, // << unknown status; if caught - something is broken
        eCLEAN, // << object is clean
        eDETECTED, // << malware is detected
        eSUSPICION = 4,
        eARCHIVED,
        ePACKED,
        eENCRYPTED,
        eCORRUPTED,
        ePASSWORD_PROTECTED = 19, // << target is password-protected
        ePROCESSING_ERROR = 18,
        eCANTCHANGEATTR = 20,
        eALLOWED = 34,
        eDENIED = 33,
        eREJECTED = 40,
        eNOT_PROCESSED = 17,
        eADDEDTOEXCLUDE = 30,
        eTERMINATED = 38,
        eTERMINATE_FAILED = 39,
        //сопоставимые вордикты
        eDISINFECTED = 9,
        eDISINFECTED_ON_REBOOT = 25,
        eDISINFECT_ON_REBOOT_FAILED = 26,
        eNOT_DISINFECTED = 10,
        eCURED = 28,
        eDELETED = 11,
        eDELETED_ON_REBOOT = 23,
        eDELETE_ON_REBOOT_FAILED = 24,
        eNOT_DELETED = 12,
        eOVERWRITED = 27,
        eQUARANTINED = 15,
        eQUARANTINED_ON_REBOOT = 31,
        eNOT_QUARANTINED = 16,
        eRESTORED = 32,
        eRENAMED = 35,
        eNOT_RENAMED = 37,
        eUNTREATABLE = 41,
        eROLLBACKED = 43,
        eROLLBACK_FAILED = 44,
        eBACKUPED = 13,
        eBACKUP_FAILED = 14,
        eREPARED = 45,
        /// <summary>
        /// Implicit run from eREPARED 45: REPAIR_FAILED 46, DISABLED 47, CONNECTED 48, COPIED 49,
        /// NOT_COPIED 50, RESTORE_FAILED 51. The next pinned value is 60.
        /// </summary>
        eREPAIR_FAILED,
        eDISABLED,
        eCONNECTED,
        eCOPIED,
        eNOT_COPIED,
        eRESTORE_FAILED,
        // VON tasks verdicts
        eSSL_ESTABLISHED = 60,
        eSSL_NOT_ESTABLISHED = 61,
        eSSL_TRY_TO_DECODE = 62,
        /// <summary>
        /// Implicit from 62: eCREATED 63, DELETE_ON_REBOOT_SUCCEEDED 64,
        /// DISINFECT_ON_REBOOT_SUCCEEDED 65.
        /// </summary>
        eCREATED,
        eDELETE_ON_REBOOT_SUCCEEDED,
        eDISINFECT_ON_REBOOT_SUCCEEDED,
        ePROTECTION = 80,
        /// <summary>
        /// Task verdicts run 241..245, up to eTASK_PAUSED.
        /// </summary>
        eTASK_STARTED = 241,
        eTASK_STOPPED,
        eTASK_FAILED,
        eTASK_COMPLETED,
        eTASK_PAUSED,

        // Updater events
        eUPDATER_ERROR = 257,
        eUPDATER = 258,
        eUPDATER_SVM_OPTIMIZATION = 259,

        // URL Filter event
        eURLFLT_SWITCHPROFILE = 512,
        eURLFLT_HEURISTICSTATUS = 513,

        // AS * event
        eANTISPAM_NOT_SPAM = 768, // message was marked as ham
        eANTISPAM_PROBABLE_SPAM = 769, // message was marked as probable spam
        eANTISPAM_SPAM = 770, // message was marked as spam

        // manual actions
        eANTISPAM_MANUALLY_BANNED = 771,
        eANTISPAM_MANUALLY_UNBANNED = 772,

        // rollback events
        eROLLBACK_PROCESS_TERMINATED = 1024,
        eROLLBACK_FILE_DELETED = 1025,
        eROLLBACK_FILE_RENAMED = 1026,
        eROLLBACK_FILE_RESTORED = 1027,
        eROLLBACK_REGVALUE_DELETED = 1028,
        eROLLBACK_REGVALUE_RESTORED = 1029,
        eROLLBACK_DONE = 1030,

        // Action values in Backup task
        eBACKUP_BACKUPED = 1056,
        eBACKUP_RESTORED = 1057,
        eNOT_BACKUPED = 1058,
        eCREATED_FOLDER = 1059,
        ePATH_SKIPPED = 1060,

        eTBOOT_GOOD = 1104,

        // Extended client notification actions' magnitudes.
        ePROTECTION_EXTENDED_FIRST = 1280,
        ePROTECTION_EXTENDED_LAST = 1791,

        // Deprecated (values were moved here for ABI compatibility, please do not use in new code)
        eINPUT_BLOCKED = 32768,
        eINPUT_UNBLOCKED,
        eINPUT_FAILED,
        eINPUT_SUCCEEDED,
        ePAUSED,
        eTASK_CANNOT_START,

        // The verdicts the localized events name (LocalizedEvent<T>, the application control
        // events); the code gives them no number, so they follow in order.
        Ok,
        VirusFound,
        ModifiedFileInCloud,
        Dangerous,
        HighRisk,
        ConfirmedSafe,
    }

    /// <summary>
    /// Common shape of a report event.
    /// </summary>
    public interface IBaseEvent
    {
        long TimeStamp { get; }
        NotificationSeverity Severity { get; }
        /// <summary>
        /// Declared as int rather than the EventId enum, so comparing it with enum members needs a
        /// cast.
        /// </summary>
        int EventId { get; }
    }

    /// <summary>
    /// Report event carrying user, application and verdict details. The nullable members have no
    /// value when the event does not carry that field.
    /// </summary>
    public interface IProfileReportEvent : IBaseEvent
    {
        string UserName { get; }
        UserOrigin? UserType { get; }
        string ApplicationName { get; }
        string ApplicationDirectory { get; }
        int? SessionId { get; }
        /// <summary>
        /// Error is the only settable member, so it can be assigned after the event is built.
        /// </summary>
        int? Error { get; set; }
        Verdict? Verdict { get; }
        DecisionReason? DecisionReason { get; }
    }

    /// <summary>
    /// Detection details about the application involved and any remote session. Nullable members
    /// have no value when that data is absent.
    /// </summary>
    public interface IApplicationDetectObjectInfoEvent : IBaseEvent
    {
        ApplicationType? ApplicationType { get; }
        long? ApplicationPid { get; }
        string ApplicationName { get; }
        string ApplicationDirectory { get; }
        string ApplicationDescription { get; }
        bool? RemoteInfoIsRemote { get; }
        string RemoteInfoHostIpAddress { get; }
        string RemoteInfoHostName { get; }
        long? RemoteInfoSessionId { get; }
    }

    /// <summary>
    /// Supplies the update, scan and backup groups currently shown as active tasks.
    /// </summary>
    public interface IActiveTaskProvider
    {
        IEnumerable<IUpdaterGroup> GetUpdaterGroups();
        IEnumerable<IScanGroup> GetScanGroups();
        IEnumerable<IBackupGroup> GetBackupGroups();

        /// <summary>
        /// Raised when the set of active tasks changes, so that consumers can query the Get methods
        /// again. It carries no data about what changed.
        /// </summary>
        event System.EventHandler ActiveTaskListChanged;
    }
}
