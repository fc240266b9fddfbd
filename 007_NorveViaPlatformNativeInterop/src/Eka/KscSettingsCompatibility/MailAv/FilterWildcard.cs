/*
 * Wraps one native filter wildcard entry made of an Enabled flag and a Wildcard value. It is the
 * element type that FilterWildcardListPolicy compares with SequenceEqual, so its Equals decides
 * whether two wildcard lists match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    [NativeStructInfo(Id = 3855990728)]
    public partial class FilterWildcard : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the attribute's id, and the protected ones accept a
        /// different id from a subclass.
        /// </summary>
        internal FilterWildcard(IStructHolder holder) : base(holder, 3855990728)
        {
        }
        
        internal unsafe FilterWildcard(IStructHolder owner, void* pointer) : base(owner, pointer, 3855990728)
        {
        }
        
        protected unsafe FilterWildcard(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected FilterWildcard(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.MailAv.FilterWildcard* GetNativePointer()
        {
            return (ksc_settings_compatibility.MailAv.FilterWildcard*)GetNativeValue();
        }

        public unsafe bool Enabled
        {
            get
            {
                // Reads the first byte and treats any nonzero value as true, so a stored 2 reads
                // as true.
                bool value = *(byte*)GetNativeValue() != 0;
                GC.KeepAlive(this);
                return value;
            }
            // Writes a C# bool into that same first byte, which is 1 for true and 0 for false.
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            var cast = obj as FilterWildcard;

            if(cast == null)
            {
                return false;
            }

            bool result = false;

            // Enabled is compared first, and Wildcard is read only when the flags agree.
            if(Enabled == cast.Enabled)
            {
                if(Wildcard == cast.Wildcard)
                {
                    result = true;
                }
            }

            // Keeps both entries reachable until their native fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
