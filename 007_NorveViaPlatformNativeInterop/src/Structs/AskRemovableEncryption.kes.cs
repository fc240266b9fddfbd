using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The removable-drive encryption prompt (PragueMessageIdentifier.AskRemovableEncryption). Only the answer the
    /// Kes alert dispatcher reads is here: its offset (80, right after the 80-byte TaskHeader) and the size are
    /// those of the copy in the left-out Struct.Gen.cs; the rest of the layout is inferred from that copy.
    /// </summary>
    [NativeStructInfo(Id = 0x8DBE398EU, Size = 144)]
    public class AskRemovableEncryption : TaskHeader
    {
        public virtual uint RE_Response
        {
            get
            {
                uint ret = Module1.vms(Holder, 80, 4, 0);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Module1.vmr(value, Holder, 80, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
