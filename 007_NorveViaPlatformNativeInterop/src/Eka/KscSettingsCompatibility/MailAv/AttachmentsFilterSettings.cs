/*
 * Wraps a native attachments filter settings struct made of a filter action policy and a set of
 * filter wildcards. AttachmentsFilterAction returns a PolicyValue7d9ceb08 wrapper that shares this
 * struct's holder and start address, so reading or setting its Value works on this struct's
 * memory. Equals compares the action first and reaches the wildcards only if the actions match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    [NativeStructInfo(Id = 2998340222)]
    public partial class AttachmentsFilterSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the type id from the NativeStructInfo attribute, and the
        /// protected ones let a subclass pass another id.
        /// </summary>
        internal AttachmentsFilterSettings(IStructHolder holder) : base(holder, 2998340222)
        {
        }
        
        internal unsafe AttachmentsFilterSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2998340222)
        {
        }
        
        protected unsafe AttachmentsFilterSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected AttachmentsFilterSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.MailAv.AttachmentsFilterSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.MailAv.AttachmentsFilterSettings*)GetNativeValue();
        }

        public unsafe PolicyValue7d9ceb08 AttachmentsFilterAction
        {
            get
            {
                // The wrapper gets this struct's own start address and holder, and
                // PolicyValue7d9ceb08 reads its Value as the first 32-bit int there; every read of
                // the property allocates a new wrapper.
                ksc_settings_compatibility.MailAv.AttachmentsFilterSettings* value = (ksc_settings_compatibility.MailAv.AttachmentsFilterSettings*)GetNativeValue();
                PolicyValue7d9ceb08 r = new PolicyValue7d9ceb08(m_holder, (void*)value);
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

            var cast = obj as AttachmentsFilterSettings;

            if(cast == null)
            {
                return false;
            }

            bool result = false;

            // PolicyValue7d9ceb08.Equals checks Value, Mandatory and Locked, so the action must
            // agree on all three before FilterWildcards is read.
            if(AttachmentsFilterAction.Equals(cast.AttachmentsFilterAction))
            {
                if(FilterWildcards.Equals(cast.FilterWildcards))
                {
                    result = true;
                }
            }

            // Keeps both objects reachable until the nested native reads above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
