/*
 * Managed wrappers over native reporting structs: each class reaches its native memory through its
 * EkaStruct base, and the numeric id passed to the base constructor repeats the one in its
 * NativeStructInfo attribute. Property accessors cast the pointer from GetNativeValue to the
 * field's type and read or write that memory in place, then call GC.KeepAlive so the wrapper stays
 * reachable until the native access ends. The report classes derive from one another, starting at
 * ReportRecord. Each Equals override first calls its base Equals, then compares its own fields,
 * and hands embedded structs to their wrappers' Equals. ToNativePointer hides the base version and
 * returns the same address typed as the matching native struct.
 */
#nullable enable
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.TypeMarshalers;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using product.subsystem.reporting;
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.TypeMarshalers;
    
    [NativeStructInfo(Id = 0x95CAADE7U)]
    public partial class ReportRecord : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal ReportRecord(IStructHolder holder) : base(holder, 0x95CAADE7U)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe ReportRecord(IStructHolder owner, void* pointer) : base(owner, pointer, 0x95CAADE7U)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe ReportRecord(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected ReportRecord(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ReportRecord *ToNativePointer()
        {
            // Returns the address GetNativeValue gives, typed as the native ReportRecord layout.
            // No KeepAlive follows, so a caller that dereferences this pointer must keep the
            // wrapper reachable for as long as it uses it.
            return (product.subsystem.reporting.ReportRecord*)GetNativeValue();
        }
        
        // properties
        public unsafe UInt32 EventId
        {
            // EventId sits at offset zero of the native record: the getter reinterprets the first
            // four bytes as an unsigned 32-bit value and copies them out.
            get
            {
                var ret = *(UInt32*) GetNativeValue();
                // Keeps the wrapper reachable until after the read, so it cannot be collected
                // while the raw pointer from GetNativeValue is still in use.
                System.GC.KeepAlive(this);
                return ret;
            }
            // Writes straight into native memory with no range check, so the new EventId is seen
            // by anything else that reads the same struct.
            set
            {
                *(UInt32*) GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object? obj)
        {
            
            // A null argument returns false before any native memory is read.
            if (obj == null)
            {
                return false;
            }
            // The as-cast also accepts subclasses. Comparing a ReportRecord with a
            // DetectObjectInfoReport therefore checks only the fields below and can return true,
            // while the reverse call fails the subclass's own cast and returns false.
            var cast_obj = obj as ReportRecord;
            if (cast_obj == null)
            {
                return false;
            }
            // All seven fields must match. && stops at the first difference, so, for example, two
            // records with EventId 5 and 6 return false without reading Severity or any later
            // field.
            var result = EventId == cast_obj.EventId
                && Severity == cast_obj.Severity
                && TaskId == cast_obj.TaskId
                && TaskGroup == cast_obj.TaskGroup
                && Timestamp == cast_obj.Timestamp
                && SystemUsername == cast_obj.SystemUsername
                && Hostname == cast_obj.Hostname;
            // Both wrappers stay reachable past the comparisons, because every property read above
            // went through a raw native pointer.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x97C8AFA0U)]
    public partial class User : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal User(IStructHolder holder) : base(holder, 0x97C8AFA0U)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe User(IStructHolder owner, void* pointer) : base(owner, pointer, 0x97C8AFA0U)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe User(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected User(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.User *ToNativePointer()
        {
            // Same typed view as ReportRecord's version, over the native User layout. The pointer
            // is valid only while this wrapper is alive.
            return (product.subsystem.reporting.User*)GetNativeValue();
        }
        
        // properties
        public unsafe String Name
        {
            get
            {
                // Name is read from the character buffer at the start of the native User and
                // copied into a new managed string, so later native changes do not alter a string
                // already returned. The property has no setter.
                var ret = new string(NativeModule.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*) GetNativeValue()));
                System.GC.KeepAlive(this);
                return ret;
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as User;
            if (cast_obj == null)
            {
                return false;
            }
            // Each Name access builds a fresh string, so == here compares the contents of the two
            // copies, not their references.
            var result = Name == cast_obj.Name
                && Type == cast_obj.Type;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0xB50F5A75U)]
    public partial class Result : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal Result(IStructHolder holder) : base(holder, 0xB50F5A75U)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe Result(IStructHolder owner, void* pointer) : base(owner, pointer, 0xB50F5A75U)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe Result(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected Result(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.Result *ToNativePointer()
        {
            // Typed view over the native Result layout, with the same lifetime rule as the other
            // ToNativePointer methods.
            return (product.subsystem.reporting.Result*)GetNativeValue();
        }
        
        // properties
        public unsafe DetectType Type
        {
            get
            {
                // The first bytes of the native Result are reinterpreted as a DetectType. Whatever
                // number is stored comes back as is, even one that matches no named member of the
                // enum.
                var ret = *(DetectType*) GetNativeValue();
                System.GC.KeepAlive(this);
                return ret;
            }
            // The value is stored without checking it against DetectType's named members.
            set
            {
                *(DetectType*) GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as Result;
            if (cast_obj == null)
            {
                return false;
            }
            // Eleven fields must all match. A difference in Type returns false before Name,
            // Verdict or the three trailing flags are read.
            var result = Type == cast_obj.Type
                && Name == cast_obj.Name
                && Verdict == cast_obj.Verdict
                && Danger == cast_obj.Danger
                && Status == cast_obj.Status
                && SourceFlags == cast_obj.SourceFlags
                && DecisionReason == cast_obj.DecisionReason
                && ThreatId == cast_obj.ThreatId
                && IsCryptoJacking == cast_obj.IsCryptoJacking
                && IsUiNotification == cast_obj.IsUiNotification
                && IsNotifyOnly == cast_obj.IsNotifyOnly;
            // Both objects are kept alive until every native read in the chain above has finished.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x0EC8308AU)]
    public partial class Object : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal Object(IStructHolder holder) : base(holder, 0x0EC8308AU)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe Object(IStructHolder owner, void* pointer) : base(owner, pointer, 0x0EC8308AU)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe Object(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected Object(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.Object *ToNativePointer()
        {
            // Typed view over the native Object layout, with the same lifetime rule as the other
            // ToNativePointer methods.
            return (product.subsystem.reporting.Object*)GetNativeValue();
        }
        
        // properties
        public unsafe UInt32 Type
        {
            get
            {
                // Type is the 32-bit unsigned value at offset zero of the native Object.
                var ret = *(UInt32*) GetNativeValue();
                System.GC.KeepAlive(this);
                return ret;
            }
            set
            {
                *(UInt32*) GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object? obj)
        {
            
            // The parameter uses the keyword object, which is always System.Object. Inside this
            // namespace the bare name Object means the reporting class below.
            if (obj == null)
            {
                return false;
            }
            // Object here resolves to this class, not System.Object, so non-Object arguments
            // become null and return false.
            var cast_obj = obj as Object;
            if (cast_obj == null)
            {
                return false;
            }
            // Sha256 and Md5 go through SequenceEqual, which compares them element by element, so
            // two separately read hashes with the same contents match. The other fields use ==.
            var result = Type == cast_obj.Type
                && Status == cast_obj.Status
                && Name == cast_obj.Name
                && Directory == cast_obj.Directory
                && Flags == cast_obj.Flags
                && Sha256.SequenceEqual(cast_obj.Sha256)
                && Md5.SequenceEqual(cast_obj.Md5)
                && Date == cast_obj.Date;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x63BF8118U)]
    public partial class BaseRecord : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal BaseRecord(IStructHolder holder) : base(holder, 0x63BF8118U)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe BaseRecord(IStructHolder owner, void* pointer) : base(owner, pointer, 0x63BF8118U)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe BaseRecord(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected BaseRecord(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.BaseRecord *ToNativePointer()
        {
            // Typed view over the native BaseRecord layout, valid only while this wrapper is
            // reachable.
            return (product.subsystem.reporting.BaseRecord*)GetNativeValue();
        }
        
        // properties
        public unsafe UInt64 Id
        {
            get
            {
                // Id is read as a 64-bit unsigned value from the first eight bytes of the native
                // BaseRecord.
                var ret = *(UInt64*) GetNativeValue();
                System.GC.KeepAlive(this);
                return ret;
            }
            set
            {
                *(UInt64*) GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as BaseRecord;
            if (cast_obj == null)
            {
                return false;
            }
            // Id, Type and Revision must all be equal. The chain stops at the first mismatch.
            var result = Id == cast_obj.Id
                && Type == cast_obj.Type
                && Revision == cast_obj.Revision;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x6ADDAC2AU)]
    public partial class DetectObjectInfoReport : ReportRecord, IUnknownStruct
    {
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.DetectObjectInfoReport *ToNativePointer()
        {
            // Typed view over the native DetectObjectInfoReport, which shares its start with
            // ReportRecord: the inherited EventId accessor reads offset zero of this same memory.
            return (product.subsystem.reporting.DetectObjectInfoReport*)GetNativeValue();
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as DetectObjectInfoReport;
            if (cast_obj == null)
            {
                return false;
            }
            // base.Equals first checks the seven ReportRecord fields; its as-cast accepts cast_obj
            // because this class derives from ReportRecord. The four nested wrappers then compare
            // by their own Equals. The this. prefix marks the properties, whose names match
            // wrapper types in this namespace. Two reports that differ only in an Object's Md5
            // return false from Object.Equals.
            var result = base.Equals(cast_obj)
                && this.User.Equals(cast_obj.User)
                && this.Result.Equals(cast_obj.Result)
                && this.Object.Equals(cast_obj.Object)
                && this.BaseRecord.Equals(cast_obj.BaseRecord);
            // The nested Equals calls keep their own wrappers alive. These calls cover the two
            // report objects themselves.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x6E292B2DU)]
    public partial class Application : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal Application(IStructHolder holder) : base(holder, 0x6E292B2DU)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe Application(IStructHolder owner, void* pointer) : base(owner, pointer, 0x6E292B2DU)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe Application(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected Application(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.Application *ToNativePointer()
        {
            // Typed view over the native Application layout, with the same lifetime rule.
            return (product.subsystem.reporting.Application*)GetNativeValue();
        }
        
        // properties
        public unsafe ApplicationType Type
        {
            get
            {
                // Type is read as an ApplicationType from offset zero. Undefined numeric values
                // pass through unchanged.
                var ret = *(ApplicationType*) GetNativeValue();
                System.GC.KeepAlive(this);
                return ret;
            }
            set
            {
                *(ApplicationType*) GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as Application;
            if (cast_obj == null)
            {
                return false;
            }
            // Type, Pid, Name, Directory and Description must all match, in that order of
            // evaluation.
            var result = Type == cast_obj.Type
                && Pid == cast_obj.Pid
                && Name == cast_obj.Name
                && Directory == cast_obj.Directory
                && Description == cast_obj.Description;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x411A5367U)]
    public partial class RemoteDetectInfo : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal RemoteDetectInfo(IStructHolder holder) : base(holder, 0x411A5367U)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe RemoteDetectInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x411A5367U)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe RemoteDetectInfo(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected RemoteDetectInfo(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.RemoteDetectInfo *ToNativePointer()
        {
            // Typed view over the native RemoteDetectInfo layout, with the same lifetime rule.
            return (product.subsystem.reporting.RemoteDetectInfo*)GetNativeValue();
        }
        
        // properties
        public unsafe Boolean IsRemote
        {
            [return: MarshalAs(UnmanagedType.U1)]get
            {
                // The getter reads the raw byte and tests it for non-zero instead of
                // reinterpreting it as a bool. Any non-zero byte written on the native side, such
                // as 2, therefore reads as true.
                var ret = *(byte*) GetNativeValue() != 0;
                System.GC.KeepAlive(this);
                return ret;
            }
            // The setter writes a one-byte bool (1 or 0). U1 on both accessors matches that
            // one-byte width.
            [param:MarshalAs(UnmanagedType.U1)]set
            {
                *(Boolean*) GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as RemoteDetectInfo;
            if (cast_obj == null)
            {
                return false;
            }
            // IsRemote, SessionId, HostName and HostIpAddress must all match. The first mismatch
            // returns false.
            var result = IsRemote == cast_obj.IsRemote
                && SessionId == cast_obj.SessionId
                && HostName == cast_obj.HostName
                && HostIpAddress == cast_obj.HostIpAddress;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x49CC9FE0U)]
    public partial class ApplicationDetectObjectInfoReport : DetectObjectInfoReport, IUnknownStruct
    {
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ApplicationDetectObjectInfoReport *ToNativePointer()
        {
            // Typed view over the native ApplicationDetectObjectInfoReport, whose start is shared
            // with DetectObjectInfoReport and ReportRecord.
            return (product.subsystem.reporting.ApplicationDetectObjectInfoReport*)GetNativeValue();
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as ApplicationDetectObjectInfoReport;
            if (cast_obj == null)
            {
                return false;
            }
            // The checks run ReportRecord's fields, then User, Result, Object and BaseRecord, then
            // Application and RemoteInfo. The first mismatch anywhere ends the comparison.
            var result = base.Equals(cast_obj)
                && this.Application.Equals(cast_obj.Application)
                && RemoteInfo.Equals(cast_obj.RemoteInfo);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x187A2047U)]
    public partial class ProfileReport : ReportRecord, IUnknownStruct
    {
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ProfileReport *ToNativePointer()
        {
            // Typed view over the native ProfileReport layout, which begins with the ReportRecord
            // fields.
            return (product.subsystem.reporting.ProfileReport*)GetNativeValue();
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as ProfileReport;
            if (cast_obj == null)
            {
                return false;
            }
            // The User wrapper is reused, but the application's name and directory are compared as
            // plain fields rather than through an Application wrapper.
            var result = base.Equals(cast_obj)
                && this.User.Equals(cast_obj.User)
                && ApplicationName == cast_obj.ApplicationName
                && ApplicationDirectory == cast_obj.ApplicationDirectory
                && SessionId == cast_obj.SessionId
                && Error == cast_obj.Error
                && Verdict == cast_obj.Verdict
                && DecisionReason == cast_obj.DecisionReason;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x3B04551DU)]
    public partial class ScanTaskReport : DetectObjectInfoReport, IUnknownStruct
    {
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ScanTaskReport *ToNativePointer()
        {
            // Typed view over the native ScanTaskReport layout.
            return (product.subsystem.reporting.ScanTaskReport*)GetNativeValue();
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as ScanTaskReport;
            if (cast_obj == null)
            {
                return false;
            }
            // After the full DetectObjectInfoReport chain, three scan-task fields are compared:
            // TaskProfileName, SessionId and DisplayName.
            var result = base.Equals(cast_obj)
                && TaskProfileName == cast_obj.TaskProfileName
                && SessionId == cast_obj.SessionId
                && DisplayName == cast_obj.DisplayName;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0xE64F8ECAU)]
    public partial class ScanTaskProfileReport : ProfileReport, IUnknownStruct
    {
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ScanTaskProfileReport *ToNativePointer()
        {
            // Typed view over the native ScanTaskProfileReport layout.
            return (product.subsystem.reporting.ScanTaskProfileReport*)GetNativeValue();
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as ScanTaskProfileReport;
            if (cast_obj == null)
            {
                return false;
            }
            // Only ScanType is added on top of the ProfileReport checks, so two reports equal as
            // ProfileReports differ here only by scan type.
            var result = base.Equals(cast_obj)
                && this.ScanType == cast_obj.ScanType;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x9BD49175U)]
    public partial class ScanSettings : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal ScanSettings(IStructHolder holder) : base(holder, 0x9BD49175U)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe ScanSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x9BD49175U)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe ScanSettings(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected ScanSettings(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ScanSettings *ToNativePointer()
        {
            // Typed view over the native ScanSettings layout.
            return (product.subsystem.reporting.ScanSettings*)GetNativeValue();
        }
        
        // properties
        public unsafe SettingsLevel Level
        {
            get
            {
                // Level is read as a SettingsLevel from offset zero, with no check against the
                // enum's named members.
                var ret = *(SettingsLevel*) GetNativeValue();
                System.GC.KeepAlive(this);
                return ret;
            }
            set
            {
                *(SettingsLevel*) GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as ScanSettings;
            if (cast_obj == null)
            {
                return false;
            }
            // Five settings must match. HeuristicLevel and ScanAction carry this. because those
            // names may also be types in scope.
            var result = Level == cast_obj.Level
                && this.HeuristicLevel == cast_obj.HeuristicLevel
                && UseIStreams == cast_obj.UseIStreams
                && UseIChecker == cast_obj.UseIChecker
                && this.ScanAction == cast_obj.ScanAction;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x8F66048CU)]
    public partial class ScanTaskProfileSettingsReport : ScanTaskProfileReport, IUnknownStruct
    {
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ScanTaskProfileSettingsReport *ToNativePointer()
        {
            // Typed view over the native ScanTaskProfileSettingsReport layout.
            return (product.subsystem.reporting.ScanTaskProfileSettingsReport*)GetNativeValue();
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as ScanTaskProfileSettingsReport;
            if (cast_obj == null)
            {
                return false;
            }
            // base.Equals runs the ScanTaskProfileReport, ProfileReport and ReportRecord checks
            // before Settings is compared through ScanSettings.Equals.
            var result = base.Equals(cast_obj)
                && Settings.Equals(cast_obj.Settings);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x57C85B31U)]
    public partial class ScanStatistics : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal ScanStatistics(IStructHolder holder) : base(holder, 0x57C85B31U)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe ScanStatistics(IStructHolder owner, void* pointer) : base(owner, pointer, 0x57C85B31U)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe ScanStatistics(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected ScanStatistics(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ScanStatistics *ToNativePointer()
        {
            // Typed view over the native ScanStatistics layout.
            return (product.subsystem.reporting.ScanStatistics*)GetNativeValue();
        }
        
        // properties
        public unsafe UInt64 TotalObjectsScanned
        {
            get
            {
                // TotalObjectsScanned is the 64-bit unsigned value at offset zero.
                var ret = *(UInt64*) GetNativeValue();
                System.GC.KeepAlive(this);
                return ret;
            }
            set
            {
                *(UInt64*) GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as ScanStatistics;
            if (cast_obj == null)
            {
                return false;
            }
            // All seventeen values must match, including StartTime, FinishTime and Progress. Two
            // statistics with identical counters but different Progress therefore compare unequal.
            var result = TotalObjectsScanned == cast_obj.TotalObjectsScanned
                && TotalThreatsFound == cast_obj.TotalThreatsFound
                && TotalDetectedExact == cast_obj.TotalDetectedExact
                && TotalUntreated == cast_obj.TotalUntreated
                && TotalDisinfected == cast_obj.TotalDisinfected
                && TotalDeleted == cast_obj.TotalDeleted
                && TotalAbandoned == cast_obj.TotalAbandoned
                && TotalArchived == cast_obj.TotalArchived
                && TotalPacked == cast_obj.TotalPacked
                && TotalmPswProtected == cast_obj.TotalmPswProtected
                && TotalCorrupted == cast_obj.TotalCorrupted
                && TotalScanErrors == cast_obj.TotalScanErrors
                && TotalNotDeleted == cast_obj.TotalNotDeleted
                && TotalNotProcessed == cast_obj.TotalNotProcessed
                && StartTime == cast_obj.StartTime
                && FinishTime == cast_obj.FinishTime
                && Progress == cast_obj.Progress;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 0x66ACC74CU)]
    public partial class ScanTaskFinishedReport : ReportRecord, IUnknownStruct
    {
        
        // indirect ownership
        internal new unsafe product.subsystem.reporting.ScanTaskFinishedReport *ToNativePointer()
        {
            // Typed view over the native ScanTaskFinishedReport layout, which begins with the
            // ReportRecord fields.
            return (product.subsystem.reporting.ScanTaskFinishedReport*)GetNativeValue();
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as ScanTaskFinishedReport;
            if (cast_obj == null)
            {
                return false;
            }
            // Statistics is compared through ScanStatistics.Equals, and IsFakeStatistics is
            // compared on its own. Equal counters paired with different IsFakeStatistics flags
            // still give false.
            var result = base.Equals(cast_obj)
                && SessionId == cast_obj.SessionId
                && this.ScanType == cast_obj.ScanType
                && Statistics.Equals(cast_obj.Statistics)
                && IsFakeStatistics == cast_obj.IsFakeStatistics
                && Verdict == cast_obj.Verdict
                && DisplayName == cast_obj.DisplayName
                && TaskName == cast_obj.TaskName
                && ScanObjectsCount == cast_obj.ScanObjectsCount;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
