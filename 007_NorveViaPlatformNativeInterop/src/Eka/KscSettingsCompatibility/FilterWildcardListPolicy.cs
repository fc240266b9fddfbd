/*
 * Wraps a native policy block whose Value is a list of MailAv filter wildcards, alongside
 * Mandatory and Locked flags. Value builds a new list object over this struct's holder and address
 * on every read. Equals compares two policies element by element through that list, then compares
 * the two flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 1402968912)]
    public partial class FilterWildcardListPolicy : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the id from the NativeStructInfo attribute to the base,
        /// while the protected ones let a subclass supply its own id.
        /// </summary>
        internal FilterWildcardListPolicy(IStructHolder holder) : base(holder, 1402968912)
        {
        }
        
        internal unsafe FilterWildcardListPolicy(IStructHolder owner, void* pointer) : base(owner, pointer, 1402968912)
        {
        }
        
        protected unsafe FilterWildcardListPolicy(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected FilterWildcardListPolicy(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.LargeBlock11* GetNativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock11*)GetNativeValue();
        }

        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.FilterWildcard> Value
        {
            get
            {
                void* pointer = GetNativeValue();
                // The list is built on a field reference to this struct's holder and native
                // address, and a new list object is created on each read of Value.
                MailAvFilterWildcardList r = new MailAvFilterWildcardList(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, pointer));
                // Keeps this wrapper reachable until the list has been built from its native
                // pointer.
                GC.KeepAlive(this);
                return r;
            }
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            var cast = obj as FilterWildcardListPolicy;

            if(cast == null)
            {
                return false;
            }

            bool result;

            // SequenceEqual walks both lists in order and calls FilterWildcard.Equals on each
            // pair, so two empty lists match and lists that differ in length or order do not; &&
            // skips the flag reads once the lists differ.
            if(Value.SequenceEqual(cast.Value) && Mandatory == cast.Mandatory && Locked == cast.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Both objects stay reachable until every native read in the comparison has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
