/*
 * Wraps the native file-integrity-monitor settings struct, which has an Enabled policy value at
 * its start and a Rules policy value at byte 4. Each is exposed as a PolicyValue wrapper built
 * over this object's holder. Assigning Rules copies the source's native data into this struct
 * piece by piece. Equals defers to the wrappers' own Equals, which in turn compare the rule list
 * and its two flags.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileIntegrityMonitor
{
    [NativeStructInfo(Id = 0x2e90d23d)]
    public class Settings : EkaStruct, IUnknownStruct
    {
        internal Settings(IStructHolder owner) : base(owner, 0x2e90d23du)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x2e90d23du)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as the native settings struct, with no check or copy.
        /// </summary>
        internal unsafe ksc_settings_compatibility.FileIntegrityMonitor.Settings* v()
        {
            try
            {
                return (ksc_settings_compatibility.FileIntegrityMonitor.Settings*)m_holder.GetValue();
            }
            finally { }
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            get
            {
                ksc_settings_compatibility.FileIntegrityMonitor.Settings* value = (ksc_settings_compatibility.FileIntegrityMonitor.Settings*)m_holder.GetValue();
                // The Enabled wrapper is built over offset 0, the very start of this struct, and a
                // new one is made on every read.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (void*)value);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValueec002add Rules
        {
            set
            {
                // A null value throws NullReferenceException here, before anything in this struct
                // is written.
                void* source = value.m_holder.GetValue();
                ksc_settings_compatibility.bfs* target = (ksc_settings_compatibility.bfs*)((byte*)m_holder.GetValue() + 4);
                // The list part at the start of the policy value goes through Module1.atxy. The
                // bytes at +16 and +17, which PolicyValueec002add reads as Mandatory and Locked,
                // are then copied one by one; relative to this struct they sit at 4 + 16 = 20 and
                // 21.
                Module1.atxy((eka.types.djd*)target, (eka.types.djd*)source);
                *((byte*)target + 16) = *((byte*)source + 16);
                *((byte*)target + 17) = *((byte*)source + 17);
                // Keeps both wrappers reachable until the copy has finished, so neither side's
                // memory can be released mid-copy.
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
            get
            {
                void* value = (byte*)m_holder.GetValue() + 4;
                // Each read returns a new wrapper pointing at byte 4 of this struct under the same
                // holder.
                PolicyValueec002add result = new PolicyValueec002add(m_holder, value);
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
                Settings settings = obj as Settings;

                if (settings == null)
                {
                    result = false;
                }
                else
                {
                    // Both sides' getters create new wrappers, so this depends on their Equals
                    // overrides rather than on reference identity; Rules compares Value, Mandatory
                    // and Locked.
                    if (Enabled.Equals((object)settings.Enabled) && Rules.Equals((object)settings.Rules))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
