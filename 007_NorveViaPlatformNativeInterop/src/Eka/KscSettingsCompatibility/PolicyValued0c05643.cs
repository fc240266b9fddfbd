/*
 * Wraps a native policy block holding a MailAv detect behavior together with Mandatory and Locked
 * flags. Value maps the first 32-bit int of the block to and from the DetectBehavior enum, and
 * Equals compares the behavior and both flags.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 3502265923)]
    public partial class PolicyValued0c05643 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the NativeStructInfo id, and the protected ones let a
        /// subclass pass another id.
        /// </summary>
        internal PolicyValued0c05643(IStructHolder holder) : base(holder, 3502265923)
        {
        }
        
        internal unsafe PolicyValued0c05643(IStructHolder owner, void* pointer) : base(owner, pointer, 3502265923)
        {
        }
        
        protected unsafe PolicyValued0c05643(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected PolicyValued0c05643(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.SmallBlock34* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock34*)GetNativeValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.DetectBehavior Value
        {
            get
            {
                // The raw int is cast without checking, so a stored 6 comes back as
                // (DetectBehavior)6 even if that value is undefined.
                int value = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.DetectBehavior)value;
            }
            // Writes the enum's underlying int into the first four bytes, with no check that it
            // names a defined member.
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

            var cast = obj as PolicyValued0c05643;

            if(cast == null)
            {
                return false;
            }

            bool result;

            // The behavior is compared first, and the flags are read only when it matches, because
            // && short-circuits.
            if(Value == cast.Value && Mandatory == cast.Mandatory && Locked == cast.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until all native reads in the comparison are complete.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
