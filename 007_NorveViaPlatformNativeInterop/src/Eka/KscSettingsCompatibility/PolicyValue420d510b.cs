/*
 * Wraps a native policy block holding a WebAv scan action together with Mandatory and Locked
 * flags. Value maps the first 32-bit int of the block to and from the ScanAction enum, and Equals
 * compares the action and both flags.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 1108168971)]
    public partial class PolicyValue420d510b : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the attribute's id, and the protected ones let a subclass
        /// choose its own id.
        /// </summary>
        internal PolicyValue420d510b(IStructHolder holder) : base(holder, 1108168971)
        {
        }
        
        internal unsafe PolicyValue420d510b(IStructHolder owner, void* pointer) : base(owner, pointer, 1108168971)
        {
        }
        
        protected unsafe PolicyValue420d510b(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected PolicyValue420d510b(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.SmallBlock48* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock48*)GetNativeValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.ScanAction Value
        {
            get
            {
                // Any stored int passes through the cast unchanged, so for example a raw 9 is
                // returned as (ScanAction)9 whether or not that enum defines 9.
                int value = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.ScanAction)value;
            }
            // Stores the enum's int value in the first four bytes of the block and does not check
            // it against the defined members.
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

            var cast = obj as PolicyValue420d510b;

            if(cast == null)
            {
                return false;
            }

            bool result;

            // Two policies are equal only when the action, Mandatory and Locked all match, and &&
            // stops at the first mismatch.
            if(Value == cast.Value && Mandatory == cast.Mandatory && Locked == cast.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until their native values have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
