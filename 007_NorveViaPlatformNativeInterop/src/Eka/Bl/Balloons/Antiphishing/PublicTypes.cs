/*
 * Managed wrappers for native notification-center, balloon, license and weak-settings records.
 * Each class derives from EkaStruct, is tagged with a numeric native struct id, and reads or
 * writes its fields directly through the pointer that GetNativeValue returns. A wrapper is built
 * either over an IStructHolder or over an owner plus a raw pointer into it, and the protected
 * constructors let subclasses supply their own id. Getters and Equals read native memory first and
 * then call GC.KeepAlive, so the wrapper stays reachable until those reads finish. Equals rejects
 * null and other types before comparing field by field.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using bl.balloons.antiphishing;
using bl.balloons.system_watcher;
using bl.balloons.web_antivirus;
using bl.notification_center;
using bl.notification_center.Actions;
using bl.weak_settings;
using console.license_wizard;
using NativeLayouts;
using NativeLayouts.geometry;
using NativeLayouts.types;
using evvivo.platform.Command;
using evvivo.reporting.common.base_types.incidents;
using evvivo.reporting.common.base_types.incidents.actions_performed;
using evvivo.reporting.common.base_types.incidents.events;
using evvivo.reporting.common.base_types.incidents.sources;
using nesci;
using product_platform.ipm.notification_center;
using product_platform.types;
using product_platform.types.actions;
using product_platform.types.contents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using Wcf.ManagingApplication.Parameters;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Antiphishing
{
    [NativeStructInfo(Id = 3953973124)]
    public partial class PhishingLinkProcessedBalloon : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id passed to the base here is the same number as the NativeStructInfo Id on the
        /// class. Every class below follows this rule in its fixed-id constructors, so a change to
        /// one of the two must be made to the other.
        /// </summary>
        internal PhishingLinkProcessedBalloon(IStructHolder holder)
            : base(holder, 3953973124u)
        {
        }

        /// <summary>
        /// Wraps the record that pointer addresses inside owner rather than a whole holder. Every
        /// getter dereferences this pointer, so it must stay valid for as long as this wrapper is
        /// used.
        /// </summary>
        internal unsafe PhishingLinkProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3953973124u)
        {
        }

        /// <summary>
        /// The protected forms take the id from the caller, so a derived wrapper can register its
        /// own native struct id while reusing this class's members.
        /// </summary>
        protected unsafe PhishingLinkProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PhishingLinkProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the untyped pointer from GetNativeValue to the native struct of the same name. The
        /// pointer is not tracked by the GC, so a caller must keep this wrapper alive while using
        /// it, as the members here do with GC.KeepAlive.
        /// </summary>
        internal unsafe bl.balloons.antiphishing.PhishingLinkProcessedBalloon* GetNativePhishingLinkPointer()
        {
            return (bl.balloons.antiphishing.PhishingLinkProcessedBalloon*)GetNativeValue();
        }

        /// <summary>
        /// The U1 return attribute marshals the result as a one-byte bool when it crosses into
        /// native code. Every Equals override below carries it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The is pattern also accepts subclasses, so a derived wrapper whose compared fields
            // match also counts as equal.
            if (!(obj is PhishingLinkProcessedBalloon phishingLinkProcessedBalloon))
            {
                return false;
            }
            bool result = Result == phishingLinkProcessedBalloon.Result && ApplicationName == phishingLinkProcessedBalloon.ApplicationName && Url == phishingLinkProcessedBalloon.Url;
            // Keeps both wrappers reachable until the property reads above are done, so
            // finalization cannot reclaim either one while its native memory is still being read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus
{
    [NativeStructInfo(Id = 2352727945)]
    public partial class WebInfectedDownloadProcessedBalloon : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Same construction pattern as the phishing balloon; the fixed id matches this class's
        /// attribute Id.
        /// </summary>
        internal WebInfectedDownloadProcessedBalloon(IStructHolder holder)
            : base(holder, 2352727945u)
        {
        }

        internal unsafe WebInfectedDownloadProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2352727945u)
        {
        }

        protected unsafe WebInfectedDownloadProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WebInfectedDownloadProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed view of the same native memory; it is only usable while this wrapper is kept
        /// alive.
        /// </summary>
        internal unsafe bl.balloons.web_antivirus.WebInfectedDownloadProcessedBalloon* GetNativeInfectedDownloadPointer()
        {
            return (bl.balloons.web_antivirus.WebInfectedDownloadProcessedBalloon*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A subclass instance passes this test too, so equality is decided by the compared
            // fields alone.
            if (!(obj is WebInfectedDownloadProcessedBalloon webInfectedDownloadProcessedBalloon))
            {
                return false;
            }
            // Compares MalwareType and IsDetectedByIp in addition to Result, ApplicationName and
            // Url. All five must match, and they are checked left to right with short-circuiting.
            bool result = Result == webInfectedDownloadProcessedBalloon.Result && ApplicationName == webInfectedDownloadProcessedBalloon.ApplicationName && Url == webInfectedDownloadProcessedBalloon.Url && MalwareType == webInfectedDownloadProcessedBalloon.MalwareType && IsDetectedByIp == webInfectedDownloadProcessedBalloon.IsDetectedByIp;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 1847289232)]
    public partial class WebSslConnectionBlockedBalloon : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the NativeStructInfo Id above the class.
        /// </summary>
        internal WebSslConnectionBlockedBalloon(IStructHolder holder)
            : base(holder, 1847289232u)
        {
        }

        internal unsafe WebSslConnectionBlockedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1847289232u)
        {
        }

        protected unsafe WebSslConnectionBlockedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WebSslConnectionBlockedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the same record that Description is read from.
        /// </summary>
        internal unsafe bl.balloons.web_antivirus.WebSslConnectionBlockedBalloon* GetNativeSslBlockedPointer()
        {
            return (bl.balloons.web_antivirus.WebSslConnectionBlockedBalloon*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is WebSslConnectionBlockedBalloon webSslConnectionBlockedBalloon))
            {
                return false;
            }
            // Only Description decides equality. Two blocked-connection balloons with the same
            // text are equal whatever else their native records hold.
            bool result = Description == webSslConnectionBlockedBalloon.Description;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SystemWatcher
{
    [NativeStructInfo(Id = 3540193551)]
    public partial class MalwareActionRolledBackBalloon : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal MalwareActionRolledBackBalloon(IStructHolder holder)
            : base(holder, 3540193551u)
        {
        }

        internal unsafe MalwareActionRolledBackBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3540193551u)
        {
        }

        protected unsafe MalwareActionRolledBackBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected MalwareActionRolledBackBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer into the record; the caller must keep the wrapper alive while using it.
        /// </summary>
        internal unsafe bl.balloons.system_watcher.MalwareActionRolledBackBalloon* GetNativeActionRolledBackPointer()
        {
            return (bl.balloons.system_watcher.MalwareActionRolledBackBalloon*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is MalwareActionRolledBackBalloon malwareActionRolledBackBalloon))
            {
                return false;
            }
            // Compares Action, MalwareType and ApplicationName. Unlike the processed balloons, no
            // Result is part of the comparison.
            bool result = Action == malwareActionRolledBackBalloon.Action && MalwareType == malwareActionRolledBackBalloon.MalwareType && ApplicationName == malwareActionRolledBackBalloon.ApplicationName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 3209403667)]
    public partial class MalwareProcessedBalloon : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal MalwareProcessedBalloon(IStructHolder holder)
            : base(holder, 3209403667u)
        {
        }

        internal unsafe MalwareProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3209403667u)
        {
        }

        protected unsafe MalwareProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected MalwareProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer into the record; the caller must keep the wrapper alive while using it.
        /// </summary>
        internal unsafe bl.balloons.system_watcher.MalwareProcessedBalloon* GetNativeMalwareProcessedPointer()
        {
            return (bl.balloons.system_watcher.MalwareProcessedBalloon*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is MalwareProcessedBalloon malwareProcessedBalloon))
            {
                return false;
            }
            // All five fields must match, including IsSuspicious and ApplicationPath. Two balloons
            // with the same ApplicationName but different paths are therefore not equal.
            bool result = Result == malwareProcessedBalloon.Result && MalwareType == malwareProcessedBalloon.MalwareType && ApplicationName == malwareProcessedBalloon.ApplicationName && IsSuspicious == malwareProcessedBalloon.IsSuspicious && ApplicationPath == malwareProcessedBalloon.ApplicationPath;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Unlike the other balloons this class is not partial, and its Equals compares no fields.
    /// </summary>
    [NativeStructInfo(Id = 1635399142)]
    public class ScreenBlockerNotFoundBalloon : EkaStruct, IUnknownStruct
    {
        internal ScreenBlockerNotFoundBalloon(IStructHolder holder)
            : base(holder, 1635399142u)
        {
        }

        internal unsafe ScreenBlockerNotFoundBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1635399142u)
        {
        }

        protected unsafe ScreenBlockerNotFoundBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ScreenBlockerNotFoundBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer into the record; the caller must keep the wrapper alive while using it.
        /// </summary>
        internal unsafe bl.balloons.system_watcher.ScreenBlockerNotFoundBalloon* GetNativeScreenBlockerPointer()
        {
            return (bl.balloons.system_watcher.ScreenBlockerNotFoundBalloon*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // No fields are compared. Any two instances of this type, or of a subclass, are equal
            // once obj passes this test.
            if (!(obj is ScreenBlockerNotFoundBalloon))
            {
                return false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return true;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// Not partial and without an Equals override, so instances compare by reference. It is the
    /// only class here with a public constructor.
    /// </summary>
    [NativeStructInfo(Id = 2697801539)]
    public class Notification : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Each get builds a new ActionIdList over a StructHolderFieldReference to the record's
        /// start, tied to m_holder. Two gets therefore return two distinct list objects.
        /// </summary>
        public IList<ActionId> AllowedActions
        {
            get
            {
                unsafe
                {
                    void* nativeValue = GetNativeValue();
                    ActionIdList result = new ActionIdList(new StructHolderFieldReference(m_holder, nativeValue));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// <summary>
        /// Allocates a new native record with this struct id through NativePragueStruct.Create and
        /// wraps it through the holder constructor.
        /// </summary>
        public Notification()
            : this(NativePragueStruct.Create(2697801539u))
        {
        }

        internal Notification(IStructHolder holder)
            : base(holder, 2697801539u)
        {
        }

        internal unsafe Notification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2697801539u)
        {
        }

        protected unsafe Notification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Notification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the record that the offset-based members below read from.
        /// </summary>
        internal unsafe bl.notification_center.Notification* GetNativeNotificationPointer()
        {
            return (bl.notification_center.Notification*)GetNativeValue();
        }

        // The native layout gives no offsets: inferred, the id and the severity follow the
        // 16-byte action list that AllowedActions reads at the start of the record.
        public NotificationId NotificationId
        {
            get => (NotificationId)NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields.U32(this, 16);
            set => NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields.SetU32(this, 16, (uint)value);
        }

        /// <summary>
        /// Reads the 32-bit value at byte 20, four bytes after NotificationId. Enum casts are not
        /// range-checked, so a native number with no matching NotificationSeverity member still
        /// comes through unchanged.
        /// </summary>
        public NotificationSeverity Severity
        {
            get => (NotificationSeverity)NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields.U32(this, 20);
            set => NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields.SetU32(this, 20, (uint)value);
        }

        // The notification's payload (the type NotificationsHelpers maps its id to) and its IPM
        // customization, two any-struct fields after the severity (offsets 24 and 40 inferred, as
        // BalloonData's 16-byte data field). On false, value is null.
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetDataCopy(out EkaStruct value) => TryGetAnyStructCopy(24, out value);

        /// <summary>
        /// Same as TryGetDataCopy, but for the any-struct field at byte 40, 16 bytes after the
        /// payload field at 24.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetCustomizationDataCopy(out EkaStruct value) => TryGetAnyStructCopy(40, out value);

        /// <summary>
        /// The byte* cast makes offset count bytes, not eka.ck elements. With offset 40, field is
        /// the record start plus 40 bytes, and that address is treated as an eka.ck.
        /// </summary>
        private unsafe bool TryGetAnyStructCopy(int offset, out EkaStruct value)
        {
            var field = (global::eka.ck*)((byte*)GetNativeValue() + offset);
            // value is taken from Module1.rtj only when Module1.aaui returns true. Otherwise value
            // is null and the method returns false.
            bool present = Module1.aaui(field);
            value = present ? Module1.rtj(field) : null;
            GC.KeepAlive(this);
            return present;
        }
    }

    [NativeStructInfo(Id = 3140746997)]
    public partial class Group : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal Group(IStructHolder holder)
            : base(holder, 3140746997u)
        {
        }

        internal unsafe Group(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3140746997u)
        {
        }

        protected unsafe Group(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Group(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer into the group record; the caller must keep the wrapper alive while using
        /// it.
        /// </summary>
        internal unsafe bl.notification_center.Group* GetNativeNotificationGroupPointer()
        {
            return (bl.notification_center.Group*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Group group))
            {
                return false;
            }
            // SequenceEqual requires the same count and the same order, comparing items with their
            // default equality. The same two notifications in reverse order make the groups
            // unequal.
            bool result = GroupId == group.GroupId && Severity == group.Severity && Notifications.SequenceEqual(group.Notifications);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 3753317750)]
    public partial class AggregatedProtectionStatus : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal AggregatedProtectionStatus(IStructHolder holder)
            : base(holder, 3753317750u)
        {
        }

        internal unsafe AggregatedProtectionStatus(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3753317750u)
        {
        }

        protected unsafe AggregatedProtectionStatus(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AggregatedProtectionStatus(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer into the status record; the caller must keep the wrapper alive while using
        /// it.
        /// </summary>
        internal unsafe bl.notification_center.AggregatedProtectionStatus* GetNativeAggregatedStatusPointer()
        {
            return (bl.notification_center.AggregatedProtectionStatus*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is AggregatedProtectionStatus aggregatedProtectionStatus))
            {
                return false;
            }
            // Status, Severity, CustomMessage and ContentId must all match, and they are checked
            // left to right with short-circuiting.
            bool result = Status == aggregatedProtectionStatus.Status && Severity == aggregatedProtectionStatus.Severity && CustomMessage == aggregatedProtectionStatus.CustomMessage && ContentId == aggregatedProtectionStatus.ContentId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 471697985)]
    public partial class IpmLicenseNotificationData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Reads the NativeCharBuffer at the start of the record through Module1.ReadNativeChars
        /// and builds a new managed string on each get. There is no setter.
        /// </summary>
        public unsafe string Title
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal IpmLicenseNotificationData(IStructHolder holder)
            : base(holder, 471697985u)
        {
        }

        internal unsafe IpmLicenseNotificationData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 471697985u)
        {
        }

        protected unsafe IpmLicenseNotificationData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected IpmLicenseNotificationData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.IpmLicenseNotificationData* GetNativeIpmLicensePointer()
        {
            return (bl.notification_center.IpmLicenseNotificationData*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is IpmLicenseNotificationData ipmLicenseNotificationData))
            {
                return false;
            }
            // Title is re-read from native memory on both sides, so each Equals call builds two
            // new strings before comparing them ordinally.
            bool result = Title == ipmLicenseNotificationData.Title && Description == ipmLicenseNotificationData.Description && IsDefault == ipmLicenseNotificationData.IsDefault && ContentId == ipmLicenseNotificationData.ContentId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 1336727522)]
    public partial class FunctionalityLevel : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal FunctionalityLevel(IStructHolder holder)
            : base(holder, 1336727522u)
        {
        }

        internal unsafe FunctionalityLevel(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1336727522u)
        {
        }

        protected unsafe FunctionalityLevel(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FunctionalityLevel(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.FunctionalityLevel* GetNativeFunctionalityLevelPointer()
        {
            return (bl.notification_center.FunctionalityLevel*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is FunctionalityLevel functionalityLevel))
            {
                return false;
            }
            // Equal only when both UpdaterLevel and ProtectionLevel match. A difference in either
            // one alone makes the levels unequal.
            bool result = UpdaterLevel == functionalityLevel.UpdaterLevel && ProtectionLevel == functionalityLevel.ProtectionLevel;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 2313969007)]
    public partial class LicenseData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Reads the unsigned 64-bit value at the record's start and passes it to
        /// Module1.FromUnixSeconds. It is read-only, so the date cannot be written back through
        /// this property.
        /// </summary>
        public unsafe DateTime ExpirationDate
        {
            get
            {
                unsafe
                {
                    ulong* nativeValue = (ulong*)GetNativeValue();
                    DateTime result = Module1.FromUnixSeconds(*nativeValue);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal LicenseData(IStructHolder holder)
            : base(holder, 2313969007u)
        {
        }

        internal unsafe LicenseData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2313969007u)
        {
        }

        protected unsafe LicenseData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected LicenseData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.LicenseData* GetNativeLicenseDataPointer()
        {
            return (bl.notification_center.LicenseData*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is LicenseData licenseData))
            {
                return false;
            }
            // The dates are compared as DateTime values, while FunctionalityLevel goes through its
            // own Equals. All three conditions must hold.
            bool result = ExpirationDate == licenseData.ExpirationDate && RemainingDays == licenseData.RemainingDays && FunctionalityLevel.Equals(licenseData.FunctionalityLevel);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 3873870154)]
    public partial class ActivationCodeData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Reads a NativeTextBuffer at offset 0 through Module1.ReadNativeText, a different reader
        /// from the NativeCharBuffer one that Title uses.
        /// </summary>
        public unsafe string MaskedCode
        {
            get
            {
                string result = new string(Module1.ReadNativeText((NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal ActivationCodeData(IStructHolder holder)
            : base(holder, 3873870154u)
        {
        }

        internal unsafe ActivationCodeData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3873870154u)
        {
        }

        protected unsafe ActivationCodeData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ActivationCodeData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.ActivationCodeData* GetNativeActivationCodePointer()
        {
            return (bl.notification_center.ActivationCodeData*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ActivationCodeData activationCodeData))
            {
                return false;
            }
            // The masked code must match ordinally and FunctionalityLevel must match through its
            // own Equals.
            bool result = MaskedCode == activationCodeData.MaskedCode && FunctionalityLevel.Equals(activationCodeData.FunctionalityLevel);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 3600728546)]
    public partial class ReservedPortalLicenseData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The int and uint casts reinterpret the same 32 bits at offset 0 in the default unchecked
        /// context. Setting 4294967295 stores -1, and the getter returns 4294967295 again.
        /// </summary>
        public unsafe uint Tier
        {
            get
            {
                int num = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (uint)num;
            }
            // Writes straight into the native record, so the new tier is visible through any other
            // pointer to the same memory.
            set
            {
                unsafe
                {
                    *(int*)GetNativeValue() = (int)value;
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal ReservedPortalLicenseData(IStructHolder holder)
            : base(holder, 3600728546u)
        {
        }

        internal unsafe ReservedPortalLicenseData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3600728546u)
        {
        }

        protected unsafe ReservedPortalLicenseData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ReservedPortalLicenseData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.ReservedPortalLicenseData* GetNativeReservedPortalPointer()
        {
            return (bl.notification_center.ReservedPortalLicenseData*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ReservedPortalLicenseData reservedPortalLicenseData))
            {
                return false;
            }
            // Tier and FunctionalityLevel are the two fields compared; both must match.
            bool result = Tier == reservedPortalLicenseData.Tier && FunctionalityLevel.Equals(reservedPortalLicenseData.FunctionalityLevel);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.NotificationCenter
{
    /// <summary>
    /// Not partial. Its only field is the unread count at byte 0, and Equals compares nothing else.
    /// </summary>
    [NativeStructInfo(Id = 306400743)]
    public class IpmNewsNotificationData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Same bit reinterpretation as Tier: a stored int of -2 reads back as 4294967294.
        /// </summary>
        public unsafe uint UnreadNewsCount
        {
            get
            {
                int num = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (uint)num;
            }
            // Writes through to native memory immediately; nothing is buffered on the managed
            // side.
            set
            {
                unsafe
                {
                    *(int*)GetNativeValue() = (int)value;
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal IpmNewsNotificationData(IStructHolder holder)
            : base(holder, 306400743u)
        {
        }

        internal unsafe IpmNewsNotificationData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 306400743u)
        {
        }

        protected unsafe IpmNewsNotificationData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected IpmNewsNotificationData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product_platform.ipm.notification_center.IpmNewsNotificationData* GetNativeIpmNewsPointer()
        {
            return (product_platform.ipm.notification_center.IpmNewsNotificationData*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is IpmNewsNotificationData ipmNewsNotificationData))
            {
                return false;
            }
            // Equality depends on UnreadNewsCount alone.
            bool result = UnreadNewsCount == ipmNewsNotificationData.UnreadNewsCount;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings
{
    /// <summary>
    /// Not partial. RuleId at byte 0 is its only field and the only thing Equals compares.
    /// </summary>
    [NativeStructInfo(Id = 928762093)]
    public class WeakSettingProcessingItem : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Reads and writes the 32 bits at offset 0. A rule id above int.MaxValue, such as
        /// 3000000000, is stored as a negative int and read back as 3000000000.
        /// </summary>
        public unsafe uint RuleId
        {
            get
            {
                int num = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (uint)num;
            }
            set
            {
                unsafe
                {
                    *(int*)GetNativeValue() = (int)value;
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Fixed-id constructor; its id must stay equal to the attribute Id on this class.
        /// </summary>
        internal WeakSettingProcessingItem(IStructHolder holder)
            : base(holder, 928762093u)
        {
        }

        internal unsafe WeakSettingProcessingItem(IStructHolder owner, void* pointer)
            : base(owner, pointer, 928762093u)
        {
        }

        protected unsafe WeakSettingProcessingItem(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WeakSettingProcessingItem(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer into the item record; the caller must keep the wrapper alive while using
        /// it.
        /// </summary>
        internal unsafe bl.weak_settings.WeakSettingProcessingItem* GetNativeWeakSettingPointer()
        {
            return (bl.weak_settings.WeakSettingProcessingItem*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is WeakSettingProcessingItem weakSettingProcessingItem))
            {
                return false;
            }
            // Two items are equal exactly when their RuleId values match.
            bool result = RuleId == weakSettingProcessingItem.RuleId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
