/*
 * Wraps a native policy block that holds a MailAv heuristic level together with Mandatory and
 * Locked flags. Value reads and writes the level as the first 32-bit int of the block, and Equals
 * requires the level and both flags to match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 1963827003)]
    public partial class MailHeuristicLevelPolicy : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id from the NativeStructInfo attribute, and the
        /// protected ones accept another id.
        /// </summary>
        internal MailHeuristicLevelPolicy(IStructHolder holder) : base(holder, 1963827003)
        {
        }
        
        internal unsafe MailHeuristicLevelPolicy(IStructHolder owner, void* pointer) : base(owner, pointer, 1963827003)
        {
        }
        
        protected unsafe MailHeuristicLevelPolicy(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected MailHeuristicLevelPolicy(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.SmallBlock35* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock35*)GetNativeValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.HeuristicLevel Value
        {
            get
            {
                // The enum cast does no validation, so a stored 7 comes back as (HeuristicLevel)7
                // even when no named member has that value.
                int value = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.HeuristicLevel)value;
            }
            // Writes the enum's underlying int straight into the block with no range check, so any
            // enum value is stored as given, named or not.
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

            var cast = obj as MailHeuristicLevelPolicy;

            if(cast == null)
            {
                return false;
            }

            bool result;

            // Because && short-circuits, Mandatory and Locked are read only when the two levels
            // are equal.
            if(Value == cast.Value && Mandatory == cast.Mandatory && Locked == cast.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both policies reachable until the last native read in the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
