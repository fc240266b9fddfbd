/*
 * Wraps a native response that holds a single retry delay in seconds, stored as a 32-bit integer
 * at byte 0. Reads and writes go straight to that native field, and GC.KeepAlive keeps the wrapper
 * reachable while the pointer is in use.
 */
using System;
using NorveVia;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 4037716519u)]
    public class SecretCodeNotSentResponse : EkaStruct, IUnknownStruct
    {
        internal SecretCodeNotSentResponse(IStructHolder holder) : base(holder, 4037716519u) {}

        internal unsafe SecretCodeNotSentResponse(IStructHolder owner, void* pointer) : base(owner, pointer, 4037716519u) {}

        protected unsafe SecretCodeNotSentResponse(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected SecretCodeNotSentResponse(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.SecretCodeNotSentResponse* v()
        {
            return (ucp.SecretCodeNotSentResponse*)m_holder.GetValue();
        }

        public unsafe uint RetryDelayInSecs
        {
            get
            {
                // The field is read as int and reinterpreted as uint, so in the default unchecked
                // context a stored bit pattern of -1 comes back as 4294967295.
                uint r = (uint)*((int*)m_holder.GetValue());
                GC.KeepAlive(this);
                return r;
            }

            // The uint is stored as int, so 3000000000 is written as -1294967296 and reads back as
            // 3000000000.
            set
            {
                *((int*)m_holder.GetValue()) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            SecretCodeNotSentResponse other = obj as SecretCodeNotSentResponse;
            if (ReferenceEquals(other, null)) return false;
            // Equal when both delays hold the same value.
            bool result = RetryDelayInSecs == other.RetryDelayInSecs;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
