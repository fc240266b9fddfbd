// The fields of the vault event records that their Equals reads and their files do not hold. The native layout gives
// no offsets: inferred in the order Equals reads them, after the fields the files read (texts 32 bytes, the operation
// and the error code four bytes each, the session id a four-byte number).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
    public partial class CryptoDiskEventArgs
    {
        /// <summary>The session of the operation, after the 32-byte path the file reads at 0.</summary>
        public unsafe uint SessionId
        {
            get { var value = *(uint*)((byte*)GetNativeValue() + 32); GC.KeepAlive(this); return value; }
        }
    }

    public partial class CryptoDiskFailedEventArgs
    {
        public unsafe OperationType OperationType
        {
            get { var value = (OperationType)(*(uint*)((byte*)GetNativeValue() + 0)); GC.KeepAlive(this); return value; }
        }

        public unsafe string Path
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return value; }
        }

        /// <summary>The native result code of the failure (callers convert it with ResultConverter).</summary>
        public unsafe int Error
        {
            get { var value = *(int*)((byte*)GetNativeValue() + 40); GC.KeepAlive(this); return value; }
        }

        public unsafe uint SessionId
        {
            get { var value = *(uint*)((byte*)GetNativeValue() + 44); GC.KeepAlive(this); return value; }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
    public partial class CryptoDiskProgressEventArgs
    {
        /// <summary>The operation in progress: the 4-byte leading field before the path that the properties file reads at 4.</summary>
        public unsafe OperationType OperationType
        {
            get { var value = (OperationType)(*(uint*)((byte*)GetNativeValue() + 0)); GC.KeepAlive(this); return value; }
        }
    }
}
