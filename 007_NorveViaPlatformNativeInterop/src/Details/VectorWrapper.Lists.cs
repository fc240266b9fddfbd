/*
 * Provides typed list wrappers over VectorWrapperBase, one class per element type, each built from
 * an IStructHolder that goes straight to the base constructor. Every class routes both Add and
 * Insert into the base's InsertImpl. Add passes Count as the position, and Insert first checks
 * that the index lies in 0..Count inclusive. UIntList, ContentCategoryList, FormatCategoriesList,
 * EkaStructList and NotificationList also override IndexOf with a forward linear scan through the
 * indexer. That scan reads Count once and returns the first matching index, or -1. Reading and
 * storing elements is left entirely to the base class.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu;
using static NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics;
using NorveVia.Platform.NativeInterop.Eka.Product.Nsb;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.Cf.Engines;
using NorveVia.Platform.NativeInterop.Common;
using NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability;
using NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis;
using NorveVia.Platform.NativeInterop.Eka.Ksvla;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial class ThreatEventList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatEvent>
    {
        /// <summary>
        /// The holder is handed unchanged to the base constructor. This class declares no fields,
        /// so every element read and write goes through the base class.
        /// </summary>
        public ThreatEventList(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Appending is an insert at position Count, so Add and Insert share one code path. With
        /// two elements stored, the new event goes in at index 2, after the last one.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatEvent item)
        {
            // No range check is made here because Count is itself the one past-the-end index that
            // Insert also accepts.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatEvent item)
        {
            // Index Count is allowed and means append, so the valid range is 0..Count inclusive.
            // With Count 3, Insert(3, e) appends, while Insert(4, e) and Insert(-1, e) throw
            // before InsertImpl runs.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class RemoteThreatEventList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.RemoteThreatEvent>
    {
        /// <summary>
        /// The holder goes directly to the base constructor, with no validation or extra setup
        /// here.
        /// </summary>
        public RemoteThreatEventList(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Same append path as the other lists: the item is placed at index Count, behind every
        /// existing element.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.RemoteThreatEvent item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.RemoteThreatEvent item)
        {
            // Count is read before InsertImpl, so the check uses the size as it stands at the
            // call. On an empty list only index 0 passes.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class SmuAgreementItemList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.SmuAgreementItem>
    {
        /// <summary>
        /// No state of its own; construction only forwards the holder to the base.
        /// </summary>
        public SmuAgreementItemList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.SmuAgreementItem item)
        {
            // Appending to an empty list inserts at index 0, since Count is 0 then.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.SmuAgreementItem item)
        {
            // Both ends are checked: negative indexes and indexes beyond Count are rejected, but
            // Count itself is accepted as the append position.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class NetworkAccessBlockInfoList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.Nsb.NetworkAccessBlockInformation>
    {
        /// <summary>
        /// Forwards the holder to the base constructor unchanged.
        /// </summary>
        public NetworkAccessBlockInfoList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.Nsb.NetworkAccessBlockInformation item)
        {
            // Delegates to InsertImpl at the end position instead of using a separate append
            // routine, so appended items follow the same insert logic as positional ones.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.Nsb.NetworkAccessBlockInformation item)
        {
            // With four stored entries, indexes 0 through 4 are accepted; index 4 behaves like
            // Add.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class FdeDriveStatusList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.FdeDriveStatus>
    {
        /// <summary>
        /// The holder is passed through to the base class, which does all the element handling.
        /// </summary>
        public FdeDriveStatusList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.FdeDriveStatus item)
        {
            // Add never throws the range exception, because Count always satisfies the check
            // Insert applies.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.FdeDriveStatus item)
        {
            // An index equal to Count is not off by one here; it deliberately means insertion
            // after the last element.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class BitlockerVolumeStatusList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.BitlockerVolumeStatus>
    {
        /// <summary>
        /// Only forwards the holder; the list takes its contents from whatever the base reads
        /// through it.
        /// </summary>
        public BitlockerVolumeStatusList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.BitlockerVolumeStatus item)
        {
            InsertImpl(Count, item);
        }
        /// <summary>
        /// Inserting at 0 on a list of any size puts the item first; the check only blocks
        /// positions outside 0..Count.
        /// </summary>
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.BitlockerVolumeStatus item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class FleDriveStatusList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.FleDriveStatus>
    {
        /// <summary>
        /// Constructor adds nothing beyond the base call.
        /// </summary>
        public FleDriveStatusList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.FleDriveStatus item)
        {
            InsertImpl(Count, item);
        }
        /// <summary>
        /// As in the sibling lists, the bounds test runs before any change, so a rejected call
        /// leaves the list as it was.
        /// </summary>
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.FleDriveStatus item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class IpAddressList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddress>
    {
        /// <summary>
        /// Forwards the holder to the base class.
        /// </summary>
        public IpAddressList(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// The element type is written in full because two different IpAddress types are reachable
        /// here through the using directives. This list holds the KscSettingsCompatibility one, and
        /// ReportingIpAddressList holds the Reporting one.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddress item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddress item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class UIntList : Details.VectorWrapperBase<uint>
    {
        /// <summary>
        /// Holder goes straight to the base; this list adds its own IndexOf on top of the shared
        /// Add and Insert pattern.
        /// </summary>
        public UIntList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(uint item)
        {
            InsertImpl(Count, item);
        }
        /// <summary>
        /// Finds the first position of a value by walking indexes from 0 upward and reading each
        /// element through the indexer.
        /// </summary>
        public override int IndexOf(uint item)
        {
            // Count is read once before the loop, so the bound stays fixed for the whole scan. On
            // an empty list the loop body never runs and -1 comes back.
            int count = Count;
            for (int i = 0; i < count; ++i)
            {
                // For uint, != compares numeric values. With elements {5, 7, 5}, IndexOf(5)
                // returns 0, because the scan stops at the first match, and IndexOf(9) returns -1.
                if (this[i] != item)
                    continue;
                return i;
            }
            // GC.KeepAlive keeps this wrapper reachable up to this point, so it cannot be
            // collected while the loop is still reading elements through the indexer. The early
            // return inside the loop leaves before reaching it.
            GC.KeepAlive(this);
            return -1;
        }
        public override void Insert(int index, uint item)
        {
            // For a uint list holding {5, 7}, Insert(1, 6) yields {5, 6, 7} and Insert(2, 9)
            // appends; Insert(3, 9) throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class PrincipalList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Principal>
    {
        /// <summary>
        /// Forwards the holder to the base constructor.
        /// </summary>
        public PrincipalList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Principal item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Principal item)
        {
            // The index must be checked here because InsertImpl is called directly with it.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class HeuristicExclusionList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicExclusion>
    {
        /// <summary>
        /// Construction only passes the holder to the base.
        /// </summary>
        public HeuristicExclusionList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicExclusion item)
        {
            // The exclusion is placed after all existing ones, at index Count.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicExclusion item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class HeuristicList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.Heuristic>
    {
        /// <summary>
        /// The holder is forwarded unchanged; this list keeps no state of its own.
        /// </summary>
        public HeuristicList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.Heuristic item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.Heuristic item)
        {
            // Accepts any position from 0 to Count; Count appends and 0 prepends.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class FileMonitoringObjectList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringObject>
    {
        /// <summary>
        /// Forwards the holder to the base class.
        /// </summary>
        public FileMonitoringObjectList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringObject item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringObject item)
        {
            // Same inclusive upper bound as the other lists: Count is a legal insert position, and
            // Count + 1 is not.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class SimPrincipalList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.SimPrincipal>
    {
        /// <summary>
        /// Construction does nothing beyond the base call.
        /// </summary>
        public SimPrincipalList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.SimPrincipal item)
        {
            // Add routes through InsertImpl with the current size, so it always appends.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.SimPrincipal item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class RegistryMonitoringObjectList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.RegistryMonitoringObject>
    {
        /// <summary>
        /// The holder goes to the base unchanged.
        /// </summary>
        public RegistryMonitoringObjectList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.RegistryMonitoringObject item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.RegistryMonitoringObject item)
        {
            // A negative index fails the first comparison and an index past Count fails the
            // second; either case throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class ComponentNotificationSettingsList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ComponentNotificationSettings>
    {
        /// <summary>
        /// Holder passed straight to the base constructor.
        /// </summary>
        public ComponentNotificationSettingsList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ComponentNotificationSettings item)
        {
            // Appends by inserting at the current Count.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ComponentNotificationSettings item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class AppliedRuleList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.AppliedRule>
    {
        /// <summary>
        /// Forwards the holder; all storage work is in the base.
        /// </summary>
        public AppliedRuleList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.AppliedRule item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.AppliedRule item)
        {
            // With an empty list only index 0 passes, and that is the same as calling Add.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class AppCategoryList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.AppCategory>
    {
        /// <summary>
        /// The holder is passed unchanged to the base class.
        /// </summary>
        public AppCategoryList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.AppCategory item)
        {
            // Inserts at index Count, so the category ends up last.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.AppCategory item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class AppCategoryTreeItemList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.AppCategoryTreeItem>
    {
        /// <summary>
        /// Construction only calls the base constructor with the holder.
        /// </summary>
        public AppCategoryTreeItemList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.AppCategoryTreeItem item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.AppCategoryTreeItem item)
        {
            // Positions 0..Count are allowed, which covers prepend, middle insert and append.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class ReportingIpAddressList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IpAddress>
    {
        /// <summary>
        /// Holds the Reporting namespace IpAddress, distinct from the element type of
        /// IpAddressList; the holder is forwarded as is.
        /// </summary>
        public ReportingIpAddressList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IpAddress item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IpAddress item)
        {
            // Range check before delegation, as in the sibling lists.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class AddressInfoList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.AddressInfo>
    {
        /// <summary>
        /// Forwards the holder to the base class.
        /// </summary>
        public AddressInfoList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.AddressInfo item)
        {
            // Appending goes through the shared InsertImpl path at the end position.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.AddressInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class ContentCategoryList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Cf.Engines.ContentCategory>
    {
        /// <summary>
        /// Holder forwarded to the base; this list also overrides IndexOf.
        /// </summary>
        public ContentCategoryList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Cf.Engines.ContentCategory item)
        {
            InsertImpl(Count, item);
        }
        /// <summary>
        /// Forward linear search for the first element that does not compare unequal to item,
        /// returning its index or -1.
        /// </summary>
        public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.Cf.Engines.ContentCategory item)
        {
            // Reading Count once fixes the number of iterations before the first element is
            // fetched.
            int count = Count;
            for (int i = 0; i < count; ++i)
            {
                // The match test uses the != operator of ContentCategory. The first index where it
                // reports equality is returned, so later duplicates are never reached.
                if (this[i] != item)
                    continue;
                return i;
            }
            // Keeps the wrapper reachable until the full scan has finished without a match, so it
            // cannot be collected while elements are still being read.
            GC.KeepAlive(this);
            return -1;
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Cf.Engines.ContentCategory item)
        {
            // Insert(Count, item) is accepted and appends; larger or negative indexes throw.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class FormatCategoriesList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability.FormatCategories>
    {
        /// <summary>
        /// Forwards the holder; this list also provides its own IndexOf.
        /// </summary>
        public FormatCategoriesList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability.FormatCategories item)
        {
            InsertImpl(Count, item);
        }
        /// <summary>
        /// Scans from index 0 upward and returns the first position whose element equals item under
        /// the FormatCategories != operator.
        /// </summary>
        public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability.FormatCategories item)
        {
            // The loop bound is taken once, so the scan covers exactly the elements present when
            // it started.
            int count = Count;
            for (int i = 0; i < count; ++i)
            {
                if (this[i] != item)
                    continue;
                return i;
            }
            // Only reached when no element matched; it keeps this object reachable until the loop
            // is done.
            GC.KeepAlive(this);
            return -1;
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability.FormatCategories item)
        {
            // Rejects positions outside 0..Count before InsertImpl is called.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class MalwareList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Malware>
    {
        /// <summary>
        /// Holder forwarded unchanged to the base class.
        /// </summary>
        public MalwareList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Malware item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Malware item)
        {
            // An index equal to Count appends the entry, and anything larger throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class LegacyTaskManagerSettingsList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings>
    {
        /// <summary>
        /// Forwards the holder to the base constructor.
        /// </summary>
        public LegacyTaskManagerSettingsList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings item)
        {
            // Appends at position Count through the shared insert routine.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class TaskManagerSettingsRequestList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest>
    {
        /// <summary>
        /// Construction only passes the holder on.
        /// </summary>
        public TaskManagerSettingsRequestList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest item)
        {
            // The bounds test uses Count as read at the call, before anything is inserted.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class ServiceSettingsList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.ServiceSettings>
    {
        /// <summary>
        /// The holder goes straight to the base class.
        /// </summary>
        public ServiceSettingsList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.ServiceSettings item)
        {
            // The item is placed at index Count, after every current element.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.ServiceSettings item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class EkaStructList : Details.VectorWrapperBase<EkaStruct>
    {
        /// <summary>
        /// Element type is EkaStruct; the holder is forwarded unchanged and IndexOf is overridden.
        /// </summary>
        public EkaStructList(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(EkaStruct item)
        {
            InsertImpl(Count, item);
        }
        /// <summary>
        /// Linear search that uses object equality instead of an operator, returning the first
        /// matching index or -1.
        /// </summary>
        public override int IndexOf(EkaStruct item)
        {
            // Count is captured once, so an empty list skips the loop and returns -1 at once.
            int count = Count;
            for (int i = 0; i < count; ++i)
            {
                // The static object.Equals counts two nulls as equal and null against non-null as
                // unequal before calling the instance Equals. Searching for null therefore finds
                // the first null element instead of throwing.
                if (!object.Equals(this[i], item))
                    continue;
                return i;
            }
            // Keeps the wrapper alive through the completed scan when nothing matched.
            GC.KeepAlive(this);
            return -1;
        }
        public override void Insert(int index, EkaStruct item)
        {
            // Positions 0..Count inclusive are valid; the check runs before InsertImpl.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class CertificateList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.Certificate>
    {
        /// <summary>
        /// Forwards the holder to the base class.
        /// </summary>
        public CertificateList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.Certificate item)
        {
            // Each new certificate is appended by inserting at index Count.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.Certificate item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class LicensedObjectList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicensedObject>
    {
        /// <summary>
        /// The element type lives in a namespace with no using directive in this file, so its full
        /// name is written out; the holder is forwarded as is.
        /// </summary>
        public LicensedObjectList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicensedObject item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicensedObject item)
        {
            // Same range rule as the other lists: 0 up to and including Count.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class ComponentFunctionalityList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.ComponentFunctionality>
    {
        /// <summary>
        /// Holder passed unchanged to the base constructor.
        /// </summary>
        public ComponentFunctionalityList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.ComponentFunctionality item)
        {
            // Appends through InsertImpl at the end position.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.ComponentFunctionality item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class NotificationList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.Notification>
    {
        // Constructors
        public NotificationList(IStructHolder holder) : base(holder)
        {
        }

        // Methods
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.Notification item)
        {
            // Same append-at-Count call as the other lists, written with explicit this qualifiers.
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// Scans forward and returns the first index whose element compares equal to item with the
        /// Notification == operator, or -1 if none does.
        /// </summary>
        public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.Notification item)
        {
            // Count is read once; with three notifications the loop checks indexes 0, 1 and 2 and
            // then stops.
            int count = this.Count;
            for (int i = 0; i < count; i += 1)
            {
                // The test is written positively with == instead of the continue-on-!= form, but
                // the result is the same: the first equal element's index.
                if (this[i] == item)
                {
                    return i;
                }
            }
            // Reached only after a full scan without a match; keeps this wrapper reachable until
            // then.
            GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.Notification item)
        {
            // Rejects negative indexes and indexes past Count; Count itself is accepted and
            // appends.
            if (((index < 0) || (index > this.Count)))
            {
                throw new System.ArgumentOutOfRangeException();
            }
            this.InsertImpl(index, item);
        }
    }


    internal partial class LicenseSpecialModePeriodList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseSpecialModePeriod>
    {
        /// <summary>
        /// Forwards the holder to the base class.
        /// </summary>
        public LicenseSpecialModePeriodList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseSpecialModePeriod item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseSpecialModePeriod item)
        {
            // With two stored periods, Insert(2, p) appends and Insert(3, p) throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class ExtraDataList : Details.VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.ExtraData>
    {
        /// <summary>
        /// Holder forwarded unchanged to the base constructor.
        /// </summary>
        public ExtraDataList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.ExtraData item)
        {
            // The new item is inserted at index Count, so it ends up last.
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.ExtraData item)
        {
            // Both bounds are checked before delegating, so InsertImpl only receives indexes from
            // 0 to Count.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
