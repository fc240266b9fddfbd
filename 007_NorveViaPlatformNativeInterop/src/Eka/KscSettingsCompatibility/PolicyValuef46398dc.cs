using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0xF46398DC)]
    public partial class PolicyValuef46398dc : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal PolicyValuef46398dc(IStructHolder holder)
            : base(holder, 0xF46398DC)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe PolicyValuef46398dc(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0xF46398DC)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe PolicyValuef46398dc(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected PolicyValuef46398dc(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.SmallBlock16* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock16*)this.GetNativeValue();
        }

        public unsafe CompoundFilesScanMode Value
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (int*)this.GetNativeValue();
                var valueValue = *thisPointer;
                GC.KeepAlive(this);
                return (CompoundFilesScanMode)valueValue;
            }

            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            set
            {
                var thisPointer = (int*)this.GetNativeValue();
                var valueValue = (int)value;
                *thisPointer = valueValue;
                GC.KeepAlive(this);
            }
        }











































        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            PolicyValuef46398dc valueToCompare = obj as PolicyValuef46398dc;
            if (valueToCompare == null)
            {
                return false;
            }

            var result = false;
            var thisValue = Value;
            if (thisValue == valueToCompare.Value && Mandatory == valueToCompare.Mandatory && Locked == valueToCompare.Locked)
            {

                result = true;


            } else
{

                result = false;


            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }






    }


}
