// The registration statistics fields that RegistrationStatistics' Equals compares and its file does not
// declare. The layout is inferred from the callers, as the other inferred records of this assembly are:
// ErrorCode stays at offset 0, the rest follow in the order Equals reads them (a text 32 bytes, a native
// list 16 bytes). The real offsets are not known.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
    public partial class RegistrationStatistics
    {
        /// <summary>A new record, filled by the registration form that sends it.</summary>
        public RegistrationStatistics() : this(NativePragueStruct.Create(3912403088u)) { }

        public string ErrorMessage
        {
            get { string result = m_holder.GetString(8, 32); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 8, 32); GC.KeepAlive(this); }
        }

        public unsafe IList<string> FilledFieldIds
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<string> UnfilledFieldIds
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 56));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<string> InvalidFieldIds
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 72));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
