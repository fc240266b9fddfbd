// The fields that ExecutionInfo's Equals compares and its file does not hold: the parameters and the verb
// of the command to run, texts laid out after the 32-byte name in the order the code names them
// (offsets 32 and 64: the layout is inferred).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class ExecutionInfo
    {
        public unsafe string Parameters
        {
            get
            {
                var _result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return _result;
            }
        }

        public unsafe string Verb
        {
            get
            {
                var _result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 64)));
                GC.KeepAlive(this);
                return _result;
            }
        }
    }
}
