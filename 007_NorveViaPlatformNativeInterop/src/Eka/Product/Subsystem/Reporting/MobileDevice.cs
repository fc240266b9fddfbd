/*
 * Wraps a native keyboard description and two BadUsb report records. Keyboard exposes three
 * read-only strings, BadUsbReport embeds a Keyboard together with a verdict value and a User, and
 * BadUsbProfileReport adds nothing to ProfileReport. Getters build wrappers over embedded fields
 * from the report's holder. Setters pass native pointers to NativeFunctions routines or write
 * integers directly. Each property access ends with GC.KeepAlive so the wrapper stays reachable
 * while its raw pointer is in use.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3608059933)]
    public partial class Keyboard : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass 3608059933U, the attribute's Id, to EkaStruct;
        /// BadUsbReport uses the owner-plus-pointer form for its embedded keyboard, and the
        /// protected forms take the id from a derived class.
        /// </summary>
        internal Keyboard(IStructHolder holder) : base(holder, 3608059933U)
        {
        }
        
        internal unsafe Keyboard(IStructHolder owner, void *pointer) : base(owner, pointer, 3608059933U)
        {
        }
        
        protected unsafe Keyboard(IStructHolder owner, void *pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected Keyboard(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.subsystem.reporting.Keyboard *v()
        {
            return (product.subsystem.reporting.Keyboard *)this.m_holder.GetValue();
        }
        
        public unsafe string Vendor
        {
            get
            {
                // Vendor, Path and Name are read-only strings at byte offsets 0, 32 and 64, each
                // copied into a new managed string when read.
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)this.m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        public unsafe string Path
        {
            get
            {
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)((byte *)this.m_holder.GetValue() + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        public unsafe string Name
        {
            get
            {
                var __ret = new string(NativeFunctions.GetStringData((eka.types.ei *)((byte *)this.m_holder.GetValue() + 64)));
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
            var that = obj as Keyboard;
            if (that == null)
            {
                return false;
            }
            // Keyboard has no base.Equals call, so two keyboards are equal when all three strings
            // match by ordinal ==.
            var res = this.Vendor == that.Vendor 
                && this.Path == that.Path 
                && this.Name == that.Name; 
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }

    /// <summary>
    /// Extends ReportRecord with a Keyboard device, a 32-bit Verdict and a User, all writable.
    /// </summary>
    [NativeStructInfo(Id = 737024312)]
    public class BadUsbReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.BadUsbReport *v()
        {
            return (product.subsystem.reporting.BadUsbReport *)this.m_holder.GetValue();
        }
        
        /// <summary>
        /// Device description
        /// </summary>
        
        public unsafe Keyboard Device
        {
            get
            {
                var __this = (product.subsystem.reporting.BadUsbReport *)this.m_holder.GetValue();
                // The Keyboard wrapper takes this report's holder and the address of the embedded
                // device field.
                var __ret = new Keyboard(this.m_holder, &__this->device);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                var __value = value.m_holder.GetValue();
                // The destination is the struct base plus 88 bytes, passed with value's native
                // pointer to AssignKeyboard; a null value throws before this call.
                NativeFunctions.AssignKeyboard((product.subsystem.reporting.Keyboard *)((byte *)this.m_holder.GetValue() + 88), (product.subsystem.reporting.Keyboard *)__value);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        
        public unsafe uint Verdict
        {
            get
            {
                // Verdict is the 32-bit integer at offset 184, reinterpreted as uint so a stored
                // -1 reads as 4294967295; the setter casts back without changing bits.
                var __res = *(int *)((byte *)this.m_holder.GetValue() + 184);
                GC.KeepAlive(this);
                return (uint)__res;
            }
            
            set
            {
                *(int *)((byte *)this.m_holder.GetValue() + 184) = (int)value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// User context
        /// </summary>
        
        public unsafe User User
        {
            get
            {
                var __this = (product.subsystem.reporting.BadUsbReport *)this.m_holder.GetValue();
                var __ret = new User(this.m_holder, &__this->user);
                GC.KeepAlive(this);
                return __ret;
            }
            
            set
            {
                var __this = (product.subsystem.reporting.User *)((byte *)this.m_holder.GetValue() + 188);
                var __value = (product.subsystem.reporting.User *)value.m_holder.GetValue();
                // The User destination is the struct base plus 188 bytes; only its leading string
                // and isRemovable are copied.
                NativeFunctions.AssignString((eka.types.ei *)__this, (eka.types.ei *)__value);
                __this->isRemovable = __value->isRemovable;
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
            var that = obj as BadUsbReport;
            if (that == null)
            {
                return false;
            }
            // Device is compared through Keyboard.Equals and Verdict as uint, then User through
            // its own Equals.
            var res = base.Equals(that)
                && this.Device.Equals(that.Device)
                && this.Verdict == that.Verdict
                && this.User.Equals(that.User);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
    
    /// <summary>
    /// Adds no properties to ProfileReport; only the native pointer type from v() and the type
    /// check in Equals are specific to this class.
    /// </summary>
    [NativeStructInfo(Id = 825088519)]
    public class BadUsbProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.BadUsbProfileReport *v()
        {
            return (product.subsystem.reporting.BadUsbProfileReport *)this.m_holder.GetValue();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var that = obj as BadUsbProfileReport;
            if (that == null)
            {
                return false;
            }
            // Once the type check passes, equality is left entirely to ProfileReport.Equals.
            var res = base.Equals(that);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
}
