/*
 * Wraps a native policy block holding a MailAv attachments filter action together with Mandatory
 * and Locked flags. AttachmentsFilterSettings hands this type its own start address, so Value
 * reads that struct's first 32-bit int, and the result of this Equals decides the first step of
 * AttachmentsFilterSettings.Equals.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 2107435784)]
    public partial class PolicyValue7d9ceb08 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the attribute's id, and the protected ones allow a
        /// subclass to pass a different id.
        /// </summary>
        internal PolicyValue7d9ceb08(IStructHolder holder) : base(holder, 2107435784)
        {
        }
        
        internal unsafe PolicyValue7d9ceb08(IStructHolder owner, void* pointer) : base(owner, pointer, 2107435784)
        {
        }
        
        protected unsafe PolicyValue7d9ceb08(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected PolicyValue7d9ceb08(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.SmallBlock33* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock33*)GetNativeValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.AttachmentsFilterAction Value
        {
            get
            {
                // No validation is done, so a stored 4 is returned as (AttachmentsFilterAction)4
                // whether or not the enum names that value.
                int value = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.AttachmentsFilterAction)value;
            }
            // Stores the enum's int into the block as is, and a value without a named member is
            // written unchanged.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            var cast = obj as PolicyValue7d9ceb08;

            if(cast == null)
            {
                return false;
            }

            bool result;

            // Equality needs the action, Mandatory and Locked to all agree, and && stops at the
            // first one that differs.
            if(Value == cast.Value && Mandatory == cast.Mandatory && Locked == cast.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Holds both wrappers alive until the native reads above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
