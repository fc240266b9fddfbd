using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections.Concurrent;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
namespace NorveVia.Platform.NativeInterop.Structs
{ 
    /// <summary>
    /// KesCloudAlert derives from TaskHeader, not TaskSettings, and its own field starts at 80. Its
    /// flag at 80..84 plus 4 bytes of padding gives Size 88.
    /// </summary>
    [NativeStructInfo(Id = 1010822535, Size = 88)]
    public class KesCloudAlert : global::NorveVia.Platform.NativeInterop.Structs.TaskHeader
    {
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool snooze
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 80, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 80, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
