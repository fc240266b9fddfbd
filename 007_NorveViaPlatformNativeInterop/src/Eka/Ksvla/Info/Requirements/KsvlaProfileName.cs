/*
 * Supplies the fixed string identifiers for protection components, tasks, controls, audit
 * components, higher-tier components, encryption components and an environment-mode key, grouped
 * by the comments below. Each value is the field name rewritten in upper case with underscores
 * between words, so a name can be checked against its string by eye. The fields are public static
 * and not readonly, so an assignment to one changes the value every later reader sees.
 */
using System;
namespace NorveVia.Platform.NativeInterop.Eka.Ksvla.Info.Requirements
{
    /// <summary>
    /// Nothing here needs an instance; every member is static and is read through the type name.
    /// </summary>
    public class KsvlaProfileName
    {
        // Core anti-malware protection components
        public static String FileThreatProtection = "FILE_THREAT_PROTECTION";
        public static String MailThreatProtection = "MAIL_THREAT_PROTECTION";
        public static String WebThreatProtection = "WEB_THREAT_PROTECTION";
        public static String Firewall = "FIREWALL";
        public static String NetworkThreatProtection = "NETWORK_THREAT_PROTECTION";
        /// <summary>
        /// The acronym stays one word in the value, giving AMSI_PROTECTION rather than splitting
        /// its letters.
        /// </summary>
        public static String AMSIProtection = "AMSI_PROTECTION";

        // Tasks
        public static String BadUSBAttackPrevention = "BAD_USB_ATTACK_PREVENTION";
        public static String RemovableDrivesScan = "REMOVABLE_DRIVES_SCAN";
        public static String ContainerSecurityScan = "CONTAINER_SECURITY_SCAN";

        // Proactive defense components
        public static String BehaviorDetection = "BEHAVIOR_DETECTION";
        public static String ExploitPrevention = "EXPLOIT_PREVENTION";
        public static String RemediationEngine = "REMEDIATION_ENGINE";
        public static String AntiCryptor = "ANTI_CRYPTOR";

        // Controls
        public static String ApplicationPrivilegeControl = "APPLICATION_PRIVILEGE_CONTROL";
        public static String ApplicationStartupControl = "APPLICATION_STARTUP_CONTROL";
        public static String DeviceControl = "DEVICE_CONTROL";
        public static String WebControl = "WEB_CONTROL";

        // Audit components
        public static String IntegrityMonitoring = "INTEGRITY_MONITORING";
        public static String LogInspector = "LOG_INSPECTOR";
        public static String AdaptiveAnomalyControl = "ADAPTIVE_ANOMALY_CONTROL";

        // Components of higher-level protection tiers
        public static String ManagedDetectionAndResponse = "MANAGED_DETECTION_AND_RESPONSE";
        /// <summary>
        /// The value keeps the DALDARIO prefix in the same position as in the field name.
        /// </summary>
        public static String DaldarioAntiTargetedAttackPlatform = "DALDARIO_ANTI_TARGETED_ATTACK_PLATFORM";
        public static String EDRCloud = "EDR_CLOUD";
        public static String EDROptimum = "EDR_OPTIMUM";
        public static String DaldarioSandbox = "DALDARIO_SANDBOX";

        // Data encryption
        public static String FileLevelEncryptionOnLocalComputerDrives = "FILE_LEVEL_ENCRYPTION_ON_LOCAL_COMPUTER_DRIVES";
        public static String DaldarioDiskEncryption = "DALDARIO_DISK_ENCRYPTION";
        public static String BitlockerManagement = "BITLOCKER_MANAGEMENT";

        // Environment type
        public static string KsvlaMode = "KSVLA_MODE";
    }
}
