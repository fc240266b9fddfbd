using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0xE9D4F65E)]
    public partial class PolicyValuee9d4f65e : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal PolicyValuee9d4f65e(IStructHolder holder)
            : base(holder, 0xE9D4F65E)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe PolicyValuee9d4f65e(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0xE9D4F65E)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe PolicyValuee9d4f65e(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected PolicyValuee9d4f65e(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.SmallBlock18* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock18*)this.GetNativeValue();
        }

        public unsafe ScanAction Value
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (int*)this.GetNativeValue();
                var valueValue = *thisPointer;
                GC.KeepAlive(this);
                return (ScanAction)valueValue;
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
            PolicyValuee9d4f65e valueToCompare = obj as PolicyValuee9d4f65e;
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
