/*
 * Defines the numeric codes and interface shapes that managed code uses to talk to native
 * components. The enums cover notification outcomes, actions and reasons, crypto disk operations,
 * drive cache state, feature availability, feedback topics and home network devices. The
 * fixed-size stub structs and the interfaces tagged with numeric Ids complete the set. Every enum
 * fixes its underlying type (uint, or int in FeatureAvailability), and most members carry explicit
 * numbers, so a value keeps its meaning when it travels as a raw integer. The interfaces pass
 * these enums, strings, byte lists and one-byte booleans, and each derives from IUnknownInterface
 * and IDisposable.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ApplicationControl
{
    /// <summary>
    /// Numbers are set by hand and leave gaps: 14, 40, 47, 62 and 63 have no name. Casting such a
    /// raw value to ApplicationAction still succeeds but yields an unnamed value, so a switch over
    /// this enum needs a default branch.
    /// </summary>
    public enum ApplicationAction : uint { Open = 1, Create = 2, Read = 3, Write = 4, Delete = 5, Rename = 6, OtherProcessStart = 7, ProcessStop = 8, LoadModule = 9, UnloadModule = 10, SendDataOverNetwork = 11, ReceiveDataOverNetwork = 12, TerminateProcess = 13, HiddenRegistryAction = 15, SetHook = 16, CodeInject = 17, WindowsShutDown = 18, KeyLogger = 19, SetHardLink = 20, Suspend = 21, SchedulerStart = 22, SendWindowMessageToOtherProcess = 23, StartDrivers = 24, StartServices = 25, CaptureScreenshot = 26, SelfStart = 27, PerformLowLevelDiskAccess = 28, PerformLowLevelFilesystemAccess = 29, ClipboardAcceess = 30, CriticalSystemObjectAccess = 31, FileStreamAccess = 32, DirectMemoryAccess = 33, ReadOtherProcessMemory = 34, SetDebugPrivilege = 35, ChangeObjectAccessRights = 36, UseBrowserCommandLine = 37, UseBrowserAPI = 38, UseDNSQuery = 39, RegistrySave = 41, PrivateStorageAccess = 42, NetworkAccess = 43, UseHiddenSendingDataOverNetwork = 44, AccessInternalBrowserData = 45, AccessUserAccountSettings = 46, OlePortAccess = 48, ChangeSystemModules = 49, DuplicateHandle = 50, SuspiciousProcessInteraction = 51, ManagePrinterDrivers = 52, DeleteService = 53, ServiceStart = 54, ControlService = 55, ChangeServiceConfigW = 56, OpenServiceW = 57, ReadOpenService = 58, CreateServiceW = 59, AttachThreadInput = 60, AccessMemoryOfAnotherProcess = 61, OpenVideoCamera = 64, OpenAudioDevice = 65 }
    /// <summary>
    /// Zero is Deleted here and in the next two processed-result enums, so a zero-initialized field
    /// of any of them reads as Deleted.
    /// </summary>
    public enum MalwareProcessedResult : uint { Deleted = 0, Cured = 1 }
    /// <summary>
    /// There is no zero member, so default(Result) is 0, which Enum.IsDefined reports as undefined.
    /// This Result does not share numbering with the Firewall Result below, so a Firewall value
    /// cast to this type changes meaning.
    /// </summary>
    public enum Result : uint { Allowed = 0x22, Blocked = 0x21, Terminated = 0x26 }
    public enum RiskwareProcessedResult : uint { Deleted = 0 }
    public enum SuspicionProcessedResult : uint { Deleted = 0, Cured = 1 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.FileAntivirus
{
    public enum Action : uint { Delete = 0, Cure = 1, DeleteOnReboot = 2, CureOnReboot = 3 }
    public enum NotProcessedAction : uint { Delete = 0, Backup = 1 }
    /// <summary>
    /// Reasons run contiguously from 0 to 14 with Other last, so any code above 14 has no name
    /// here.
    /// </summary>
    public enum NotProcessedReason : uint { ReadError = 0, WriteError = 1, WriteProtected = 2, AccessDenied = 3, ReadOnly = 4, Locked = 5, OutOfSpace = 6, DeviceNotReady = 7, NotFound = 8, CopyFailed = 9, NotCurable = 10, Postponed = 11, Cancelled = 12, CannotBackup = 13, Other = 14 }
    public enum OasObject : uint { File = 0, AMSI = 1, Ole = 2 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Firewall
{
    /// <summary>
    /// Allowed is 0 here, so default(Result) in this namespace is Allowed. A file importing both
    /// this namespace and ApplicationControl must qualify Result to pick one.
    /// </summary>
    public enum Result : uint { Allowed = 0, Blocked = 1 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.MailAv
{
    /// <summary>
    /// The values are written as eight-digit hex but run 0 through 8 in sequence. Attachment
    /// outcomes take 0 to 4 and message outcomes take 5 to 8, so a range check on the number
    /// separates the two groups.
    /// </summary>
    public enum Result : uint { AttachmentInfected = 0x00000000, AttachmentDeleted = 0x00000001, AttachmentDisinfected = 0x00000002, AttachmentNotDisinfected = 0x00000003, AttachmentPasswordProtected = 0x00000004, MessageBlocked = 0x00000005, MessageNotDisinfected = 0x00000006, MessageBackuped = 0x00000007, MessagePasswordProtected = 0x00000008 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkAttackBlocker
{
    public enum Reaction : uint { IpBlocked = 0, IpNotBlocked = 1, IpCannotBeBlocked = 2, IpBlockIsNotRequired = 3 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ParentalControl
{
    /// <summary>
    /// Each ParentalControl enum starts at 0 and is contiguous. ApplicationBlockedReason and
    /// InternetBlockedReason both have OutageRequired, but at 5 and 2, so codes cannot be converted
    /// between them by number.
    /// </summary>
    public enum ApplicationBlockedReason : uint { AppInBlackList = 0, DayLimitExhausted = 1, TimePeriodRestriction = 2, AgeRestriction = 3, ForbiddenAppCategory = 4, OutageRequired = 5, ForbiddenContent = 6 }
    public enum InternetBlockedReason : uint { TimeLimit = 0, TimeSpace = 1, OutageRequired = 2 }
    public enum MessageBlockReason : uint { ContactInBlackList = 0, ContactNotInWhiteList = 1, UnknownContactSuppressed = 2, PersonalInfoSending = 3 }
    public enum WebSiteBlockReason : uint { BlackList = 0, Uncontrolled = 1, CategoryDeny = 2, PersonalInfo = 3 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Updater
{
    /// <summary>
    /// Succeeded is 0, so a zero-initialized UpdateResult reads as Succeeded until it is assigned.
    /// </summary>
    public enum UpdateResult : uint { Succeeded = 0, NothingToUpdate = 1, Failed = 2 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;

    /// <summary>
    /// None is 0 and is the default value of an OperationType field. The remaining members number
    /// the crypto disk operations 1 to 7, ending with ConvertLegacyCryptoDisk, which matches a
    /// method of that name on ICryptoManager.
    /// </summary>
    public enum OperationType : uint {  None = 0, Create = 1, Delete = 2, Mount = 3, Unmount = 4, Format = 5, ChangePassword = 6, ConvertLegacyCryptoDisk = 7 }
    /// <summary>
    /// Size = 24 fixes the struct at 24 bytes even though its only field is an 8-byte long, so the
    /// struct acts as an opaque 24-byte block. NativeCppClass marks the type as standing for an
    /// unmanaged C++ class, and the internal modifier keeps it inside this assembly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct CryptoManagerEventsStub
    {
        long padding;
    }

    /// <summary>
    /// Passwords travel as IList&lt;byte&gt;, so converting a typed password to bytes is the
    /// caller's job. Create, Mount, Unmount, ForceUnmount, Delete, SetAutoActivation,
    /// RemoveCryptoDiskInfo and the legacy methods report through ResultCode, while Rename,
    /// ChangePassword, AddExistingCryptoDisk and the Is/Has queries report through a one-byte bool.
    /// </summary>
    [Interface(Id = 0xF224B269)]
    public interface ICryptoManager :
        IUnknownInterface,
        IDisposable
    {
        IList<string> GetCryptoDiskList();
        /// <summary>
        /// MarshalAs U1 makes autoActivation cross as a single byte instead of the four-byte Win32
        /// BOOL used for bool by default. Removing it here, or on any other bool in these
        /// interfaces, changes the size the marshaller reads or writes.
        /// </summary>
        ResultCode Create(string path, IList<byte> password, ulong size, [MarshalAs(UnmanagedType.U1)] bool autoActivation);
        ResultCode Mount(string path, IList<byte> password);
        ResultCode Unmount(string path);
        ResultCode ForceUnmount(string path);
        ResultCode Delete(string path, IList<byte> password);
        ulong GetApproxMetadataSize(ulong containerFileSize);
        CryptoDiskSettings GetSettings(string path);
        ResultCode SetAutoActivation(string path, [MarshalAs(UnmanagedType.U1)] bool autoActivation);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Rename(string oldPath, string newPath);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ChangePassword(string path, IList<byte> oldPass, IList<byte> newPass);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsCryptoDisk(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsVolumeCryptoDisk(char driveLetter);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsMounted(string path);
        string GetCryptoDiskPathByVolume(char driveLetter);
        /// <summary>
        /// Pairs with GetCryptoDiskPathByVolume: that method maps a drive letter to a path, and
        /// this one maps a path back to a drive letter char.
        /// </summary>
        char GetCryptoDiskVolumeByPath(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddExistingCryptoDisk(string path);
        ResultCode RemoveCryptoDiskInfo(string path);
        /// <summary>
        /// The legacy flag comes back through the out parameter, so a caller reads it alongside the
        /// returned ResultCode. The parameter name is escaped with @ because out is a C# keyword.
        /// </summary>
        ResultCode IsLegacyCryptoDisk(string path, IList<byte> password, out bool @out);
        ResultCode ConvertLegacyCryptoDisk(string path, IList<byte> password);
        ulong CalculateSizeForConvertedDisk(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool HasMountedCryptoDisks();
        [return: MarshalAs(UnmanagedType.U1)]
        bool ProhibitMountCryptoDisks([MarshalAs(UnmanagedType.U1)] bool isProhibit);
    }

    /// <summary>
    /// Each method returns a one-byte bool. The Begin methods, OnCryptoDiskConverted and
    /// OnCryptoDiskChangedPassword receive only a path. The created, mounted, unmounted, deleted,
    /// failed, found and progress methods receive dedicated argument objects.
    /// </summary>
    [Interface(Id = 0x88C7C84D)]
    public interface ICryptoManagerEvents :
        IUnknownInterface,
        IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskCreateBegin(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskCreated(CryptoDiskEventArgs eventArgs);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskMountBegin(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskMounted(CryptoDiskEventArgs eventArgs);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskUnmountBegin(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskUnmounted(CryptoDiskEventArgs eventArgs);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskDeleted(CryptoDiskEventArgs eventArgs);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskFailed(CryptoDiskFailedEventArgs eventArgs);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskConverted(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskChangedPassword(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnFoundExistingCryptoDisk(FoundExistingCryptoDiskEventArgs eventArgs);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCryptoDiskProgress(CryptoDiskProgressEventArgs eventArgs);
    }

    /// <summary>
    /// The Id is written in decimal while the surrounding Ids are hex; the attribute receives a
    /// number either way. Every method takes container paths and returns a one-byte bool, and
    /// ChangeName takes the old path first, as ICryptoManager.Rename does.
    /// </summary>
    [Interface(Id = 2742221296)]
    public interface IShortcutManager :
        IUnknownInterface,
        IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Create(string containerPath);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Delete(string containerPath);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ChangeName(string oldContainerPath, string newContainerPath);
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddLegacy(string containerPath);
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Web;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;

    /// <summary>
    /// Rebuilding is 0, so default(DriveCacheState) is Rebuilding. GetDriveCacheState returns this
    /// type, and DriveCacheStateChanged receives it.
    /// </summary>
    public enum DriveCacheState : uint { Rebuilding = 0, Ready = 1 }
    /// <summary>
    /// Uses the same opaque 24-byte layout as the crypto manager stub, with the Size argument
    /// rather than the long field setting its size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct DriveHealthMonitorEventsStub
    {
        long padding;
    }

    /// <summary>
    /// Drives are named by a string id throughout. GetDriveHealthHistory returns its list directly.
    /// GetAllDrives, GetDriveInformation and GetDriveSmartStatus return a ResultCode and hand their
    /// data out through out parameters, so each out value goes with its returned code.
    /// </summary>
    [Interface(Id = 0x6C39E5E1)]
    public interface IDriveHealthMonitor :
        IUnknownInterface,
        IDisposable
    {
        IList<DriveHealthHistoryItem> GetDriveHealthHistory(string id);
        ResultCode GetAllDrives(out IList<DriveHealthInformation> drives);
        ResultCode GetDriveInformation(string id, out DriveCommonInformation driveInformation);
        ResultCode GetDriveSmartStatus(string id, out DriveSmartInformation smartInformation);
        [return: MarshalAs(UnmanagedType.U1)]
        bool CancelSmartStatusRequest(string id);
        [return: MarshalAs(UnmanagedType.U1)]
        bool HasPerformedScheduledScan();
        DriveCacheState GetDriveCacheState();
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateDriveCacheAsync();
    }

    [Interface(Id = 0xA5E9579B)]
    public interface IDriveHealthMonitorEvents :
        IUnknownInterface,
        IDisposable
    {
        /// <summary>
        /// Passes the drive id together with an isBad flag; both the flag and the result cross as
        /// one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DriveStateChanged(string id, [MarshalAs(UnmanagedType.U1)] bool isBad);
        [return: MarshalAs(UnmanagedType.U1)]
        bool DriveConnected(DriveHealthInformation drive);
        [return: MarshalAs(UnmanagedType.U1)]
        bool DriveDisconnected(string id);
        [return: MarshalAs(UnmanagedType.U1)]
        bool DriveCacheStateChanged(DriveCacheState cacheState);
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    /// <summary>
    /// These enums use int rather than uint, and every member other than Unknown is a single
    /// power-of-two bit. Membership is tested with bitwise AND, for example LicenseProvider.Any 3 =
    /// Standard 1 | Xsp 2. Unknown is 0, so ANDing with it yields 0. Outside ProductFeatureSet, Any
    /// equals the OR of all other members.
    /// </summary>
    public enum LicenseProvider : int { Unknown = 0, Standard = 1, Xsp = 2, Any = 3 }
    public enum MainBrinenoFeaturesAgreement : int { Unknown = 0, NoAnswerYet = 1, NotAccepted = 2, Accepted = 4, Any = 7 }
    /// <summary>
    /// Any = 31 = None 1 | BankCardCompromiseCheck 2 | AntiFingerprinting 4 | AntiTheft 8 |
    /// AiAgentsAppControl 16. None is a bit of its own here rather than zero, so it combines and
    /// tests like the other members.
    /// </summary>
    public enum ProductFeatureFlags : int { Unknown = 0, None = 1, BankCardCompromiseCheck = 2, AntiFingerprinting = 4, AntiTheft = 8, AiAgentsAppControl = 16, Any = 31 }
    /// <summary>
    /// The named members run from 0x01 to 0x40 and OR to 0x7F, while Any is 0xFF, so Any also sets
    /// the 0x80 bit, which no member names. A mask such as Kav | Kis is 0x06, and 0x06 &amp; Any is
    /// 0x06.
    /// </summary>
    public enum ProductFeatureSet : int { Unknown = 0, Any = 0xFF, Free = 0x01, Kav = 0x02, Kis = 0x04, Ksc = 0x08, ZennonixPc = 0x10, ZennonixFs = 0x20, Premium = 0x40 }
    public enum ProductPremiumFeature : int { Unknown = 0, None = 1, PremiumSupport = 2, PremiumServices = 4, WhoCallsPromo = 8, FeatureVpn = 16, Any = 31 }
    public enum UcpAccount : int { Unknown = 0, NotRequired = 1, Master = 2, SubAccount = 4, Any = 7 }
    public enum UcpConnection : int { Unknown = 0, Connected = 1, NotConnected = 2, Any = 3 }
    public enum UcpRegistration : int { Unknown = 0, Registered = 1, NotRegistered = 2, Any = 3 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.NativeServices;

    [Interface(Id = 0x04CB0D25)]
    public interface INhdpFeatureFeedbackSender :
        IUnknownInterface,
        IDisposable
    {
        /// <summary>
        /// The rating is a byte, so its type limits it to 0 through 255. UserProblem is fully
        /// qualified because the Nhdp namespace is not imported here, and the result crosses as a
        /// one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SendNdhpFeedbackAsync(NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback.Nhdp.UserProblem problem, byte rating, string description);
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback.Nhdp
{
    /// <summary>
    /// NotSelected is 0 and so is what a zero-initialized UserProblem holds; Other is last at 7.
    /// </summary>
    public enum UserProblem : uint { NotSelected = 0, InconvenientUX = 1, SlowWiFiScan = 2, IncorrectWiFiDeviceDetect = 3, SpamAboutWiFiDevices = 4, ComputerPerformanceDegradation = 5, UglySettings = 6, Other = 7 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;

    public enum ConnectionMedia : uint { Unknown = 0, Wireless = 1, Wired = 2 }
    /// <summary>
    /// InHome is an alias for HomeNetwork with the same value 1. The two names compare equal, and
    /// converting 1 back to a name can yield either one.
    /// </summary>
    public enum ConnectionStatus : uint { UnknownNetwork = 0, HomeNetwork = 1, PublicNetwork = 2, PrivateNetwork = 3, InHome = HomeNetwork }
    public enum ControlStatusSource : uint { Unknown = 0, UserByAlert = 1, UserByWindow = 2, Infra = 3, Cache = 4 }
    /// <summary>
    /// Only Unknown has an explicit value, and each later member takes the previous value plus one:
    /// OtherSmartDevice is 1, Computer 2, Router 33 and Modem 36. Inserting a member anywhere but
    /// the end shifts every later number; a new entry before Router would move it to 34.
    /// </summary>
    public enum DeviceType : uint { Unknown = 0, OtherSmartDevice, Computer, Laptop, Tablet, MobilePhone, SmartWearable, SmartWatch, SmartSpeaker, TVSet, GameConsole, MediaServer, MotionVolumeSensor, OpenCloseSensor, WaterSensor, SmokeDetector, TemperatureSensor, SmartBulb, SmartLamp, SocketOrExtensionCord, HeatingControl, AirConditioning, SmartBoiler, PlantMonitoring, Refrigerator, Microwave, CoffeeMachine, Teapot, Hob, VacuumCleaner, Scales, SecurityCamera, SmartDoorLock, Router, NAS, Printer, Modem }
    
    /// <summary>
    /// The three stubs here share the 24-byte opaque layout. In each, the Size argument, not the
    /// single long field, fixes the size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct HomeDeviceRegistryEventsStub
    {
        long padding;
    }
    
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct HomeDeviceSearcherEventsStub
    {
        long padding;
    }
    
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct HomeNetworkManagerEventsStub
    {
        long padding;
    }

    /// <summary>
    /// RemoteHost is 0 and is therefore the default HostType.
    /// </summary>
    public enum HostType : uint { RemoteHost = 0, Gateway = 1, LocalHost = 2 }

    /// <summary>
    /// Networks, meshes and devices are addressed by string ids. GetMeshNetworkDevices takes a mesh
    /// id, GetNetworkDevices takes a network id, and GetNetworkMeshId maps a network id to its mesh
    /// id.
    /// </summary>
    [Interface(Id = 0x27236636)]
    public interface IHomeDeviceRegistry :
        IUnknownInterface,
        IDisposable
    {
        /// <summary>
        /// The descriptor is passed by ref, so the callee can write into the caller's
        /// NetworkDescriptor, and the one-byte bool reports the outcome. FillNewNetworkMeshId works
        /// the same way but also takes an optional gateway address.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool FillNetworkMeshId(ref NetworkDescriptor networkDescriptor);
        [return: MarshalAs(UnmanagedType.U1)]
        bool FillNewNetworkMeshId(Option<IPAddress> gateway, ref NetworkDescriptor networkDescriptor);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ForgetNetwork(string networkId);
        IList<DeviceInformation> GetDevices();
        IList<DeviceInformation> GetMeshNetworkDevices(string meshId);
        IList<DeviceInformation> GetNetworkDevices(string networkId);
        string GetNetworkMeshId(string networkId);
        [return: MarshalAs(UnmanagedType.U1)]
        bool RemoveDevice(DeviceInformation device);
        UserProvidedDeviceInformation GetUserProvidedDeviceInformation(string deviceId);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetUserProvidedDeviceInformation(string deviceId, UserProvidedDeviceInformation information);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetUserSeenDevices(string network);
        IList<byte> GetProductIcon(string iconKey);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetVulnerabilityIgnore(string deviceId, string vulnerabilityId, [MarshalAs(UnmanagedType.U1)] bool isIgnored);
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateUserProvidedDeviceInformation(string deviceId, UserProvidedDeviceInformation information);
    }
    
    [Interface(Id = 0x1FFF6494)]
    public interface IHomeDeviceRegistryEvents :
        IUnknownInterface,
        IDisposable
    {
        /// <summary>
        /// Each device event carries a whole DeviceInformation and returns a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DeviceAdded(DeviceInformation devcie);
        [return: MarshalAs(UnmanagedType.U1)]
        bool DeviceRemoved(DeviceInformation devcie);
        [return: MarshalAs(UnmanagedType.U1)]
        bool DeviceChanged(DeviceInformation devcie);
    }
    
    /// <summary>
    /// The Id literal ends in u, but a hex literal above int.MaxValue is already uint, so the
    /// suffix does not change its type. Searches are started, stopped and queried per mesh id,
    /// while rescans and their cancellation work per device id.
    /// </summary>
    [Interface(Id = 0xFD9473B3u)]
    public interface IHomeDeviceSearcher :
        IUnknownInterface,
        IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool StartSearch(string meshId);
        [return: MarshalAs(UnmanagedType.U1)]
        bool StopSearch(string meshId);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSearchRunning(string meshId);
        [return: MarshalAs(UnmanagedType.U1)]
        bool RescanDevice(string deviceId);
        [return: MarshalAs(UnmanagedType.U1)]
        bool CancelRescanDevice(string deviceId);
    }
    
    [Interface(Id = 0xF9393FC8u)]
    public interface IHomeDeviceSearcherEvents :
        IUnknownInterface,
        IDisposable
    {
        /// <summary>
        /// Reports a mesh id, the same kind of id StartSearch and StopSearch take, with an
        /// isDiscoveryRunning flag marshalled as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool NetworkSearchStateChanged(string meshId, [MarshalAs(UnmanagedType.U1)] bool isDiscoveryRunning);
    }
    
    [Interface(Id = 0x43BADD4A)]
    public interface IHomeNetworkManager :
        IUnknownInterface,
        IDisposable
    {
        /// <summary>
        /// Builds a mesh id from an optional gateway IP, the gateway MAC as a byte list and an SSID
        /// string. CreateMeshIds instead works from a DeviceInformation.
        /// </summary>
        string CalculateMeshId(Option<IPAddress> gatewayIp, IList<byte> gatewayMac, string ssid);
        [return: MarshalAs(UnmanagedType.U1)]
        bool CreateMeshIds(DeviceInformation device);
        NetworkConnectionState GetNetworkConnectionState(string networkId);
        IList<NetworkConnectionState> GetNetworkConnectionStates(string meshId);
        IList<string> GetNetworkIds(string meshId);
        IList<NetworkConnectionState> GetConnectionStates();
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetHomeNetwork(NetworkDescriptor network, [MarshalAs(UnmanagedType.U1)] bool isHomeNetwork);
        /// <summary>
        /// Behaves as SetHomeNetwork with an extra agreement flag. All three bools cross as single
        /// bytes, and networks here are passed as NetworkDescriptor values, while the agreement
        /// getter and setter take a string networkId.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetHomeNetworkWithAgreement(NetworkDescriptor network, [MarshalAs(UnmanagedType.U1)] bool isHomeNetwork, [MarshalAs(UnmanagedType.U1)] bool isAgreementEnabled);
        IList<NetworkConnectionState> GetHomeNetworks();
        [return: MarshalAs(UnmanagedType.U1)]
        bool RemoveNetwork(NetworkDescriptor network);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetDeviceNotificationState(NetworkDescriptor network, [MarshalAs(UnmanagedType.U1)] bool isNotificationEnabled);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetUserSeenNetwork(NetworkDescriptor network);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetNetworkInfoSharingAgreement(string networkId, [MarshalAs(UnmanagedType.U1)] bool isAgreementEnabled);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetNetworkInfoSharingAgreement(string networkId);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsWaitingUserDecisionAboutNetworkHome();
    }
}
