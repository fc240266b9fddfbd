/*
 * Wraps a native free-mode license record and lets callers read and write its two flag bytes in
 * place. Setters change the native record itself rather than a copy. Equals matches FreeModeReason
 * and both flags.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    [NativeStructInfo(Id = 0xDFB2E05A)]
    public unsafe partial class FreeModeInfo : EkaStruct, IUnknownStruct
    {
        internal FreeModeInfo(IStructHolder holder) : base(holder, 0xDFB2E05A)
        {
        }

        internal unsafe FreeModeInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xDFB2E05A)
        {
        }

        protected unsafe FreeModeInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected FreeModeInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the raw record address without a KeepAlive, so the caller must keep this wrapper
        /// alive for as long as it uses the pointer.
        /// </summary>
        internal void* GetNativeStruct()
        {
            return m_holder.GetValue();
        }

        public bool AllowKillSwitch
        {
            get
            {
                // Any non-zero byte at offset 4 reads as true, not only the value 1.
                bool value = *((byte*)m_holder.GetValue() + 4) != 0;
                GC.KeepAlive(this);
                return value;
            }
            // Writing through a bool pointer stores exactly one byte at offset 4, so the
            // HideSellingButtons flag next door at offset 5 is left untouched.
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 4) = value;
                GC.KeepAlive(this);
            }
        }

        public bool HideSellingButtons
        {
            get
            {
                bool value = *((byte*)m_holder.GetValue() + 5) != 0;
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 5) = value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            FreeModeInfo compareTo = obj as FreeModeInfo;
            if (compareTo == null)
            {
                return false;
            }

            // All three values must match. The && chain stops reading native memory at the first
            // one that differs.
            bool retval =
                this.FreeModeReason == compareTo.FreeModeReason &&
                AllowKillSwitch == compareTo.AllowKillSwitch &&
                HideSellingButtons == compareTo.HideSellingButtons;

            // Both objects stay reachable until every property read above has used their native
            // pointers.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retval;
        }
    }
}
