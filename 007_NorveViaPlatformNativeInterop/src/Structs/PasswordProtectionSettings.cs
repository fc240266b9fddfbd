/*
 * Wraps a 72-byte (0x48) native block: a 32-bit ask-password value, three 12-byte string slots and
 * two 12-byte list slots. Scalars and strings use the same pattern as CustomProtectionSettings,
 * with direct pointer reads or Module1 helper calls keyed by byte offset, each followed by
 * GC.KeepAlive. The two lists link the structs together: ACL holds PrincipalAllowedAreas entries
 * and CustomProtection holds CustomProtectionSettings entries.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x224E00, Size = 0x48)]
    public class PasswordProtectionSettings : PragueStruct
    {
        internal PasswordProtectionSettings(IStructHolder holder)
            : base(holder)
        {
        }

        protected PasswordProtectionSettings(uint id)
            : base(id)
        {
        }

        public PasswordProtectionSettings()
            : base(0x224E00)
        {
        }

        public virtual uint AskPassword
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // Offset 8 is the first field, and the properties here never touch bytes 0 to
                    // 7.
                    var ret = *(int*)((byte*)_holder.GetValue() + 8); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 8, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual string OPEP
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 12, size: 12, id: 1); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 12, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual string OPEPSALT
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 24, size: 12, id: 2); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 24, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual string PLogin
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 36, size: 12, id: 3); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 36, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<PrincipalAllowedAreas> ACL
        {
            get
            {
                // The object from Module1.unt is cast to the typed list, so an object of another
                // type throws InvalidCastException here. There is no setter, so the slot cannot be
                // replaced through this property.
                var ret = ((IExtendedList<PrincipalAllowedAreas>)Module1.unt(this.Holder, offset: 48, size: 12, id: 4)); GC.KeepAlive(this); return ret;
            }
        }

        public virtual IExtendedList<CustomProtectionSettings> CustomProtection
        {
            get
            {
                // This is the last slot: 60 + 12 = 72, the struct's 0x48 size.
                var ret = ((IExtendedList<CustomProtectionSettings>)Module1.uns(this.Holder, offset: 60, size: 12, id: 5)); GC.KeepAlive(this); return ret;
            }
        }
    }
}
