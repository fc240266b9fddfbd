/*
 * Gives managed classes read and write access to native device-control report structs through the
 * raw pointer from m_holder.GetValue(). Integer properties read or write 32 bits at a fixed byte
 * offset, and text properties copy native strings into new managed strings. Struct properties
 * return a wrapper built from this object's holder and the address of the embedded field. Struct
 * setters pass destination and source pointers to a NativeFunctions assign routine or copy fields
 * one at a time. Equals checks the runtime type and then compares every declared property, and
 * most classes also compare the base record. GC.KeepAlive after each access keeps the wrapper
 * reachable while its pointer is in use.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    /// <summary>
    /// Extends ReportRecord with Device, User, Result and File accessors, all of which read from
    /// the native struct behind m_holder; only Result lacks a setter.
    /// </summary>
    [NativeStructInfo(Id = 151737367)]
    public class DeviceAccessReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Casts the holder's memory to the typed native struct; the pointer is only meaningful
        /// while this wrapper and its holder are alive, so a caller that keeps using it should hold
        /// a reference to this object until done.
        /// </summary>
        internal unsafe product.subsystem.reporting.DeviceAccessReport *v()
        {
            return (product.subsystem.reporting.DeviceAccessReport *)this.m_holder.GetValue();
        }
        
        public unsafe Device Device
        {
            get
            {
                var __this = (product.subsystem.reporting.DeviceAccessReport *)this.m_holder.GetValue();
                // The new Device gets this report's holder as its owner and the address of the
                // embedded device field as its pointer.
                var __ret = new Device(this.m_holder, &__this->device);
                // GC.KeepAlive keeps this wrapper reachable until after the raw pointer has been
                // used, so it cannot be collected in the middle of the access.
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                // Reading value.m_holder first means a null value throws NullReferenceException
                // before any native memory is written.
                var __value = value.m_holder.GetValue();
                // The destination is the struct base plus 88 bytes and is passed first; the source
                // pointer from value goes second, and AssignDevice does the assignment between
                // them.
                NativeFunctions.AssignDevice((product.subsystem.reporting.Device *)((byte *)this.m_holder.GetValue() + 88), (product.subsystem.reporting.Device *)__value);
                GC.KeepAlive(this);
                // value is kept alive too, because its native memory is the source that
                // AssignDevice reads.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// User associated with report
        /// </summary>
        
        public unsafe User User
        {
            get
            {
                var __this = (product.subsystem.reporting.DeviceAccessReport *)this.m_holder.GetValue();
                // Like Device, the User wrapper receives this report's holder and points at the
                // embedded user field.
                var __ret = new User(this.m_holder, &__this->user);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                // The destination is the struct base plus 188 bytes, read as a native User.
                var __this = (product.subsystem.reporting.User *)((byte *)this.m_holder.GetValue() + 188);
                var __value = (product.subsystem.reporting.User *)value.m_holder.GetValue();
                // The start of each User is handled as a string and copied with AssignString;
                // isRemovable is then assigned directly, and no other User field is written by
                // this setter.
                NativeFunctions.AssignString((eka.types.ei *)__this, (eka.types.ei *)__value);
                __this->isRemovable = __value->isRemovable;
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Blocking reason
        /// </summary>
        
        public unsafe ResultDC Result
        {
            get
            {
                var __this = (product.subsystem.reporting.DeviceAccessReport *)this.m_holder.GetValue();
                // Result has no setter in this class; the returned wrapper points at the embedded
                // result field under this report's holder.
                var __ret = new ResultDC(this.m_holder, &__this->result);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        public unsafe FileDC File
        {
            get
            {
                var __this = (product.subsystem.reporting.DeviceAccessReport *)this.m_holder.GetValue();
                // File is wrapped the same way, with the address of the embedded file field.
                var __ret = new FileDC(this.m_holder, &__this->file);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                // The destination FileDC is the struct base plus 232 bytes.
                var __this = (product.subsystem.reporting.FileDC *)((byte *)this.m_holder.GetValue() + 232);
                var __value = (product.subsystem.reporting.FileDC *)value.m_holder.GetValue();
                // The leading string of FileDC is copied with AssignString, then both parts of
                // FileId.id, link and rand, are copied by plain assignment; other FileDC fields
                // are left as they were.
                NativeFunctions.AssignString((eka.types.ei *)__this, (eka.types.ei *)__value);
                __this->FileId.id.link = __value->FileId.id.link;
                __this->FileId.id.rand = __value->FileId.id.rand;
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// U1 marshals the bool result as one byte when this method is called through interop;
        /// managed callers see an ordinary bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Equality with null is always false.
            if (obj == null)
            {
                return false;
            }
            // as returns null for unrelated types but accepts subclasses, so an instance of a
            // derived report can compare equal on the fields checked here.
            var that = obj as DeviceAccessReport;
            if (that == null)
            {
                return false;
            }
            // && stops at the first mismatch, so later properties, and the wrappers their getters
            // build, are only created when the earlier fields already match.
            var res = base.Equals(that)
                && this.Device.Equals(that.Device)
                && this.User.Equals(that.User)
                && this.Result.Equals(that.Result)
                && this.File.Equals(that.File);
            GC.KeepAlive(this);
            // obj is kept alive as well, because the getters called on that read its native
            // memory.
            GC.KeepAlive(obj);
            return res;
        }
    }

    /// <summary>
    /// Extends ReportRecord with a 32-bit Bus value, three read-only text fields, a User and a
    /// read-only Result.
    /// </summary>
    [NativeStructInfo(Id = 3691709477)]
    public class BusAccessReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.BusAccessReport *v()
        {
            return (product.subsystem.reporting.BusAccessReport *)this.m_holder.GetValue();
        }
        
        public unsafe uint Bus
        {
            get
            {
                // Reads the signed 32-bit integer at byte offset 88 and reinterprets its bits as
                // uint, so a stored -1 comes back as 4294967295.
                var __res = *(int *)((byte *)this.m_holder.GetValue() + 88);
                GC.KeepAlive(this);
                return (uint)__res;
            }
            
            // In the default unchecked context the (int) cast keeps the bits: 4294967295 is stored
            // as -1, and the getter turns it back into 4294967295.
            set
            {
                *(int *)((byte *)this.m_holder.GetValue() + 88) = (int)value;
                GC.KeepAlive(this);
            }
        }
        
        public unsafe string DeviceName
        {
            get
            {
                // new string copies the native text at byte offset 92 into a managed string, so
                // the returned value does not follow later changes to the native record.
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)((byte *)this.m_holder.GetValue() + 92)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        /// <summary>
        /// DeviceName, DeviceVidPid and DeviceId are read-only and start at offsets 92, 124 and
        /// 156, 32 bytes apart.
        /// </summary>
        public unsafe string DeviceVidPid
        {
            get
            {
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)((byte *)this.m_holder.GetValue() + 124)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        public unsafe string DeviceId
        {
            get
            {
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)((byte *)this.m_holder.GetValue() + 156)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        /// <summary>
        /// User associated with report
        /// </summary>
        
        public unsafe User User
        {
            get
            {
                var __this = (product.subsystem.reporting.BusAccessReport *)this.m_holder.GetValue();
                var __ret = new User(this.m_holder, &__this->user);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                // The destination is the native User at the struct base plus 188 bytes; a null
                // value throws when its holder is read, before anything is written.
                var __this = (product.subsystem.reporting.User *)((byte *)this.m_holder.GetValue() + 188);
                var __value = (product.subsystem.reporting.User *)value.m_holder.GetValue();
                // Only the leading string and isRemovable are copied.
                NativeFunctions.AssignString((eka.types.ei *)__this, (eka.types.ei *)__value);
                __this->isRemovable = __value->isRemovable;
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Blocking reason
        /// </summary>
        
        public unsafe ResultDC Result
        {
            get
            {
                var __this = (product.subsystem.reporting.BusAccessReport *)this.m_holder.GetValue();
                // Result is read-only here, wrapping the embedded result field under this report's
                // holder.
                var __ret = new ResultDC(this.m_holder, &__this->result);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var that = obj as BusAccessReport;
            if (that == null)
            {
                return false;
            }
            // Bus and the three strings are compared with ==, which for strings is an ordinal
            // comparison where null equals only null; User and Result go through their own Equals
            // last.
            var res = base.Equals(that) 
                && this.Bus == that.Bus 
                && this.DeviceName == that.DeviceName 
                && this.DeviceVidPid == that.DeviceVidPid 
                && this.DeviceId == that.DeviceId 
                && this.User.Equals(that.User) 
                && this.Result.Equals(that.Result); 
            GC.KeepAlive(this);
            // obj is kept alive so the other report's native memory stays valid during the
            // comparison.
            GC.KeepAlive(obj);
            return res;
        }
    }

    /// <summary>
    /// Extends ReportRecord with Device and User, a read-only Result and GrantedTime, and a
    /// writable DurationHours.
    /// </summary>
    [NativeStructInfo(Id = 1687597899)]
    public class DeviceEmergencyAccessReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.DeviceEmergencyAccessReport *v()
        {
            return (product.subsystem.reporting.DeviceEmergencyAccessReport *)this.m_holder.GetValue();
        }
        
        public unsafe Device Device
        {
            get
            {
                var __this = (product.subsystem.reporting.DeviceEmergencyAccessReport *)this.m_holder.GetValue();
                var __ret = new Device(this.m_holder, &__this->device);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                var __value = value.m_holder.GetValue();
                // The destination is the struct base plus 88 bytes and the source comes from
                // value's holder; both are handed to AssignDevice.
                NativeFunctions.AssignDevice((product.subsystem.reporting.Device *)((byte *)this.m_holder.GetValue() + 88), (product.subsystem.reporting.Device *)__value);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// User associated with report
        /// </summary>
        
        public unsafe User User
        {
            get
            {
                var __this = (product.subsystem.reporting.DeviceEmergencyAccessReport *)this.m_holder.GetValue();
                var __ret = new User(this.m_holder, &__this->user);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                var __this = (product.subsystem.reporting.User *)((byte *)this.m_holder.GetValue() + 188);
                var __value = (product.subsystem.reporting.User *)value.m_holder.GetValue();
                // The leading string goes through AssignString and isRemovable is assigned
                // directly; nothing else in User changes.
                NativeFunctions.AssignString((eka.types.ei *)__this, (eka.types.ei *)__value);
                __this->isRemovable = __value->isRemovable;
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Blocking reason
        /// </summary>
        
        public unsafe ResultDC Result
        {
            get
            {
                var __this = (product.subsystem.reporting.DeviceEmergencyAccessReport *)this.m_holder.GetValue();
                var __ret = new ResultDC(this.m_holder, &__this->result);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        /// <summary>
        /// When the emergency mode was granted
        /// </summary>
        
        public unsafe DateTime GrantedTime
        {
            get
            {
                var __this = (product.subsystem.reporting.DeviceEmergencyAccessReport *)this.m_holder.GetValue();
                // grantedTime is read through the typed struct pointer and converted by
                // NativeFunctions.ToDateTime; there is no setter, so this time cannot be changed
                // through this class.
                var __res = __this->grantedTime;
                var __ret = NativeFunctions.ToDateTime(__res);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        /// <summary>
        /// Length of time that the emergency mode lasts
        /// </summary>
        
        public unsafe uint DurationHours
        {
            get
            {
                // The 32-bit integer at byte offset 240 is reinterpreted as uint, so the bits are
                // kept and a negative native value reads as a large count.
                var __res = *(int *)((byte *)this.m_holder.GetValue() + 240);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)__res;
            }
            
            // The (int) cast keeps the bit pattern in the default unchecked context, matching the
            // getter.
            set
            {
                *(int *)((byte *)this.m_holder.GetValue() + 240) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var that = obj as DeviceEmergencyAccessReport;
            if (that == null)
            {
                return false;
            }
            // DateTime == compares ticks only, so two granted times with the same tick count are
            // equal even if their Kind differs.
            var res = base.Equals(that)
                && this.Device.Equals(that.Device)
                && this.User.Equals(that.User)
                && this.Result.Equals(that.Result)
                && this.GrantedTime == that.GrantedTime
                && this.DurationHours == that.DurationHours;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
    
    [NativeStructInfo(Id = 49020307)]
    public partial class AntiBridgingConnection : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Both internal constructors pass 49020307U, the same number as the attribute Id, to
        /// EkaStruct; AntiBridgingReport calls the owner-plus-pointer form with the address of an
        /// embedded connection field.
        /// </summary>
        internal AntiBridgingConnection(IStructHolder holder) : base(holder, 49020307U)
        {
        }
        
        internal unsafe AntiBridgingConnection(IStructHolder owner, void *pointer) : base(owner, pointer, 49020307U)
        {
        }
        
        /// <summary>
        /// The protected constructors take the id from the caller, so a derived class can supply
        /// its own id.
        /// </summary>
        protected unsafe AntiBridgingConnection(IStructHolder owner, void *pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected AntiBridgingConnection(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.subsystem.reporting.AntiBridgingConnection *v()
        {
            return (product.subsystem.reporting.AntiBridgingConnection *)this.m_holder.GetValue();
        }
        
        public unsafe string Name
        {
            get
            {
                // Name is the string at byte offset 0 of the struct, Description at 32 and Type at
                // 64; both strings are copied into new managed strings and have no setters.
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)this.m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        public unsafe string Description
        {
            get
            {
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)((byte *)this.m_holder.GetValue() + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        public unsafe uint Type
        {
            get
            {
                // Type reinterprets the 32-bit integer at offset 64 as uint, keeping the bits.
                var __res = *(int *)((byte *)this.m_holder.GetValue() + 64);
                GC.KeepAlive(this);
                return (uint)__res;
            }
            
            set
            {
                *(int *)((byte *)this.m_holder.GetValue() + 64) = (int)value;
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var that = obj as AntiBridgingConnection;
            if (that == null)
            {
                return false;
            }
            // There is no base.Equals call here: two connections are equal exactly when Name,
            // Description and Type all match.
            var res = this.Name == that.Name 
                && this.Description == that.Description 
                && this.Type == that.Type; 
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
    
    /// <summary>
    /// Extends ReportRecord with a Device, a read-only Result and two AntiBridgingConnection
    /// values, one blocked and one active.
    /// </summary>
    [NativeStructInfo(Id = 3929164393)]
    public class AntiBridgingReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.AntiBridgingReport *v()
        {
            return (product.subsystem.reporting.AntiBridgingReport *)this.m_holder.GetValue();
        }
        
        public unsafe Device Device
        {
            get
            {
                var __this = (product.subsystem.reporting.AntiBridgingReport *)this.m_holder.GetValue();
                var __ret = new Device(this.m_holder, &__this->device);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                var __value = value.m_holder.GetValue();
                NativeFunctions.AssignDevice((product.subsystem.reporting.Device *)((byte *)this.m_holder.GetValue() + 88), (product.subsystem.reporting.Device *)__value);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        
        public unsafe ResultDC Result
        {
            get
            {
                var __this = (product.subsystem.reporting.AntiBridgingReport *)this.m_holder.GetValue();
                var __ret = new ResultDC(this.m_holder, &__this->result);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        public unsafe AntiBridgingConnection BlockedConnection
        {
            get
            {
                var __this = (product.subsystem.reporting.AntiBridgingReport *)this.m_holder.GetValue();
                // The wrapper is built through the internal constructor, with this report's holder
                // and the address of the embedded blockedConnection field.
                var __ret = new AntiBridgingConnection(this.m_holder, &__this->blockedConnection);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                var __value = value.m_holder.GetValue();
                // The destination is the struct base plus 196 bytes; AssignAntiBridgingConnection
                // receives it first and value's native pointer second.
                NativeFunctions.AssignAntiBridgingConnection((product.subsystem.reporting.AntiBridgingConnection *)((byte *)this.m_holder.GetValue() + 196), (product.subsystem.reporting.AntiBridgingConnection *)__value);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        
        public unsafe AntiBridgingConnection ActiveConnection
        {
            get
            {
                var __this = (product.subsystem.reporting.AntiBridgingReport *)this.m_holder.GetValue();
                var __ret = new AntiBridgingConnection(this.m_holder, &__this->activeConnection);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                var __value = value.m_holder.GetValue();
                // ActiveConnection is written at the struct base plus 264 bytes, 68 bytes after
                // the blocked connection's offset.
                NativeFunctions.AssignAntiBridgingConnection((product.subsystem.reporting.AntiBridgingConnection *)((byte *)this.m_holder.GetValue() + 264), (product.subsystem.reporting.AntiBridgingConnection *)__value);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var that = obj as AntiBridgingReport;
            if (that == null)
            {
                return false;
            }
            // Both connections are compared with AntiBridgingConnection.Equals, which checks Name,
            // Description and Type.
            var res = base.Equals(that)
                && this.Device.Equals(that.Device)
                && this.Result.Equals(that.Result)
                && this.BlockedConnection.Equals(that.BlockedConnection)
                && this.ActiveConnection.Equals(that.ActiveConnection);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
    
    /// <summary>
    /// Extends ReportRecord with Device, a read-only Result, a read-only Ssid string and two
    /// writable 32-bit values.
    /// </summary>
    [NativeStructInfo(Id = 1288268405)]
    public class WirelessAccessReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.WirelessAccessReport *v()
        {
            return (product.subsystem.reporting.WirelessAccessReport *)this.m_holder.GetValue();
        }
        
        public unsafe Device Device
        {
            get
            {
                var __this = (product.subsystem.reporting.WirelessAccessReport *)this.m_holder.GetValue();
                var __ret = new Device(this.m_holder, &__this->device);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                var __value = value.m_holder.GetValue();
                // Device is assigned as in the other reports, to the struct base plus 88 bytes,
                // via AssignDevice.
                NativeFunctions.AssignDevice((product.subsystem.reporting.Device *)((byte *)this.m_holder.GetValue() + 88), (product.subsystem.reporting.Device *)__value);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Allowance to access the network (blocking reason)
        /// </summary>
        
        public unsafe ResultDC Result
        {
            get
            {
                var __this = (product.subsystem.reporting.WirelessAccessReport *)this.m_holder.GetValue();
                var __ret = new ResultDC(this.m_holder, &__this->result);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        /// <summary>
        /// SSID
        /// </summary>
        
        public unsafe string Ssid
        {
            get
            {
                // Ssid copies the native text at byte offset 196 into a new managed string.
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)((byte *)this.m_holder.GetValue() + 196)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        /// <summary>
        /// Authentification mode
        /// </summary>
        
        public unsafe uint AuthentificationMode
        {
            get
            {
                // AuthentificationMode and EncryptionStatus are adjacent 32-bit values at offsets
                // 228 and 232, each reinterpreted between int and uint without changing bits.
                var __res = *(int *)((byte *)this.m_holder.GetValue() + 228);
                GC.KeepAlive(this);
                return (uint)__res;
            }
            
            set
            {
                *(int *)((byte *)this.m_holder.GetValue() + 228) = (int)value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Encryption status
        /// </summary>
        
        public unsafe uint EncryptionStatus
        {
            get
            {
                var __res = *(int *)((byte *)this.m_holder.GetValue() + 232);
                GC.KeepAlive(this);
                return (uint)__res;
            }
            
            set
            {
                *(int *)((byte *)this.m_holder.GetValue() + 232) = (int)value;
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var that = obj as WirelessAccessReport;
            if (that == null)
            {
                return false;
            }
            // Ssid uses ordinal string ==; the two numeric fields are compared as uint.
            var res = base.Equals(that)
                && this.Device.Equals(that.Device)
                && this.Result.Equals(that.Result)
                && this.Ssid == that.Ssid
                && this.AuthentificationMode == that.AuthentificationMode
                && this.EncryptionStatus == that.EncryptionStatus;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
    
    /// <summary>
    /// Extends ReportRecord with one read-only Login string.
    /// </summary>
    [NativeStructInfo(Id = 3283234075)]
    public class DeviceControlUnresolvedUserNameReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.DeviceControlUnresolvedUserNameReport *v()
        {
            return (product.subsystem.reporting.DeviceControlUnresolvedUserNameReport *)this.m_holder.GetValue();
        }
        
        /// <summary>
        /// login
        /// </summary>
        
        public unsafe string Login
        {
            get
            {
                // Login copies the native text at byte offset 88 into a new managed string; there
                // is no setter.
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)((byte *)this.m_holder.GetValue() + 88)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var that = obj as DeviceControlUnresolvedUserNameReport;
            if (that == null)
            {
                return false;
            }
            // The reports are equal when the base record matches and the Login strings are equal
            // by ordinal ==.
            var res = base.Equals(that)
                && this.Login == that.Login;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
}
