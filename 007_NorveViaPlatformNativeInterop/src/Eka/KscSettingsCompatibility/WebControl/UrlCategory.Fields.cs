using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
{
    // The addresses that UrlCategory's Equals reads: a native vector of texts right after the 32-byte
    // name (layout inferred from the callers; the native layouts give no offsets).
    public partial class UrlCategory
    {
        public unsafe IList<string> Urls
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
