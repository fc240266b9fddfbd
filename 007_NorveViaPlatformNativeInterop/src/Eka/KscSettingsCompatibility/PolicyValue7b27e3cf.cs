using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0x7B27E3CF)]
    public partial class PolicyValue7b27e3cf : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal PolicyValue7b27e3cf(IStructHolder holder)
            : base(holder, 0x7B27E3CF)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe PolicyValue7b27e3cf(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0x7B27E3CF)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe PolicyValue7b27e3cf(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected PolicyValue7b27e3cf(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.LargeBlock13* GetNativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock13*)this.GetNativeValue();
        }

        public unsafe IList<ExcludesWithPorts> Value
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (byte*)this.GetNativeValue();
                var valueValue = new ExcludesWithPortsCollection(new StructHolderFieldReference((IStructHolder)this.m_holder, thisPointer));
                GC.KeepAlive(this);
                return valueValue ;

            }


        }





































        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            PolicyValue7b27e3cf valueToCompare = obj as PolicyValue7b27e3cf;
            if (valueToCompare == null)
            {
                return false;
            }

            var result = false;
            var thisValue = Value;
            if (thisValue.SequenceEqual(valueToCompare.Value) && Mandatory == valueToCompare.Mandatory && Locked == valueToCompare.Locked)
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
