/*
 * A managed view over a native log-inspector settings block reached through an IStructHolder. The
 * Enabled property returns a PolicyValuea0fc73cf wrapper built on the same holder and the same
 * native pointer, so reads through it reach this block's memory rather than a copy. Equals
 * compares two settings member by member.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector
{
    [NativeStructInfo(Id = 0xFE21E425)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
         /// <summary>
         /// The holder-only constructors tag the wrapper with 0xFE21E425, which matches the
         /// NativeStructInfo id. The protected overloads let a derived type pass a different id.
         /// </summary>
         internal Settings(IStructHolder holder): base(holder, 0xFE21E425)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xFE21E425)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.LogInspector.Settings* GetNativePointer()
        {
            return (ksc_settings_compatibility.LogInspector.Settings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            get {
                ksc_settings_compatibility.LogInspector.Settings* native = (ksc_settings_compatibility.LogInspector.Settings*)GetNativeValue();
                // Each read builds a new wrapper over the unchanged parent pointer, so two reads
                // give distinct objects that share one native block.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (void*)native);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Settings other = obj as Settings;
            if (other == null)
            {
                return false;
            }
            // The && chain short-circuits, so once Enabled differs, PredefinedRules and
            // CustomRules are never read.
            bool result = Enabled.Equals(other.Enabled)
                && PredefinedRules.Equals(other.PredefinedRules)
                && CustomRules.Equals(other.CustomRules);
            // KeepAlive keeps both wrappers reachable until the comparison is finished, so the GC
            // cannot collect them while their native pointers are still being read.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
