/*
 * Two managed report types over native records with the same layout: four string_t fields at
 * offsets 28, 60, 92 and 124, then a nested User struct at 156. The strings are read-only copies.
 * User is exposed as a wrapper built over this report's holder and an interior address, and it is
 * assigned by copying its parts into place. Equals compares base fields, ModificationType, the
 * four strings, and then the User through its own Equals.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Async;
namespace NorveVia.Platform.NativeInterop
{
namespace Eka.Product.Subsystem.Reporting.Sim
{
    [NativeStructInfo(Id = 1962459547)]
    public partial class SimOperationNotBlockedReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimOperationNotBlockedReport* v()
        {
            return (product.subsystem.reporting.sim.SimOperationNotBlockedReport*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        public unsafe string RuleName
        {
            get
            {
                // RuleName at 28 is the first of four string_t fields spaced 32 bytes apart (28,
                // 60, 92, 124). The last one therefore ends at 156, which is where User begins.
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 28))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string FileName
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 60))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string RegistryKeyName
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 92))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string RegistryValueName
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 124))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User User
        {
            get
            {
                // _this is the holder's pointer as it is now. Because it is read again on every
                // call, the wrapper is built over whatever address the holder currently returns.
                product.subsystem.reporting.sim.SimOperationNotBlockedReport* _this = ((product.subsystem.reporting.sim.SimOperationNotBlockedReport*)(base.m_holder.GetValue()));

                // Each call makes a new User wrapper, passing this report's holder and the address
                // 156 bytes into the struct rather than a copy. Two calls therefore give two
                // wrapper objects over the same native field.
                NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User wrapper_result = new NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User(base.m_holder, ((void*)((global::System.IntPtr)_this + 156)));
                System.GC.KeepAlive(this);
                return wrapper_result;
            }
            // Copies value into the embedded field instead of rebinding it. The string_t at the
            // start of User goes through NativeModule.AssignString, and the 4-byte int at offset
            // 32 within User is copied directly.
            set
            {
                product.subsystem.reporting.User* struct__Field__ptr;

                // value is dereferenced without a null check, so assigning null throws
                // NullReferenceException before anything is written.
                void* _arg_0_ptr = value.m_holder.GetValue();

                // The target address is this report's pointer plus 156, the same field that the
                // getter wraps.
                struct__Field__ptr = ((product.subsystem.reporting.User*)(((global::System.IntPtr)base.m_holder.GetValue() + 156)));
                NativeModule.AssignString(((eka.types.string_t*)struct__Field__ptr), ((eka.types.string_t*)_arg_0_ptr));
                (*((int*)((global::System.IntPtr)struct__Field__ptr + 32)))=((*((int*)((global::System.IntPtr)_arg_0_ptr + 32))));
                System.GC.KeepAlive(this);
                // Both this and value stay reachable until both native copies have finished.
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (((object)obj) == null)
            {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimOperationNotBlockedReport other = (obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimOperationNotBlockedReport);
            if (((object)other) == null)
            {
                return false;
            }
            bool _result = false;
            // Checks stop at the first mismatch. For example, two reports that differ only in
            // RegistryValueName return false without the User comparison ever running.
            if (base.Equals(other)==true)
            {
                if (this.ModificationType==other.ModificationType)
                {
                    if (this.RuleName==other.RuleName)
                    {
                        if (this.FileName==other.FileName)
                        {
                            if (this.RegistryKeyName==other.RegistryKeyName)
                            {
                                if (this.RegistryValueName==other.RegistryValueName)
                                {
                                    // User is compared last, by calling Equals on a new wrapper
                                    // taken from each side, after ModificationType and the four
                                    // strings have all matched.
                                    if (this.User.Equals((object)other.User)==true)
                                    {
                                        _result = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // obj is kept alive rather than other; after the as cast they are the same object.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

    [NativeStructInfo(Id = 4012990726)]
    public partial class SimOperationNotBlockedForTrustedUserReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Mirrors SimOperationNotBlockedReport field for field, at the same offsets. The accessors
        /// below differ only in the native type they cast to.
        /// </summary>
        internal unsafe product.subsystem.reporting.sim.SimOperationNotBlockedForTrustedUserReport* v()
        {
            return (product.subsystem.reporting.sim.SimOperationNotBlockedForTrustedUserReport*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        public unsafe string RuleName
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 28))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string FileName
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 60))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string RegistryKeyName
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 92))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe string RegistryValueName
        {
            get
            {
                System.String _tmp_result = new global::System.String(NativeModule.GetStringChars(((eka.types.string_t*)((global::System.IntPtr)base.m_holder.GetValue() + 124))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _tmp_result;
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User User
        {
            get
            {
                product.subsystem.reporting.sim.SimOperationNotBlockedForTrustedUserReport* _this = ((product.subsystem.reporting.sim.SimOperationNotBlockedForTrustedUserReport*)(base.m_holder.GetValue()));

                NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User wrapper_result = new NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User(base.m_holder, ((void*)((global::System.IntPtr)_this + 156)));
                System.GC.KeepAlive(this);
                return wrapper_result;
            }
            // The same field-by-field copy as the other report's User setter, at offset 156. A
            // null value throws before anything is written.
            set
            {
                product.subsystem.reporting.User* struct__Field__ptr;

                void* _arg_0_ptr = value.m_holder.GetValue();

                struct__Field__ptr = ((product.subsystem.reporting.User*)(((global::System.IntPtr)base.m_holder.GetValue() + 156)));
                NativeModule.AssignString(((eka.types.string_t*)struct__Field__ptr), ((eka.types.string_t*)_arg_0_ptr));
                (*((int*)((global::System.IntPtr)struct__Field__ptr + 32)))=((*((int*)((global::System.IntPtr)_arg_0_ptr + 32))));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (((object)obj) == null)
            {
                return false;
            }
            // The as cast requires this type or a subclass, so a SimOperationNotBlockedReport with
            // identical fields still compares as unequal.
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimOperationNotBlockedForTrustedUserReport other = (obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimOperationNotBlockedForTrustedUserReport);
            if (((object)other) == null)
            {
                return false;
            }
            bool _result = false;
            if (base.Equals(other)==true)
            {
                if (this.ModificationType==other.ModificationType)
                {
                    if (this.RuleName==other.RuleName)
                    {
                        if (this.FileName==other.FileName)
                        {
                            if (this.RegistryKeyName==other.RegistryKeyName)
                            {
                                if (this.RegistryValueName==other.RegistryValueName)
                                {
                                    if (this.User.Equals((object)other.User)==true)
                                    {
                                        _result = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

}
}
