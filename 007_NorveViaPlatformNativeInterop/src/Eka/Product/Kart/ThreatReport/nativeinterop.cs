/*
 * Managed wrappers over native records for threat reports, Balloons requests and responses, Smu
 * agreement items, Nsb network-access blocks and proxy settings. Each class extends EkaStruct and
 * reaches its fields through the raw pointer from GetNativeValue. Scalar, string and Guid
 * properties read or write that memory directly or through Module1 helpers. List properties build
 * a new wrapper list on each read, bound to m_holder and the record pointer by a
 * StructHolderFieldReference. Every accessor ends with GC.KeepAlive(this), and Equals overrides
 * compare field by field, and lists element by element with SequenceEqual, which calls each
 * element's own Equals.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#region Threat report generated
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport {
#region ThreatEventBase
    [NativeStructInfo(Id = 1467519692U)]
    public partial class ThreatEventBase : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// Wraps a record held by holder and passes that holder to EkaStruct together with this
        /// class's fixed id, which is the same value as its NativeStructInfo Id.
        /// </summary>
        internal ThreatEventBase(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,1467519692U)
        {
        }
    
        /// <summary>
        /// Wraps the existing record at pointer, which belongs to owner; owner, pointer and the
        /// fixed id all go to EkaStruct.
        /// </summary>
        internal unsafe ThreatEventBase(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,1467519692U)
        {
        }
    
        /// <summary>
        /// Lets a derived wrapper supply its own id in place of this class's while still inheriting
        /// the accessors declared here.
        /// </summary>
        protected unsafe ThreatEventBase(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        /// <summary>
        /// Holder form of the constructor above, for derived types that pass their own id.
        /// </summary>
        protected ThreatEventBase(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        /// <summary>
        /// Reinterprets the address from GetNativeValue as the native ThreatEventBase layout and
        /// does no checks. This method does not keep the wrapper alive after it returns, so a
        /// caller must hold the wrapper for as long as it uses the pointer.
        /// </summary>
        internal unsafe global::product.kart.threat_report.ThreatEventBase* NativeBasePointer()
        {
            return ((global::product.kart.threat_report.ThreatEventBase*)this.GetNativeValue( ));
        }

          /// <summary>
          /// Event type is stored as a 32-bit signed int at the very start of the native record and
          /// exposed as uint. In the default unchecked context a stored -1 reads back as
          /// 4294967295, and setting 4294967295 stores -1.
          /// </summary>
          public unsafe uint EventType
          {
            get
            {
              var stru = this.GetNativeValue();
              // Only offset 0 of the record is read, so no other part of the layout matters to
              // this property.
              var val = *(int*)stru;
              // Marks the wrapper reachable up to this point, so it cannot be collected while the
              // raw pointer read above is still in use.
              GC.KeepAlive(this);
              return (uint)val;
            }
            set
            {
              // The cast to int reinterprets the bits, so no uint value is rejected when it is
              // written.
              var stru = this.GetNativeValue();
              *(int*)stru = (int)value;
              GC.KeepAlive(this);
            }
          }

        /// <summary>
        /// U1 marshals the bool result as a single byte whenever this method is called across a
        /// native boundary.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument is never equal, and it returns before any native field is read.
            if (obj == null)
            {
                return false;
            }
            
            // The as cast also accepts derived wrappers. A ThreatEventBase can therefore compare
            // equal to a ThreatEvent whose five base fields match, while ThreatEvent.Equals on the
            // same pair in reverse fails its cast and returns false.
            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatEventBase;
            if (v == null)
            {
                return false;
            }

            // All five fields must match, and && stops at the first difference, so the later
            // fields are not read once one differs.
            var retVal =
                              EventType == v.EventType &&
                              ObjectName == v.ObjectName &&
                              Time == v.Time &&
                              Result == v.Result &&
                              ThreatType == v.ThreatType
                               ;
            
            // Keeps both wrappers reachable until the field comparisons above have completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            
            return retVal;
        }
    }
#endregion

#region ThreatEvent
    [NativeStructInfo(Id = 195572494U)]
    public partial class ThreatEvent : ThreatEventBase, IUnknownStruct 
    {
        /// <summary>
        /// Returns the same address as the inherited NativeBasePointer, typed as the native
        /// ThreatEvent layout so internal code can reach the fields this subtype adds.
        /// </summary>
        internal unsafe global::product.kart.threat_report.ThreatEvent* NativeBasePointer()
        {
            return ((global::product.kart.threat_report.ThreatEvent*)this.GetNativeValue( ));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Requires obj to be a ThreatEvent or a subclass of it; a plain ThreatEventBase fails
            // here even when its shared fields match.
            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatEvent;
            if (v == null)
            {
                return false;
            }

            // base.Equals(v) checks the five ThreatEventBase fields first, and ThreatName is
            // compared only if they all match. For example, two events that differ only in Time
            // return false without ThreatName being read.
            var retVal =
                           base.Equals(v) &&
                
              ThreatName == v.ThreatName
;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return retVal;
        }
    }
#endregion

#region RemoteThreatEvent
    [NativeStructInfo(Id = 3778653298U)]
    public partial class RemoteThreatEvent : ThreatEvent, IUnknownStruct 
    {
        /// <summary>
        /// Reinterprets the same native address as the RemoteThreatEvent layout.
        /// </summary>
        internal unsafe global::product.kart.threat_report.RemoteThreatEvent* NativeBasePointer()
        {
            return ((global::product.kart.threat_report.RemoteThreatEvent*)this.GetNativeValue( ));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.RemoteThreatEvent;
            if (v == null)
            {
                return false;
            }

            // base.Equals runs ThreatEvent.Equals, which in turn runs ThreatEventBase.Equals. Six
            // fields are therefore compared before RemoteIpAddress: the five base fields, then
            // ThreatName.
            var retVal =
                           base.Equals(v) &&
                
              RemoteIpAddress == v.RemoteIpAddress
;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return retVal;
        }
    }
#endregion

#region ThreatReport
    [NativeStructInfo(Id = 1796565745U)]
    public partial class ThreatReport : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// Passes the holder and this record's fixed id to EkaStruct.
        /// </summary>
        internal ThreatReport(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,1796565745U)
        {
        }
    
        internal unsafe ThreatReport(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,1796565745U)
        {
        }
    
        protected unsafe ThreatReport(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected ThreatReport(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        /// <summary>
        /// Typed view of the report record for internal callers; it stays usable only while this
        /// wrapper is alive.
        /// </summary>
        internal unsafe global::product.kart.threat_report.ThreatReport* NativeReportPointer()
        {
            return ((global::product.kart.threat_report.ThreatReport*)this.GetNativeValue( ));
        }

          /// <summary>
          /// Exposes the report's threat events as an IList. Every get allocates a new list
          /// wrapper, so store it in a local before iterating instead of reading the property
          /// inside a loop.
          /// </summary>
          public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatEvent> ThreatEvents
          {
            get
            {
              var stru = this.GetNativeValue();
              // The field reference pairs m_holder with the record pointer, so the list is tied to
              // the same holder as this report.
              var val = new global::NorveVia.Platform.NativeInterop.Details.ThreatEventList( new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference( this.m_holder, stru ) );
              GC.KeepAlive(this);
              return val;
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatReport;
            if (v == null)
            {
                return false;
            }

            // Both lists must have the same length and equal elements in the same order.
            // SequenceEqual falls back to each element's Equals override, so each pair of
            // ThreatEvents is compared as in ThreatEvent.Equals. Two reports with the same events
            // in swapped order are not equal.
            var retVal =
                              ThreatEvents.SequenceEqual(v.ThreatEvents) &&
                              RemoteThreatEvents.SequenceEqual(v.RemoteThreatEvents)
                               ;
            
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            
            return retVal;
        }
    }
#endregion
}
#endregion


#region Balloons generated
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons {
#region DumpReportRequest
    /// <summary>
    /// Request record carrying a list of dump file names. It has no public constructor, so
    /// instances come only through the internal and protected constructors below.
    /// </summary>
    [NativeStructInfo(Id = 3884114997U)]
    public  class DumpReportRequest : EkaStruct, IUnknownStruct 
    {
        internal DumpReportRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,3884114997U)
        {
        }
    
        internal unsafe DumpReportRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,3884114997U)
        {
        }
    
        protected unsafe DumpReportRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected DumpReportRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        /// <summary>
        /// Typed pointer to the request record, usable only while this wrapper is held.
        /// </summary>
        internal unsafe global::product.kart.balloons.DumpReportRequest* NativeRequestPointer()
        {
            return ((global::product.kart.balloons.DumpReportRequest*)this.GetNativeValue( ));
        }

          /// <summary>
          /// Exposes the dump file names through a StringVectorWrapper built over this record's
          /// holder; each get creates a fresh wrapper object.
          /// </summary>
          public unsafe global::System.Collections.Generic.IList<global::System.String> DumpFiles
          {
            get
            {
              var stru = this.GetNativeValue();
              // The wrapper receives m_holder and the record pointer, not this object.
              var val = new global::NorveVia.Platform.NativeInterop.Details.StringVectorWrapper( new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference( this.m_holder, stru ) );
              GC.KeepAlive(this);
              return val;
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons.DumpReportRequest;
            if (v == null)
            {
                return false;
            }

            // Equal when both lists hold the same strings in the same order under ordinal string
            // equality. For example, ["a","b"] against ["b","a"] is false, and so is ["A"] against
            // ["a"].
            var retVal =
              DumpFiles.SequenceEqual(v.DumpFiles)
;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return retVal;
        }
    }
#endregion

#region DumpReportResponse
    /// <summary>
    /// Response record holding a single user comment string. Unlike the request, it can be created
    /// from managed code through the public constructor, whose newly created record reaches the
    /// holder constructor below.
    /// </summary>
    [NativeStructInfo(Id = 144987238U)]
    public  class DumpReportResponse : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// A new native record, which the UI fills and sends back to the service.
        /// </summary>
        public DumpReportResponse() : this(NativePragueStruct.Create(144987238U))
        {
        }

        /// <summary>
        /// Wraps an existing record from holder under this type's fixed id.
        /// </summary>
        internal DumpReportResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,144987238U)
        {
        }
    
        internal unsafe DumpReportResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,144987238U)
        {
        }
    
        protected unsafe DumpReportResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected DumpReportResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        internal unsafe global::product.kart.balloons.DumpReportResponse* NativeResponsePointer()
        {
            return ((global::product.kart.balloons.DumpReportResponse*)this.GetNativeValue( ));
        }

          /// <summary>
          /// User comment stored as text in the native record. Reading copies it into a managed
          /// string, and writing passes value to Module1.WriteNativeText.
          /// </summary>
          public unsafe global::System.String UserComment
          {
            get
            {
              // The record pointer is viewed as a NativeCharBuffer and its characters go into a
              // new string, so a string already returned does not change when the native text
              // changes later.
              global::System.String retVal = new string( Module1.ReadNativeChars( (NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue( )) );
              GC.KeepAlive(this);
              return retVal;
            }
            set
            {
              // Writes value through the NativeTextBuffer view of the record's memory.
              Module1.WriteNativeText( (NativeLayouts.types.NativeTextBuffer*)this.GetNativeValue( ), value );
              GC.KeepAlive(this);
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons.DumpReportResponse;
            if (v == null)
            {
                return false;
            }

            // Comments are compared with string ==, which is ordinal, so comments that differ only
            // in letter case make the responses unequal.
            var retVal =
              UserComment == v.UserComment
;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return retVal;
        }
    }
#endregion

#region RegistrationBalloon
    [NativeStructInfo(Id = 1248303647U)]
    public partial class RegistrationBalloon : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// Constructor taking a holder; only internal code and derived classes can create this
        /// wrapper.
        /// </summary>
        internal RegistrationBalloon(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,1248303647U)
        {
        }
    
        internal unsafe RegistrationBalloon(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,1248303647U)
        {
        }
    
        protected unsafe RegistrationBalloon(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected RegistrationBalloon(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        /// <summary>
        /// Typed pointer to the native balloon record.
        /// </summary>
        internal unsafe global::product.kart.balloons.RegistrationBalloon* NativeBalloonPointer()
        {
            return ((global::product.kart.balloons.RegistrationBalloon*)this.GetNativeValue( ));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons.RegistrationBalloon;
            if (v == null)
            {
                return false;
            }

            // Equality depends on MessageType alone; any other content of the record plays no part
            // in this comparison.
            var retVal =
              MessageType == v.MessageType
;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return retVal;
        }
    }
#endregion
}
#endregion


#region Smu generated
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu {
#region SmuAgreementItem
    [NativeStructInfo(Id = 1798971169U)]
    public partial class SmuAgreementItem : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// A new native record, which the UI fills for a response.
        /// </summary>
        public SmuAgreementItem() : this(NativePragueStruct.Create(1798971169U))
        {
        }

        /// <summary>
        /// Wraps an existing agreement item in holder. The public constructor above also comes
        /// through here, with the record that NativePragueStruct.Create returns.
        /// </summary>
        internal SmuAgreementItem(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,1798971169U)
        {
        }
    
        internal unsafe SmuAgreementItem(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,1798971169U)
        {
        }
    
        protected unsafe SmuAgreementItem(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected SmuAgreementItem(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        /// <summary>
        /// Typed pointer to the agreement item record.
        /// </summary>
        internal unsafe global::product.kart.smu.SmuAgreementItem* NativeItemPointer()
        {
            return ((global::product.kart.smu.SmuAgreementItem*)this.GetNativeValue( ));
        }

          /// <summary>
          /// The patch id is kept in native guid_t form. The getter converts it to System.Guid with
          /// Module1.ReadNativeGuid, and the setter converts it back with WriteManagedGuid. Guid is
          /// a value type, so a value already returned does not follow later changes to the record.
          /// </summary>
          public unsafe global::System.Guid PatchId
          {
            get
            {
              global::System.Guid retVal = Module1.ReadNativeGuid( (NativeLayouts.guid_t*)this.GetNativeValue( ) );
              GC.KeepAlive(this);
              return retVal;
            }
            set
            {
              Module1.WriteManagedGuid( value, (NativeLayouts.guid_t*)this.GetNativeValue( ) );
              GC.KeepAlive(this);
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.SmuAgreementItem;
            if (v == null)
            {
                return false;
            }

            // PatchId, Type, Text and Accepted must all match, with PatchId compared first by Guid
            // value; the first mismatch ends the check.
            var retVal =
                              PatchId == v.PatchId &&
                              Type == v.Type &&
                              Text == v.Text &&
                              Accepted == v.Accepted
                               ;
            
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            
            return retVal;
        }
    }
#endregion

#region SmuAgreementsRequest
    /// <summary>
    /// Incoming list of agreement items; like DumpReportRequest, it has no public constructor.
    /// </summary>
    [NativeStructInfo(Id = 1033853970U)]
    public  class SmuAgreementsRequest : EkaStruct, IUnknownStruct 
    {
        internal SmuAgreementsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,1033853970U)
        {
        }
    
        internal unsafe SmuAgreementsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,1033853970U)
        {
        }
    
        protected unsafe SmuAgreementsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected SmuAgreementsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        internal unsafe global::product.kart.smu.SmuAgreementsRequest* NativeAgreementsRequestPointer()
        {
            return ((global::product.kart.smu.SmuAgreementsRequest*)this.GetNativeValue( ));
        }

          /// <summary>
          /// Items are viewed through a SmuAgreementItemList that is built anew over this record's
          /// holder on every get.
          /// </summary>
          public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.SmuAgreementItem> Agreements
          {
            get
            {
              var stru = this.GetNativeValue();
              var val = new global::NorveVia.Platform.NativeInterop.Details.SmuAgreementItemList( new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference( this.m_holder, stru ) );
              GC.KeepAlive(this);
              return val;
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.SmuAgreementsRequest;
            if (v == null)
            {
                return false;
            }

            // The lists match when they have equal length and each pair of items in order passes
            // SmuAgreementItem.Equals.
            var retVal =
              Agreements.SequenceEqual(v.Agreements)
;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return retVal;
        }
    }
#endregion

#region SmuAgreementsResponse
    /// <summary>
    /// Counterpart of SmuAgreementsRequest with the same Agreements list shape and a public
    /// constructor, so managed code can create one.
    /// </summary>
    [NativeStructInfo(Id = 2051127524U)]
    public  class SmuAgreementsResponse : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// A new native record with an empty agreement list, which the UI fills and sends back.
        /// </summary>
        public SmuAgreementsResponse() : this(NativePragueStruct.Create(2051127524U))
        {
        }

        internal SmuAgreementsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,2051127524U)
        {
        }
    
        internal unsafe SmuAgreementsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,2051127524U)
        {
        }
    
        protected unsafe SmuAgreementsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected SmuAgreementsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        internal unsafe global::product.kart.smu.SmuAgreementsResponse* NativeAgreementsResponsePointer()
        {
            return ((global::product.kart.smu.SmuAgreementsResponse*)this.GetNativeValue( ));
        }

          /// <summary>
          /// Uses the same list wrapper type as the request's Agreements, so SmuAgreementItem
          /// serves as the element type for both directions.
          /// </summary>
          public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.SmuAgreementItem> Agreements
          {
            get
            {
              var stru = this.GetNativeValue();
              var val = new global::NorveVia.Platform.NativeInterop.Details.SmuAgreementItemList( new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference( this.m_holder, stru ) );
              GC.KeepAlive(this);
              return val;
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.SmuAgreementsResponse;
            if (v == null)
            {
                return false;
            }

            // Ordered, element-wise comparison as in SmuAgreementsRequest.Equals; an empty list
            // equals only another empty list.
            var retVal =
              Agreements.SequenceEqual(v.Agreements)
;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return retVal;
        }
    }
#endregion
}
#endregion


#region Nsb generated
namespace NorveVia.Platform.NativeInterop.Eka.Product.Nsb {
#region NetworkAccessBlockInformation
    [NativeStructInfo(Id = 1261484273U)]
    public partial class NetworkAccessBlockInformation : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// Wraps a block record from holder under this type's fixed id.
        /// </summary>
        internal NetworkAccessBlockInformation(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,1261484273U)
        {
        }
    
        internal unsafe NetworkAccessBlockInformation(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,1261484273U)
        {
        }
    
        protected unsafe NetworkAccessBlockInformation(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected NetworkAccessBlockInformation(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        /// <summary>
        /// Typed pointer to the native block information record.
        /// </summary>
        internal unsafe global::product.nsb.NetworkAccessBlockInformation* NativeBlockInfoPointer()
        {
            return ((global::product.nsb.NetworkAccessBlockInformation*)this.GetNativeValue( ));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Nsb.NetworkAccessBlockInformation;
            if (v == null)
            {
                return false;
            }

            // Seven fields are compared in order from BlockType through BlockingEndTime. A
            // difference in any one of them makes the records unequal, and evaluation stops at the
            // first mismatch.
            var retVal =
                              BlockType == v.BlockType &&
                              Ip == v.Ip &&
                              SessionId == v.SessionId &&
                              HostName == v.HostName &&
                              UserName == v.UserName &&
                              BlockingStartTime == v.BlockingStartTime &&
                              BlockingEndTime == v.BlockingEndTime
                               ;
            
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            
            return retVal;
        }
    }
#endregion

#region BlockingInformationList
    /// <summary>
    /// Record whose compared content is only its list of NetworkAccessBlockInformation entries.
    /// </summary>
    [NativeStructInfo(Id = 2416156635U)]
    public  class BlockingInformationList : EkaStruct, IUnknownStruct 
    {
        internal BlockingInformationList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,2416156635U)
        {
        }
    
        internal unsafe BlockingInformationList(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,2416156635U)
        {
        }
    
        protected unsafe BlockingInformationList(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected BlockingInformationList(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        internal unsafe global::product.nsb.BlockingInformationList* NativeBlockListPointer()
        {
            return ((global::product.nsb.BlockingInformationList*)this.GetNativeValue( ));
        }

          /// <summary>
          /// Entries are exposed through a NetworkAccessBlockInfoList. Reading the property twice
          /// gives two distinct list objects over the same holder, so compare their contents rather
          /// than their references.
          /// </summary>
          public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Nsb.NetworkAccessBlockInformation> BlockList
          {
            get
            {
              var stru = this.GetNativeValue();
              // The list is built from m_holder and this record's pointer.
              var val = new global::NorveVia.Platform.NativeInterop.Details.NetworkAccessBlockInfoList( new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference( this.m_holder, stru ) );
              GC.KeepAlive(this);
              return val;
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Nsb.BlockingInformationList;
            if (v == null)
            {
                return false;
            }

            // Ordered comparison, so lists with the same entries in a different order compare
            // unequal, and each pair of entries is checked with the seven-field Equals above.
            var retVal =
              BlockList.SequenceEqual(v.BlockList)
;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return retVal;
        }
    }
#endregion
}
#endregion


#region ProductPlatform generated
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
#region ProxyEndpoint
    [NativeStructInfo(Id = 3517492137U)]
    public partial class ProxyEndpoint : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// Wraps an endpoint record from holder under this type's fixed id.
        /// </summary>
        internal ProxyEndpoint(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,3517492137U)
        {
        }
    
        internal unsafe ProxyEndpoint(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,3517492137U)
        {
        }
    
        protected unsafe ProxyEndpoint(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected ProxyEndpoint(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        /// <summary>
        /// Typed pointer to the native endpoint record.
        /// </summary>
        internal unsafe global::product_platform.ProxyEndpoint* NativeEndpointPointer()
        {
            return ((global::product_platform.ProxyEndpoint*)this.GetNativeValue( ));
        }

          /// <summary>
          /// Host has only a getter here, and each read copies the record's characters into a new
          /// string.
          /// </summary>
          public unsafe global::System.String Host
          {
            get
            {
              global::System.String retVal = new string( Module1.ReadNativeChars( (NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue( )) );
              GC.KeepAlive(this);
              return retVal;
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyEndpoint;
            if (v == null)
            {
                return false;
            }

            // Host is compared by string == first, then Port; Port is not read if the hosts
            // differ.
            var retVal =
                              Host == v.Host &&
                              Port == v.Port
                               ;
            
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            
            return retVal;
        }
    }
#endregion

#region ProxyCredentials
    [NativeStructInfo(Id = 4273781710U)]
    public partial class ProxyCredentials : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// Wraps a credentials record from holder under this type's fixed id.
        /// </summary>
        internal ProxyCredentials(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,4273781710U)
        {
        }
    
        internal unsafe ProxyCredentials(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,4273781710U)
        {
        }
    
        protected unsafe ProxyCredentials(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected ProxyCredentials(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        internal unsafe global::product_platform.ProxyCredentials* NativeCredentialsPointer()
        {
            return ((global::product_platform.ProxyCredentials*)this.GetNativeValue( ));
        }

          /// <summary>
          /// Login is read as a copied managed string and written back through
          /// Module1.WriteNativeChars to the same NativeCharBuffer view of the record.
          /// </summary>
          public unsafe global::System.String Login
          {
            get
            {
              global::System.String retVal = new string( Module1.ReadNativeChars( (NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue( )) );
              GC.KeepAlive(this);
              return retVal;
            }
            set
            {
              Module1.WriteNativeChars( (NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue( ), value );
              GC.KeepAlive(this);
            }
          }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyCredentials;
            if (v == null)
            {
                return false;
            }

            // Login is compared with ==, while Password is enumerated with SequenceEqual, so its
            // elements must match one for one in order and in count.
            var retVal =
                              Login == v.Login &&
                              Password.SequenceEqual(v.Password)
                               ;
            
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            
            return retVal;
        }
    }
#endregion

#region ProxyCredentialsRequest
    [NativeStructInfo(Id = 2878027234U)]
    public partial class ProxyCredentialsRequest : EkaStruct, IUnknownStruct 
    {
        /// <summary>
        /// Wraps a credentials request record from holder under this type's fixed id.
        /// </summary>
        internal ProxyCredentialsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder,2878027234U)
        {
        }
    
        internal unsafe ProxyCredentialsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer,2878027234U)
        {
        }
    
        protected unsafe ProxyCredentialsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id)
        {
        }
    
        protected ProxyCredentialsRequest(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    
        /// <summary>
        /// Typed pointer to the native credentials request record.
        /// </summary>
        internal unsafe global::product_platform.ProxyCredentialsRequest* NativeCredentialsRequestPointer()
        {
            return ((global::product_platform.ProxyCredentialsRequest*)this.GetNativeValue( ));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var v = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyCredentialsRequest;
            if (v == null)
            {
                return false;
            }

            // RequestHint is checked first, then the nested endpoint and credentials values
            // through their Equals methods. A difference in RequestHint ends the check before
            // either nested value is read.
            var retVal =
                              RequestHint == v.RequestHint &&
                              ProxyEndpoint.Equals(v.ProxyEndpoint) &&
                              ProxyCredentials.Equals(v.ProxyCredentials)
                               ;
            
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            
            return retVal;
        }
    }
#endregion
}
#endregion
