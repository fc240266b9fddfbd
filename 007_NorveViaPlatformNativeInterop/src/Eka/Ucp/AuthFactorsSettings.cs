/*
 * Wraps a native settings record that holds two pairs, each a string list and a preferred string:
 * the first list at byte 0 with its string at 16, and the second list at 48 with its string at 64.
 * Unlike the other records here, it has a public parameterless constructor that allocates its own
 * native storage, so it can be created on the managed side and filled through the string setters.
 * The list properties have no setters and return a new list view, built on the holder and a field
 * address, on each read.
 */
using System;
using System.Linq;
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
    [NativeStructInfo(Id = 3106798555u)]
    public class AuthFactorsSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocates fresh native storage for this struct id through NativePragueStruct.Create and
        /// wraps it.
        /// </summary>
        public AuthFactorsSettings() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3106798555u)) {}

        internal AuthFactorsSettings(IStructHolder holder) : base(holder, 3106798555u) {}

        internal unsafe AuthFactorsSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3106798555u) {}

        protected unsafe AuthFactorsSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected AuthFactorsSettings(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.AuthFactorsSettings* v()
        {
            return (ucp.AuthFactorsSettings*)m_holder.GetValue();
        }

        public unsafe System.Collections.Generic.IList<string> SupportedFirstAuthFactors
        {
            get
            {
                // The first list is the first field, so no offset is added.
                void* fieldPtr = m_holder.GetValue();
                System.Collections.Generic.IList<string> r = new StringArray(new StructHolderFieldReference(m_holder, fieldPtr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe string PreferredFirstAuthFactor
        {
            get
            {
                // Builds a new managed string from the native characters at byte 16 on every read.
                // The next field starts 32 bytes later, at 48.
                string r = new string(NativeModule.GetStringChars((eka.types.NativeString*)((byte*)m_holder.GetValue()+16)));
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                // Writes to the same byte 16 that the getter reads from.
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 16), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe System.Collections.Generic.IList<string> SupportedSecondAuthFactors
        {
            get
            {
                // The second list starts at byte 48, directly after the first string field.
                void* fieldPtr = (byte*)m_holder.GetValue() + 48;
                System.Collections.Generic.IList<string> r = new StringArray(new StructHolderFieldReference(m_holder, fieldPtr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe string PreferredSecondAuthFactor
        {
            get
            {
                string r = new string(NativeModule.GetStringChars((eka.types.NativeString*)((byte*)m_holder.GetValue()+64)));
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                // Writes to the same offset 64 that the getter reads.
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 64), value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            AuthFactorsSettings other = obj as AuthFactorsSettings;
            if (ReferenceEquals(other, null)) return false;
            // SequenceEqual compares the lists element by element and in order, so the same names
            // in a different order make the records unequal. The string fields use ordinal ==. The
            // checks short-circuit, so later fields are not read once one of them differs.
            bool result = SupportedFirstAuthFactors.SequenceEqual(other.SupportedFirstAuthFactors) && PreferredFirstAuthFactor == other.PreferredFirstAuthFactor && SupportedSecondAuthFactors.SequenceEqual(other.SupportedSecondAuthFactors) && PreferredSecondAuthFactor == other.PreferredSecondAuthFactor;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
