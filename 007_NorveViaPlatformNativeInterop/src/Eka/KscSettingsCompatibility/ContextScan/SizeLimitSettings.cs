using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0x5EA2C84E)]
    public partial class SizeLimitSettings : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal SizeLimitSettings(IStructHolder holder)
            : base(holder, 0x5EA2C84E)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe SizeLimitSettings(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0x5EA2C84E)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe SizeLimitSettings(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected SizeLimitSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.ContextScan.SizeLimitSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.ContextScan.SizeLimitSettings*)this.GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (ksc_settings_compatibility.ContextScan.SizeLimitSettings*)this.GetNativeValue();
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
            SizeLimitSettings valueToCompare = obj as SizeLimitSettings;
            if (valueToCompare == null)
            {
                return false;
            }
            if (Enabled.Equals(valueToCompare.Enabled) && MaxFileSize.Equals(valueToCompare.MaxFileSize))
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
