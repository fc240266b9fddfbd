/*
 * Extends the TaskSettings layout with a single 16-byte list of PlcConfig entries at 64. It ends
 * exactly at the 80-byte Size and offers a getter only.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9a00614c, Size = 80)]
    public class PlcInvestigatorSettings : TaskSettings
    {
        public virtual IExtendedList<PlcConfig> PlcConfigList
        {
            get
            {
                var _val = Holder.GetArray<PlcConfig>(64, 16, 0);
                GC.KeepAlive(this);
                return _val;
            }
        }
    }
}
