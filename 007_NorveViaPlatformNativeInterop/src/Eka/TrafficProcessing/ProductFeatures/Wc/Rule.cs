/*
 * Maps a native rule record to managed properties at fixed offsets from the holder's pointer: a
 * name, an enabled flag, six lists and a schedule id. Four of the lists hold strings through ajb
 * and two hold uint through aji. The lists begin at +36 and sit 16 bytes apart, and ScheduleId is
 * at +136. Among these properties only Enabled and ScheduleId have setters; the name is copied out
 * and the lists are wrappers over their native fields. Equals walks the fields in order, including
 * Action, and stops at the first mismatch.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc
{
    [NativeStructInfo(Id = 0xd64a9eeb)]
    public partial class Rule : EkaStruct, IUnknownStruct
    {
        internal Rule(IStructHolder owner) : base(owner, 0xd64a9eebu)
        {
        }

        internal unsafe Rule(IStructHolder owner, void* pointer) : base(owner, pointer, 0xd64a9eebu)
        {
        }

        protected unsafe Rule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Rule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as the native rule struct, with no check or copy.
        /// </summary>
        internal unsafe traffic_processing.product_features.wc.Rule* v()
        {
            try
            {
                return (traffic_processing.product_features.wc.Rule*)m_holder.GetValue();
            }
            finally { }
        }

        public unsafe string Name
        {
            get
            {
                // Name takes the first 32 bytes, so the enabled flag follows at +32.
                string result = new string(Module1.arzf((eka.types.bn*)m_holder.GetValue()));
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
                // Nonzero reads as true; the flag is one byte, and Urls starts at +36, the next
                // 4-byte boundary after it.
                bool result = *((byte*)m_holder.GetValue() + 32) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 32) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<string> Urls
        {
            get
            {
                // The lists sit at Urls +36, UrlCategories +52, ContentCategories +68,
                // FormatCategories +84, Principals +100 and PrincipalNames +116, each slot 16
                // bytes, so any layout change in front of one shifts every offset after it.
                void* value = (byte*)m_holder.GetValue() + 36;
                ajb result = new ajb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<string> UrlCategories
        {
            get
            {
                void* value = (byte*)m_holder.GetValue() + 52;
                ajb result = new ajb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<uint> ContentCategories
        {
            get
            {
                void* value = (byte*)m_holder.GetValue() + 68;
                // This uses the same 16-byte slot size as the string lists, but the field is
                // wrapped by aji and typed as a list of uint.
                aji result = new aji(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<uint> FormatCategories
        {
            get
            {
                void* value = (byte*)m_holder.GetValue() + 84;
                aji result = new aji(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<string> Principals
        {
            get
            {
                void* value = (byte*)m_holder.GetValue() + 100;
                ajb result = new ajb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<string> PrincipalNames
        {
            get
            {
                void* value = (byte*)m_holder.GetValue() + 116;
                ajb result = new ajb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint ScheduleId
        {
            get
            {
                // The value is stored as an int and cast to uint without a range check, which
                // keeps the bits: a stored -1 reads as 4294967295, and the setter maps that value
                // back to -1.
                int result = *(int*)((byte*)m_holder.GetValue() + 136);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 136) = (int)value;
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
                // Because the match uses `as`, a Rule from the KscSettingsCompatibility namespace
                // never matches here; only this namespace's Rule or a subclass of it passes.
                Rule rule = obj as Rule;

                if (rule == null)
                {
                    result = false;
                }
                else
                {
                    // Lists compare with SequenceEqual, so order matters: the same URLs in a
                    // different order make two rules unequal. Action is compared with ==, and
                    // ScheduleId is compared last.
                    if (Name == rule.Name && Enabled == rule.Enabled && Enumerable.SequenceEqual(this.Urls, rule.Urls) && Enumerable.SequenceEqual(this.UrlCategories, rule.UrlCategories) && Enumerable.SequenceEqual(this.ContentCategories, rule.ContentCategories) && Enumerable.SequenceEqual(this.FormatCategories, rule.FormatCategories) && Enumerable.SequenceEqual(this.Principals, rule.Principals) && Enumerable.SequenceEqual(this.PrincipalNames, rule.PrincipalNames) && Action == rule.Action && ScheduleId == rule.ScheduleId)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            // Keeps both objects alive until every field read above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
