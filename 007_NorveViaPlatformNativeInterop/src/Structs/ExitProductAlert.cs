using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct ExitProductAlert (prague_id: 3157672353 /0xBC3641A1/): the exit confirmation
    /// (PragueMessageIdentifier.ExitProductAlert). Its one field read, the time the user is given to answer, is
    /// inferred at the first slot after the 56-byte TaskHeader part, as KesCloudAlert's field lies.
    /// </summary>
    [NativeStructInfo(Size = 64, Id = 3157672353)]
    public class ExitProductAlert : TaskHeader
    {
        public virtual unsafe uint AskUserTimeoutInMs
        {
            get
            {
                IStructHolder holder = this.Holder;
                uint value = *(uint*)((nint)holder.GetValue() + 56);
                GC.KeepAlive(holder);
                GC.KeepAlive(this);
                return value;
            }
        }
    }
}
