using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0x55B2467A)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal Settings(IStructHolder holder)
            : base(holder, 0x55B2467A)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe Settings(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0x55B2467A)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe Settings(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.NetworkThreatProtection.Settings* GetNativePointer()
        {
            return (ksc_settings_compatibility.NetworkThreatProtection.Settings*)this.GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (ksc_settings_compatibility.NetworkThreatProtection.Settings*)this.GetNativeValue();
                var EnabledValue = new PolicyValuea0fc73cf(this.m_holder, &(thisPointer->enabled));
                GC.KeepAlive(this);
                return EnabledValue;
            }


        }



















        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Settings valueToCompare = obj as Settings;
            if (valueToCompare == null)
            {
                return false;
            }
            if (Enabled.Equals(valueToCompare.Enabled) && EnableBan.Equals(valueToCompare.EnableBan) && BanTimeout.Equals(valueToCompare.BanTimeout) && MacSpoofingProtectionMode.Equals(valueToCompare.MacSpoofingProtectionMode) && ExcludeIPs.Equals(valueToCompare.ExcludeIPs) && AttackFilters.Equals(valueToCompare.AttackFilters) && ExcludesWithPorts.Equals(valueToCompare.ExcludesWithPorts) && NotifyOnly.Equals(valueToCompare.NotifyOnly) && EnableExcludesWithPorts.Equals(valueToCompare.EnableExcludesWithPorts))
            {
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                GC.KeepAlive(this);
                return true;
            }

            else


            {
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                GC.KeepAlive(this);
                return false;
            }
        }
    }
}
