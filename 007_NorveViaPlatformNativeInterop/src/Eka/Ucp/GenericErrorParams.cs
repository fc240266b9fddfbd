/*
 * Wraps a native error-parameter record that carries an optional embedded session state and an
 * optional retry delay. The session state is tested and converted with Module1 helpers at the
 * start of the record, and vge reads the delay from offset 208. Both properties also have setters
 * that write the value and a separate has-value byte. A public constructor allocates a new native
 * record, so managed code can build one and fill it in. Equals compares the two optional values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 3302614617u)]
    public class GenericErrorParams : EkaStruct, IUnknownStruct
    {
        public GenericErrorParams() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3302614617u)) {}

        internal GenericErrorParams(IStructHolder holder) : base(holder, 3302614617u)
        {
        }

        internal unsafe GenericErrorParams(IStructHolder owner, void* pointer) : base(owner, pointer, 3302614617u)
        {
        }

        protected unsafe GenericErrorParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected GenericErrorParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ucp.GenericErrorParams* v()
        {
            return (ucp.GenericErrorParams*) this.m_holder.GetValue();
        }

        public unsafe Option<AuthorizationSessionState> SessionState
        {
            get
            {
                Option<AuthorizationSessionState> result;
                {
                    // When ztq reports true for the record start, the result is None. Otherwise
                    // ztr's result is converted by vlf into an AuthorizationSessionState and
                    // wrapped in Some.
                    if (Module1.ztq((eka.bdv*) this.m_holder.GetValue()))
                    {
                        result = Option.None<AuthorizationSessionState>();
                    }
                    else
                    {
                        result = Option.Some<AuthorizationSessionState>(Module1.vlf(Module1.ztr((eka.bdv*) this.m_holder.GetValue())));
                    }
                }
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            // Written as the getter reads it: the value first, its has-value flag at 200.
            set
            {
                // For an empty option, only the flag byte is cleared, and the previous state bytes
                // are left as they were. Otherwise the new state's native record is passed to
                // AssignSessionState through its v() pointer, and then the flag is set to 1.
                byte* record = (byte*) this.m_holder.GetValue();
                if (value != null && value.HasValue)
                {
                    Module1.AssignSessionState((ucp.AuthorizationSessionState*) record, value.Value.v());
                }
                record[200] = (byte) (value != null && value.HasValue ? 1 : 0);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe uint? RetryDelayInSecs
        {
            get
            {
                uint? result = Module1.vge((eka.gv*) ((IntPtr) this.m_holder.GetValue() + 208));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            // Written as vge reads it: the number at 208, its has-value flag at 212.
            set
            {
                // For null, GetValueOrDefault writes 0 at 208 and the flag at 212 becomes 0. For
                // 30, the bytes hold 30 and 1. The number is always written before the flag.
                byte* record = (byte*) this.m_holder.GetValue();
                *(uint*) (record + 208) = value.GetValueOrDefault();
                record[212] = (byte) (value.HasValue ? 1 : 0);
                GC.KeepAlive((object) this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            GenericErrorParams other = obj as GenericErrorParams;
            if (other == null)
            {
                return false;
            }

            Option<AuthorizationSessionState> ownState = this.SessionState;
            bool equal;
            uint? ownDelay;
            Option<AuthorizationSessionState> otherState = other.SessionState;
            // Both options are read before the comparison. The delays use Nullable equality, so
            // null equals null, but null never equals 0.
            if ((ownState.Equals(otherState)) && ((ownDelay = this.RetryDelayInSecs).Equals(other.RetryDelayInSecs)))
            {
                equal = true;
            }
            else
            {
                equal = false;
            }

            GC.KeepAlive((object) this);
            GC.KeepAlive((object) obj);
            return equal;
        }
    }
}
