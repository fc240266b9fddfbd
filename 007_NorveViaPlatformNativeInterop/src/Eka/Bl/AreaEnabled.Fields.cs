// The name of a password-protected area, which the Equals of AreaEnabled.cs compares after the flag.
// The layout is inferred from the callers: the flag is the record's first field, the name text takes
// the next 8-byte slot. The real offset is not known.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class AreaEnabled
    {
        public unsafe string Name
        {
            get
            {
                string result = new string(NorveVia.Platform.NativeInterop.Details.NativeConversions.GetChars((global::eka.types.string_t*)((nint)m_holder.GetValue() + 8L)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
