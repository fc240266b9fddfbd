/*
 * Wraps a native policy value that holds a list of file-integrity-monitor rules plus two flags.
 * The list occupies the first 16 bytes and is returned through an apl wrapper typed as a list of
 * Rule. Mandatory and Locked are single bytes at +16 and +17 that can be read and written in
 * place. Settings.Rules hands out this wrapper at byte 4 of its own struct and copies the same
 * layout when assigned, so these offsets must stay in step with that setter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0xec002add)]
    public class PolicyValueec002add : EkaStruct, IUnknownStruct
    {
        internal PolicyValueec002add(IStructHolder owner) : base(owner, 0xec002addu)
        {
        }

        internal unsafe PolicyValueec002add(IStructHolder owner, void* pointer) : base(owner, pointer, 0xec002addu)
        {
        }

        protected unsafe PolicyValueec002add(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValueec002add(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the raw pointer typed as the native struct for internal callers; nothing is
        /// checked or copied.
        /// </summary>
        internal unsafe ksc_settings_compatibility.bfs* v()
        {
            try
            {
                return (ksc_settings_compatibility.bfs*)m_holder.GetValue();
            }
            finally { }
        }

        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileIntegrityMonitor.Rule> Value
        {
            get
            {
                void* value = m_holder.GetValue();
                // The list wrapper gets the holder and the address of offset 0, which is the same
                // address as the struct itself.
                apl result = new apl(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true; Locked sits right after it at +17, so there is
                // no gap between the two flags.
                bool result = *((byte*)m_holder.GetValue() + 16) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 16) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *((byte*)m_holder.GetValue() + 17) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 17) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Check that object is equal to this object.
        ///  If this function returns true than values in both objects is the same.
        /// </summary>
        /// <param name="obj">The object that have to be compared. </param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;

            if (obj == null)
            {
                result = false;
            }
            else
            {
                PolicyValueec002add policyValueec002add = obj as PolicyValueec002add;

                if (policyValueec002add == null)
                {
                    result = false;
                }
                else
                {
                    // SequenceEqual uses the default comparer, which calls Rule.Equals for each
                    // pair, so two lists match only with the same count and field-equal rules in
                    // the same order; the flags are compared only after the list matches.
                    if (Enumerable.SequenceEqual(this.Value, policyValueec002add.Value) && Mandatory == policyValueec002add.Mandatory && Locked == policyValueec002add.Locked)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            // Keeps both wrappers alive until the list and flag reads above have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
