/*
 * Presents a native file-integrity-monitor rule record as a managed object by reading and writing
 * fixed byte offsets from the pointer that m_holder.GetValue() returns. The two strings are copied
 * out into new managed strings and have no setters. The enabled flag and the severity can be
 * changed in place, and the two string lists are handed out as wrappers over their native fields.
 * Equals compares every exposed field, and PolicyValueec002add relies on that when it compares
 * whole rule lists element by element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileIntegrityMonitor
{
    /// <summary>
    /// The id in this attribute is the same 0x695ad2c9 that the two internal constructors pass to
    /// the base; the protected constructors let a subclass supply its own id instead.
    /// </summary>
    [NativeStructInfo(Id = 0x695ad2c9)]
    public class Rule : EkaStruct, IUnknownStruct
    {
        internal Rule(IStructHolder owner) : base(owner, 0x695ad2c9u)
        {
        }

        internal unsafe Rule(IStructHolder owner, void* pointer) : base(owner, pointer, 0x695ad2c9u)
        {
        }

        protected unsafe Rule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Rule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as the native rule struct for internal callers;
        /// nothing is checked or copied.
        /// </summary>
        internal unsafe ksc_settings_compatibility.FileIntegrityMonitor.Rule* v()
        {
            try
            {
                return (ksc_settings_compatibility.FileIntegrityMonitor.Rule*)m_holder.GetValue();
            }
            finally { }
        }

        public unsafe string Id
        {
            get
            {
                // Id occupies the slot at offset 0 and Name follows at +32, so each string slot
                // spans 32 bytes; the result is a new managed string, so changing it never touches
                // native memory.
                string result = new string(Module1.arzf((eka.types.bn*)m_holder.GetValue()));
                // Keeps this wrapper reachable until the native read has finished, so nothing
                // finalized along with it can release the memory while the raw pointer is still in
                // use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Name
        {
            get
            {
                string result = new string(Module1.arzf((eka.types.bn*)((byte*)m_holder.GetValue() + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true; the setter writes a single byte, 1 for true and
                // 0 for false.
                bool result = *((byte*)m_holder.GetValue() + 64) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 64) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe SeverityType Severity
        {
            get
            {
                // The enum is stored as a 4-byte int at +68, the first 4-byte boundary after the
                // one-byte flag at +64; an int outside the defined SeverityType values is still
                // cast and returned as is.
                int result = *(int*)((byte*)m_holder.GetValue() + 68);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (SeverityType)result;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 68) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<string> Scope
        {
            get
            {
                // List slots are 16 bytes apart, with Scope at +72 and Exclusions at +88; the
                // wrapper receives the holder and the field address, not a copy of the strings.
                void* value = (byte*)m_holder.GetValue() + 72;
                ajb result = new ajb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<string> Exclusions
        {
            get
            {
                void* value = (byte*)m_holder.GetValue() + 88;
                ajb result = new ajb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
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
                // `as` also accepts subclasses of Rule, so a derived instance whose fields match
                // compares equal.
                Rule rule = obj as Rule;

                if (rule == null)
                {
                    result = false;
                }
                else
                {
                    // Strings compare by value with ==, and the lists with SequenceEqual, which
                    // needs the same count and the same strings in the same order; && stops at the
                    // first difference, so the later getters are not even called.
                    if (Id == rule.Id && Name == rule.Name && Enabled == rule.Enabled && Severity == rule.Severity && Enumerable.SequenceEqual(this.Scope, rule.Scope) && Enumerable.SequenceEqual(this.Exclusions, rule.Exclusions))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            // Keeps both objects alive until every native read above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
