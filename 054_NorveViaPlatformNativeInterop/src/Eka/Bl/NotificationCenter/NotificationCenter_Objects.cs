/*
 * Exposes fixed-layout native records to managed code through wrapper classes that read and write
 * each field at a fixed byte offset from the address their holder returns from GetValue. Text and
 * date fields go through helper routines on Module1, and 32-bit integers are read and written
 * directly on the raw pointer. The SecurityFlaws list and the nested FacadeParameters record are
 * handed out as new wrappers built from the same holder. Every property accessor calls
 * GC.KeepAlive after touching the raw pointer, so the wrapper stays reachable for the whole native
 * access. The UiStatistics classes form an inheritance chain in which each subclass places its own
 * fields at larger offsets than the fields its shown parent declares. Each UiStatistics Equals
 * override first defers to its base class and then compares its own fields in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Linq;



#pragma warning disable 1591, 169
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 981953284u)]
    public partial class NetworkWeakSettingsData
      : NorveVia.Platform.NativeInterop.Details.EkaStruct,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Binds the wrapper to a holder and tags it with 981953284u, the same number the
        /// NativeStructInfo attribute carries. The protected overloads below take the id as a
        /// parameter instead, so a subclass can pass its own.
        /// </summary>
        internal NetworkWeakSettingsData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 981953284u)
    {
    }
    
        /// <summary>
        /// Overload for a record at a given address that belongs to owner. Owner, pointer and this
        /// record's id all go to the base class together.
        /// </summary>
        internal unsafe NetworkWeakSettingsData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 981953284u)
    {
    }
    
        /// <summary>
        /// Protected form of the owner-and-pointer constructor, for subclasses that supply their
        /// own record id.
        /// </summary>
        protected unsafe NetworkWeakSettingsData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }
    
        protected NetworkWeakSettingsData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
    {
    }
    
        /// <summary>
        /// Returns the holder's current address typed as the native record, for code in this
        /// assembly that works on the layout directly. It does not keep the wrapper alive, so the
        /// caller's own reference has to keep it reachable while the pointer is in use.
        /// </summary>
        internal unsafe bl.notification_center.NetworkWeakSettingsData *v()
        {
            return (bl.notification_center.NetworkWeakSettingsData *) m_holder.GetValue();
        }
        public unsafe String Ssid
        {
            get
            {
                // Ssid sits at offset 0 and is read through Module1.jao with the eka.types.cg
                // layout, while the other text fields here use Module1.jar with eka.types.ce. A
                // new managed string is built from the result on each read. GC.KeepAlive follows
                // because the raw pointer is not tracked by the garbage collector, and without it
                // the wrapper could become unreachable right after GetValue returns.
                String nativeValue = new String(Module1.jao((eka.types.cg *) m_holder.GetValue())); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
        }
        public unsafe String AdapterId
        {
            get
            {
                // AdapterId starts 32 bytes after Ssid. It is read through Module1.jar, and a
                // fresh string is returned on every access.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 32))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
        }
        public unsafe System.DateTime DiscoveryDate
        {
            get
            {
                // The eka.datetime_t value at offset 64 is copied into a local before Module1.gfs
                // converts it, so the conversion works on that copy rather than on the live native
                // field.
                eka.datetime_t __nativeStruct = *(eka.datetime_t *) (((byte *) m_holder.GetValue()) + 64); System.DateTime nativeValue = Module1.gfs(__nativeStruct); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
        }
        public unsafe System.UInt32 TotalUnignored
        {
            get
            {
                // The native field is a signed 32-bit integer reinterpreted as unsigned without a
                // range check. In the default unchecked context, a stored -1 reads back as
                // 4294967295.
                Int32 nativeValue = *(Int32 *) (((byte *) m_holder.GetValue()) + 76); GC.KeepAlive(this); GC.KeepAlive(this); return (UInt32) nativeValue;
            }
            // Writes straight into the native record. Values above Int32.MaxValue wrap: for
            // example, 3000000000 is stored as -1294967296 and reads back as 3000000000, so a
            // round trip through this property keeps the value.
            set
            {
                *(Int32 *) (((byte *) m_holder.GetValue()) + 76) = (Int32) (value);GC.KeepAlive(this);GC.KeepAlive(this);
            }
        }
        public unsafe String HashedNetworkId
        {
            get
            {
                // HashedNetworkId starts at offset 80, four bytes after the 32-bit counter at 76.
                // Like AdapterId, it is read through Module1.jar.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 80))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
        }

        /// <summary>
        /// When this method is called across an interop boundary, the bool result is marshalled as
        /// a single byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument is never equal, and returning here avoids reading fields from an
            // object that does not exist.
            if (obj == null)
            {
                return false;
            }
            // The as-cast accepts this type and any subclass of it; any other type yields null and
            // so false.
            NetworkWeakSettingsData other = obj as NetworkWeakSettingsData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // Fields are compared in a fixed order, and each nested check runs only when the one
            // before matched, so the first difference stops any further native reads. String == is
            // ordinal and case-sensitive, so "Home" and "home" differ.
            if (Ssid == other.Ssid)
            {
                System.String __toCompare47 = other.AdapterId;
                if (AdapterId == __toCompare47)
                {
                    System.DateTime __toCompare46 = other.DiscoveryDate;
                    // DateTime == compares ticks only, so two dates with equal ticks but a
                    // different Kind count as equal.
                    if (DiscoveryDate == __toCompare46)
                    {
                        // Every property access here reads fresh from each side's native record;
                        // nothing is cached between the comparisons.
                        if (SecurityFlaw == other.SecurityFlaw)
                        {
                            if (TotalUnignored == other.TotalUnignored)
                            {
                                System.String __toCompare45 = other.HashedNetworkId;
                                if (HashedNetworkId == __toCompare45)
                                {
                                    __result = true;
                                }
                            }
                        }
                    }
                }
            }
            // Both objects are kept alive until every native read on either side has finished.
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2515487780u)]
    public partial class AskNetworkWeakSettingsRequest
      : NorveVia.Platform.NativeInterop.Details.EkaStruct,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Binds the wrapper to a holder with id 2515487780u, matching the NativeStructInfo
        /// attribute. The protected overloads let subclasses pass their own id.
        /// </summary>
        internal AskNetworkWeakSettingsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2515487780u)
    {
    }
    
        /// <summary>
        /// Overload for a request record at a given address belonging to owner.
        /// </summary>
        internal unsafe AskNetworkWeakSettingsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2515487780u)
    {
    }
    
        protected unsafe AskNetworkWeakSettingsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }
    
        protected AskNetworkWeakSettingsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
    {
    }
    
        /// <summary>
        /// Returns the holder address typed as the native request record, without keeping the
        /// wrapper alive.
        /// </summary>
        internal unsafe bl.AskNetworkWeakSettingsRequest *v()
        {
            return (bl.AskNetworkWeakSettingsRequest *) m_holder.GetValue();
        }
        public unsafe String Ssid
        {
            get
            {
                // In this request, Ssid starts at byte 4 rather than 0, and AdapterId at byte 36.
                // The two text fields keep the same 32-byte spacing as in NetworkWeakSettingsData
                // but are shifted by four bytes, so offsets cannot be copied between the two
                // classes.
                String nativeValue = new String(Module1.jao((eka.types.cg *) (((byte *) m_holder.GetValue()) + 4)));GC.KeepAlive(this);GC.KeepAlive(this);return nativeValue;
            }
        }
        public unsafe String AdapterId
        {
            get
            {
                // AdapterId is read through Module1.jar, like AdapterId in
                // NetworkWeakSettingsData, while Ssid above uses Module1.jao.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 36)));GC.KeepAlive(this);GC.KeepAlive(this);return nativeValue;
            }
        }
        public unsafe System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.SecurityFlaw> SecurityFlaws
        {
            get
            {
                // Builds a SecurityFlawList over a field reference pointing 68 bytes into this
                // record through the same holder. A new list object is created on each read, so
                // the getter never returns null, and two reads give two distinct list objects.
                NorveVia.Platform.NativeInterop.Details.SecurityFlawList nativeValue = new NorveVia.Platform.NativeInterop.Details.SecurityFlawList(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (((byte *) m_holder.GetValue()) + 68)));GC.KeepAlive(this);GC.KeepAlive(this);return nativeValue;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AskNetworkWeakSettingsRequest other = obj as AskNetworkWeakSettingsRequest;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // Media is compared first, then the two strings, and the flaw lists last, since
            // comparing the lists walks every element.
            if (Media == other.Media)
            {
                System.String __toCompare50 = other.Ssid;
                if (Ssid == __toCompare50)
                {
                    System.String __toCompare48 = other.AdapterId;
                    if (AdapterId == __toCompare48)
                    {
                        System.Collections.Generic.IList < NorveVia.Platform.NativeInterop.Eka.WifiProtection.SecurityFlaw > __toCompare49 = other.SecurityFlaws;
                        // SequenceEqual compares element by element, in order, using the default
                        // equality for SecurityFlaw. Lists [A, B] and [B, A] are therefore
                        // unequal, as are lists of different lengths.
                        if (System.Linq.Enumerable.SequenceEqual < NorveVia.Platform.NativeInterop.Eka.WifiProtection.SecurityFlaw > (SecurityFlaws, __toCompare49))
                        {
                            __result = true;
                        }
                    }
                }
            }
            // Both objects are kept alive so the lists' field references stay valid until the
            // comparison has returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Unlike the classes around it, this class is not partial, and it also has a public
    /// parameterless constructor, so code outside the assembly can create one. The holder-based
    /// constructors pass 2654796709u, the id in the attribute.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2654796709u)]
    public class UcpFacadeSettings
      : NorveVia.Platform.NativeInterop.Details.EkaStruct,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// A new native record, which IUcpSettingsFacade.GetActualSettings fills (EkaStruct's own constructor).
        /// </summary>
        public UcpFacadeSettings()
    {
    }

        /// <summary>
        /// Binds the wrapper to an existing holder with this record's id.
        /// </summary>
        internal UcpFacadeSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2654796709u)
    {
    }
    
        /// <summary>
        /// Overload for a record at a given address owned by owner.
        /// </summary>
        internal unsafe UcpFacadeSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2654796709u)
    {
    }
    
        protected unsafe UcpFacadeSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }
    
        protected UcpFacadeSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
    {
    }
    
        /// <summary>
        /// Returns the holder address typed as the native settings record, without keeping the
        /// wrapper alive.
        /// </summary>
        internal unsafe bl.UcpFacadeSettings *v()
        {
            return (bl.UcpFacadeSettings *) m_holder.GetValue();
        }
        public unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.FacadeParameters FacadeSettings
        {
            get
            {
                // The FacadeParameters wrapper receives this object's holder and the record's
                // start address, so it reads from offset 0 of this record. A new wrapper is built
                // on each read, and only this object, not the returned wrapper, is kept alive
                // here.
                bl.UcpFacadeSettings * __nativeStruct = (bl.UcpFacadeSettings *) m_holder.GetValue();NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.FacadeParameters nativeValue = new NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.FacadeParameters(m_holder, __nativeStruct);GC.KeepAlive(this);return nativeValue;
            }
            set
            {
                // Reads the holder address of value and passes it, together with this record's
                // address, to Module1.gjr. A null value throws NullReferenceException at
                // value.m_holder before anything is written. Both wrappers are kept alive until
                // the call returns.
                void * sourcePointer = value.m_holder.GetValue();Module1.gjr((ucp.facade.FacadeParameters *) m_holder.GetValue(), (ucp.facade.FacadeParameters *) sourcePointer);GC.KeepAlive(this);GC.KeepAlive(value);GC.KeepAlive(this);
            }
        }
        public unsafe String SsoUisUrl
        {
            get
            {
                // SsoUisUrl at offset 804, ClientId at 836 and State at 868 are 32 bytes apart.
                // All three are read through Module1.jao with the eka.types.cg layout and have no
                // setters.
                String nativeValue = new String(Module1.jao((eka.types.cg *) (((byte *) m_holder.GetValue()) + 804)));GC.KeepAlive(this);GC.KeepAlive(this);return nativeValue;
            }
        }
        public unsafe String ClientId
        {
            get
            {
                String nativeValue = new String(Module1.jao((eka.types.cg *) (((byte *) m_holder.GetValue()) + 836)));GC.KeepAlive(this);GC.KeepAlive(this);return nativeValue;
            }
        }
        public unsafe String State
        {
            get
            {
                String nativeValue = new String(Module1.jao((eka.types.cg *) (((byte *) m_holder.GetValue()) + 868)));GC.KeepAlive(this);GC.KeepAlive(this);return nativeValue;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            UcpFacadeSettings other = obj as UcpFacadeSettings;
            if (other == null)
            {
                return false;
            }
            // Each FacadeSettings read builds a fresh wrapper, so the outcome rests on
            // FacadeParameters' own Equals rather than on the identity of the two wrapper objects.
            if (FacadeSettings.Equals(other.FacadeSettings))
            {
                System.String __toCompare51 = other.SsoUisUrl;
                // The three strings are compared ordinally, in offset order, each only after the
                // previous one matched.
                if (SsoUisUrl == __toCompare51)
                {
                    System.String __toCompare52 = other.ClientId;
                    if (ClientId == __toCompare52)
                    {
                        System.String __toCompare53 = other.State;
                        if (State == __toCompare53)
                        {
                            // Reached only when all four parts match; both objects are kept alive
                            // before returning true.
                            bool result;
                            result = true;
                            GC.KeepAlive(this);
                            GC.KeepAlive(obj);
                            return result;
                        }
                    }
                }
            }
            // Any mismatch above falls through to this block, which returns false after the same
            // keep-alive calls.
            ;
            {
                bool result;
                result = false;
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }
}




namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 277782627u)]
    public partial class UiStatisticsDataWithScenario
      : UiStatisticsData,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Gives code in this assembly the holder's address typed as this record. Each subclass
        /// below hides this v() with its own, typed to its wider record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.UiStatisticsDataWithScenario *v()
        {
            return (protection_statistics.feature_usage.UiStatisticsDataWithScenario *) m_holder.GetValue();
        }
        public unsafe String Scenario
        {
            get
            {
                // Scenario is read from offset 0 of the record through Module1.jar, the same text
                // reader that TechnicalIdentifier, BusinessIdentifier and every later text field
                // in this chain use.
                String nativeValue = new String(Module1.jar((eka.types.ce *) m_holder.GetValue())); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                // The setter passes the same offset, written as + 0, to Module1.WriteNativeText
                // with the NativeLayouts text buffer layout. Reads and writes of one field go
                // through different helpers and layouts, so the two offsets have to be moved
                // together.
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 0), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Subclass instances pass this cast. A UiStatisticsDataWithScenario compared with an
            // AlertShownData can therefore return true when their shared fields match, while
            // AlertShownData.Equals given a plain UiStatisticsDataWithScenario returns false at
            // its own cast.
            UiStatisticsDataWithScenario other = obj as UiStatisticsDataWithScenario;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // base.Equals runs the UiStatisticsData comparison first, and Scenario is read only
            // when that passes.
            if (base.Equals(other))
            {
                System.String __toCompare71 = other.Scenario;
                if (Scenario == __toCompare71)
                {
                    __result = true;
                }
            }
            // Both objects are kept alive so the native reads on either side finish before
            // collection.
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4156782118u)]
    public partial class UiStatisticsDataWithId
      : UiStatisticsDataWithScenario,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Returns the holder address typed as the record with identifiers, hiding the parent's
        /// v().
        /// </summary>
        internal unsafe protection_statistics.feature_usage.UiStatisticsDataWithId *v()
        {
            return (protection_statistics.feature_usage.UiStatisticsDataWithId *) m_holder.GetValue();
        }
        public unsafe String TechnicalIdentifier
        {
            get
            {
                // TechnicalIdentifier at 32 and BusinessIdentifier at 64 follow Scenario at 0,
                // each text field taking a 32-byte slot. The getter and setter of each field share
                // one offset.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 32))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                // Writes the string into the native buffer through Module1.WriteNativeText, so the
                // value lives in native memory, and the next read builds a new managed string from
                // it.
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 32), value); GC.KeepAlive(this);
            }
        }
        public unsafe String BusinessIdentifier
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 64))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 64), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            UiStatisticsDataWithId other = obj as UiStatisticsDataWithId;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // This call walks through UiStatisticsDataWithScenario.Equals and
            // UiStatisticsData.Equals before the two identifiers are compared.
            if (base.Equals(other))
            {
                System.String __toCompare69 = other.TechnicalIdentifier;
                // TechnicalIdentifier is compared before BusinessIdentifier, and both comparisons
                // are ordinal.
                if (TechnicalIdentifier == __toCompare69)
                {
                    System.String __toCompare70 = other.BusinessIdentifier;
                    if (BusinessIdentifier == __toCompare70)
                    {
                        __result = true;
                    }
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1594633536u)]
    public partial class AlertShownData
      : UiStatisticsDataWithId,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Returns the holder address typed as the alert-shown record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.AlertShownData *v()
        {
            return (protection_statistics.feature_usage.AlertShownData *) m_holder.GetValue();
        }
        public unsafe String Severity
        {
            get
            {
                // Severity starts at 96, the first byte after BusinessIdentifier's 32-byte slot at
                // 64.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 96))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 96), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An AlertActionData argument fails this cast even when every field matches, because
            // the two alert classes are siblings rather than one deriving from the other.
            AlertShownData other = obj as AlertShownData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // The identifier and scenario checks run in the base classes before Severity is read.
            if (base.Equals(other))
            {
                System.String __toCompare75 = other.Severity;
                if (Severity == __toCompare75)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3549678235u)]
    public partial class AlertActionData
      : UiStatisticsDataWithId,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.AlertActionData *v()
        {
            return (protection_statistics.feature_usage.AlertActionData *) m_holder.GetValue();
        }
        public unsafe String Severity
        {
            get
            {
                // AlertActionData mirrors AlertShownData, with Severity at offset 96 and the same
                // getter and setter helpers.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 96))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 96), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An AlertShownData argument fails this cast, so the two alert types never compare
            // equal through this method.
            AlertActionData other = obj as AlertActionData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            if (base.Equals(other))
            {
                System.String __toCompare73 = other.Severity;
                if (Severity == __toCompare73)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3486927197u)]
    public partial class UiStatisticsIpmData
      : UiStatisticsDataWithId,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.UiStatisticsIpmData *v()
        {
            return (protection_statistics.feature_usage.UiStatisticsIpmData *) m_holder.GetValue();
        }
        public unsafe System.Guid ContentID
        {
            get
            {
                // ContentID at 96 is a GUID, read through Module1.gib and written through
                // Module1.WriteManagedGuid. A GUID takes 16 bytes, so the next field in every
                // subclass starts at 112.
                System.Guid nativeValue = Module1.gib((eka.guid_t *) (((byte *) m_holder.GetValue()) + 96)); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                // The setter hands the managed Guid and the field's address to
                // Module1.WriteManagedGuid, so the native field changes in place.
                Module1.WriteManagedGuid(value, (NativeLayouts.guid_t *) (((byte *) m_holder.GetValue()) + 96)); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            UiStatisticsIpmData other = obj as UiStatisticsIpmData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            if (base.Equals(other))
            {
                System.Guid __toCompare89 = other.ContentID;
                // Guid == compares all 16 bytes by value, so wrappers over two different records
                // holding the same GUID match here.
                if (ContentID == __toCompare89)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3397327522u)]
    public partial class RedefinedByPromoIpmData
      : UiStatisticsIpmData,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.RedefinedByPromoIpmData *v()
        {
            return (protection_statistics.feature_usage.RedefinedByPromoIpmData *) m_holder.GetValue();
        }
        public unsafe String PromoContentID
        {
            get
            {
                // PromoContentID starts at 112, directly after the 16-byte ContentID.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 112))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 112), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RedefinedByPromoIpmData other = obj as RedefinedByPromoIpmData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // base.Equals covers ContentID and every field above it before PromoContentID is
            // compared.
            if (base.Equals(other))
            {
                System.String __toCompare77 = other.PromoContentID;
                if (PromoContentID == __toCompare77)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4176425254u)]
    public partial class OfferIpmData
      : RedefinedByPromoIpmData,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.OfferIpmData *v()
        {
            return (protection_statistics.feature_usage.OfferIpmData *) m_holder.GetValue();
        }
        public unsafe String OfferId
        {
            get
            {
                // OfferId starts at 144, 32 bytes after PromoContentID.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 144))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 144), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            OfferIpmData other = obj as OfferIpmData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // The chain runs through RedefinedByPromoIpmData, UiStatisticsIpmData and further up
            // before OfferId is read.
            if (base.Equals(other))
            {
                System.String __toCompare79 = other.OfferId;
                if (OfferId == __toCompare79)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3296186580u)]
    public partial class SelectedOfferItemData
      : OfferIpmData,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.SelectedOfferItemData *v()
        {
            return (protection_statistics.feature_usage.SelectedOfferItemData *) m_holder.GetValue();
        }
        public unsafe Int32 ItemNumber
        {
            get
            {
                // ItemNumber at 176 follows OfferId's slot of 144 to 175. It is read and written
                // as a raw signed 32-bit integer with no conversion, so negative values round-trip
                // unchanged.
                Int32 nativeValue = *(Int32 *) (((byte *) m_holder.GetValue()) + 176); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                *(Int32 *) (((byte *) m_holder.GetValue()) + 176) = (Int32) (value);GC.KeepAlive(this);GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SelectedOfferItemData other = obj as SelectedOfferItemData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            if (base.Equals(other))
            {
                // Integer comparison needs no ordering rules; this check is reached only when
                // every inherited field matched.
                if (ItemNumber == other.ItemNumber)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3648045443u)]
    public partial class BalloonShownData
      : UiStatisticsIpmData,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.BalloonShownData *v()
        {
            return (protection_statistics.feature_usage.BalloonShownData *) m_holder.GetValue();
        }
        public unsafe String Severity
        {
            get
            {
                // Severity here sits at 112, the same offset as PromoContentID in
                // RedefinedByPromoIpmData. Both types share UiStatisticsIpmData's layout up to 112
                // and differ after it.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 112))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 112), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A BalloonActionData argument fails this cast, so shown and action balloons never
            // compare equal here.
            BalloonShownData other = obj as BalloonShownData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            if (base.Equals(other))
            {
                System.String __toCompare81 = other.Severity;
                if (Severity == __toCompare81)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3514312061u)]
    public partial class BalloonActionData
      : UiStatisticsIpmData,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.BalloonActionData *v()
        {
            return (protection_statistics.feature_usage.BalloonActionData *) m_holder.GetValue();
        }
        public unsafe String Severity
        {
            get
            {
                // BalloonActionData mirrors BalloonShownData, with Severity at offset 112 read and
                // written through the same helpers.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 112))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 112), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            BalloonActionData other = obj as BalloonActionData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            if (base.Equals(other))
            {
                System.String __toCompare82 = other.Severity;
                if (Severity == __toCompare82)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1071165668u)]
    public partial class UiStatisticsIpmDataWithTrackingId
      : UiStatisticsIpmData,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.UiStatisticsIpmDataWithTrackingId *v()
        {
            return (protection_statistics.feature_usage.UiStatisticsIpmDataWithTrackingId *) m_holder.GetValue();
        }
        public unsafe String TrackingId
        {
            get
            {
                // TrackingId at 112 and Action at 144 take consecutive 32-byte text slots after
                // ContentID.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 112))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 112), value); GC.KeepAlive(this);
            }
        }
        public unsafe String Action
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 144))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 144), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            UiStatisticsIpmDataWithTrackingId other = obj as UiStatisticsIpmDataWithTrackingId;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // After base.Equals, TrackingId is compared before Action, and each comparison is
            // ordinal.
            if (base.Equals(other))
            {
                System.String __toCompare87 = other.TrackingId;
                if (TrackingId == __toCompare87)
                {
                    System.String __toCompare88 = other.Action;
                    if (Action == __toCompare88)
                    {
                        __result = true;
                    }
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3261069104u)]
    public partial class ToastShownData
      : UiStatisticsIpmDataWithTrackingId,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.ToastShownData *v()
        {
            return (protection_statistics.feature_usage.ToastShownData *) m_holder.GetValue();
        }
        public unsafe String Severity
        {
            get
            {
                // Severity starts at 176, the first byte after Action's slot at 144.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 176))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 176), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ToastShownData other = obj as ToastShownData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // The tracking fields, ContentID and the identifiers are compared in the base classes
            // before Severity.
            if (base.Equals(other))
            {
                System.String __toCompare84 = other.Severity;
                if (Severity == __toCompare84)
                {
                    __result = true;
                }
            }
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2198595709u)]
    public partial class ToastActionData
      : UiStatisticsIpmDataWithTrackingId,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Returns the holder address typed as the toast-action record, which adds no properties of
        /// its own.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.ToastActionData *v()
        {
            return (protection_statistics.feature_usage.ToastActionData *) m_holder.GetValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ToastActionData other = obj as ToastActionData;
            if (other == null)
            {
                return false;
            }
            bool result;
            // With no fields of its own, the result comes entirely from
            // UiStatisticsIpmDataWithTrackingId.Equals, once the cast has confirmed the argument
            // is a ToastActionData.
            result = base.Equals(other);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2850030664u)]
    public partial class MessageBoxShownData
      : UiStatisticsIpmData,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.MessageBoxShownData *v()
        {
            return (protection_statistics.feature_usage.MessageBoxShownData *) m_holder.GetValue();
        }
        public unsafe String ContentType
        {
            get
            {
                // ContentType starts at 112, the same offset that the Balloon, promo and tracking
                // subclasses use for their first field after ContentID.
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 112))); GC.KeepAlive(this); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 112), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MessageBoxShownData other = obj as MessageBoxShownData;
            if (other == null)
            {
                return false;
            }
            bool __result = false;
            // base.Equals compares ContentID and every inherited field before ContentType is read.
            if (base.Equals(other))
            {
                System.String __toCompare93 = other.ContentType;
                if (ContentType == __toCompare93)
                {
                    __result = true;
                }
            }
            // Both objects are kept alive until the final comparison has returned.
            GC.KeepAlive(this);GC.KeepAlive(obj);return __result;}
    }
}
