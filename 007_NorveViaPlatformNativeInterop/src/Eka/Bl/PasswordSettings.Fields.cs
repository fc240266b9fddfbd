// The on or off flag and the password of the password settings, which the Equals of PasswordSettings.cs
// compares after the areas. The layout is inferred from the callers: the areas vector is the record's
// first field (16 bytes), the flag takes the next 8-byte slot and the password text follows it. The
// real offsets are not known.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class PasswordSettings
    {
        public unsafe bool Enabled
        {
            get
            {
                bool result = *(byte*)((nint)m_holder.GetValue() + 16L) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Password
        {
            get
            {
                string result = new string(NorveVia.Platform.NativeInterop.Details.NativeConversions.GetChars((global::eka.types.string_t*)((nint)m_holder.GetValue() + 24L)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
