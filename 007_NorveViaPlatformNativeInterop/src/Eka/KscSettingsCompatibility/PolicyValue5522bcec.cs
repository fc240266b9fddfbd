using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0x5522BCEC)]
    public partial class PolicyValue5522bcec : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal PolicyValue5522bcec(IStructHolder holder)
            : base(holder, 0x5522BCEC)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe PolicyValue5522bcec(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0x5522BCEC)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe PolicyValue5522bcec(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected PolicyValue5522bcec(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.SmallBlock01* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock01*)this.GetNativeValue();
        }

        public unsafe WorkMode Value
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (int*)this.GetNativeValue();
                var valueValue = *thisPointer;
                GC.KeepAlive(this);
                return (WorkMode)valueValue;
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
            PolicyValue5522bcec valueToCompare = obj as PolicyValue5522bcec;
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
