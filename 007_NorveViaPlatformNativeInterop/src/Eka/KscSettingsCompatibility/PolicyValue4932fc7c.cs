using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0x4932FC7C)]
    public partial class PolicyValue4932fc7c : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal PolicyValue4932fc7c(IStructHolder holder)
            : base(holder, 0x4932FC7C)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe PolicyValue4932fc7c(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0x4932FC7C)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe PolicyValue4932fc7c(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected PolicyValue4932fc7c(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.SmallBlock17* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock17*)this.GetNativeValue();
        }

        public unsafe HeuristicLevel Value
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (int*)this.GetNativeValue();
                var valueValue = *thisPointer;
                GC.KeepAlive(this);
                return (HeuristicLevel)valueValue;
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
            PolicyValue4932fc7c valueToCompare = obj as PolicyValue4932fc7c;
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
