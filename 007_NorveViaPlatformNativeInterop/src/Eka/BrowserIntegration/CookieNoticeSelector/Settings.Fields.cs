using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.CookieNoticeSelector
{
    // The field of the cookie notice settings that their Equals compares. The native layout gives no
    // offsets: it is inferred, the decision (a 4-byte DecisionType) being the record's only field.
    public partial class Settings
    {
        public DecisionType Decision
        {
            get { DecisionType result = m_holder.Read<DecisionType>(0, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 0, 4); GC.KeepAlive(this); }
        }
    }
}
