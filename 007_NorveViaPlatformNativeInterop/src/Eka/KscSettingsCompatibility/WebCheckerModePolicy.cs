/*
 * Wraps a native policy block holding a WebAv web checker mode together with Mandatory and Locked
 * flags. Value converts the first 32-bit int of the block to and from the WebCheckerMode enum, and
 * Equals requires the mode and both flags to match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 511718119)]
    public partial class WebCheckerModePolicy : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the attribute's id, and the protected ones let a derived
        /// class supply its own id.
        /// </summary>
        internal WebCheckerModePolicy(IStructHolder holder) : base(holder, 511718119)
        {
        }
        
        internal unsafe WebCheckerModePolicy(IStructHolder owner, void* pointer) : base(owner, pointer, 511718119)
        {
        }
        
        protected unsafe WebCheckerModePolicy(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected WebCheckerModePolicy(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.SmallBlock51* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock51*)GetNativeValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.WebCheckerMode Value
        {
            get
            {
                // The cast accepts any int, so a stored 3 is returned as (WebCheckerMode)3 whether
                // or not the enum defines 3.
                int value = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.WebCheckerMode)value;
            }
            // Writes the enum's underlying int into the first four bytes of the block as given,
            // with no range check.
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

            var cast = obj as WebCheckerModePolicy;

            if(cast == null)
            {
                return false;
            }

            bool result;

            // Mandatory and Locked are compared only after the modes match, because &&
            // short-circuits.
            if(Value == cast.Value && Mandatory == cast.Mandatory && Locked == cast.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the native values in the comparison have been
            // read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
