using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The settings record of an AVZ task profile (Cfg.settings of the privacy-cleaner, security
    /// tweaker and troubleshooting profiles), with the fields the AVZ task code reads and writes.
    /// Inferred layout (no native layout or struct id is here): after the 64-byte TaskSettings,
    /// ScriptMode at 64, the three 16-byte string slots Script, ScriptBase and ScriptBackupBase at
    /// 72, 88 and 104, the AVZCustomScript vector at 120. Like TaskSettingsPerUser it declares no
    /// constructor of its own: the record is read from a profile, not made here.
    /// </summary>
    [NativeStructInfo(Size = 136)]
    public class AVZScanSettings : TaskSettings
    {
        public virtual uint ScriptMode
        {
            get { var v = Holder.Get<uint>(64, 4, 0); GC.KeepAlive(this); return v; }
            set { Holder.Set(value, 64, 4); GC.KeepAlive(this); }
        }

        public virtual string Script
        {
            get { var v = Holder.GetStr(72, 16, 1); GC.KeepAlive(this); return v; }
            set { Holder.RedirectStr(value, 72, 16); GC.KeepAlive(this); }
        }

        public virtual string ScriptBase
        {
            get { var v = Holder.GetStr(88, 16, 2); GC.KeepAlive(this); return v; }
            set { Holder.RedirectStr(value, 88, 16); GC.KeepAlive(this); }
        }

        public virtual string ScriptBackupBase
        {
            get { var v = Holder.GetStr(104, 16, 3); GC.KeepAlive(this); return v; }
            set { Holder.RedirectStr(value, 104, 16); GC.KeepAlive(this); }
        }

        public virtual IExtendedList<AVZCustomScript> ScriptID
        {
            get { var v = Holder.GetArray<AVZCustomScript>(120, 12, 4); GC.KeepAlive(this); return v; }
        }
    }
}
