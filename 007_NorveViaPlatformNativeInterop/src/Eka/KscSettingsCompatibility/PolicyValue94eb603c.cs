using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0x94EB603C)]
    public partial class PolicyValue94eb603c : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal PolicyValue94eb603c(IStructHolder holder)
            : base(holder, 0x94EB603C)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe PolicyValue94eb603c(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0x94EB603C)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe PolicyValue94eb603c(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected PolicyValue94eb603c(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.SmallBlock19* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock19*)this.GetNativeValue();
        }

        public unsafe ScanFilter Value
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (int*)this.GetNativeValue();
                var valueValue = *thisPointer;
                GC.KeepAlive(this);
                return (ScanFilter)valueValue;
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
            PolicyValue94eb603c valueToCompare = obj as PolicyValue94eb603c;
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
