using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0x9317F10F)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal Settings(IStructHolder holder)
            : base(holder, 0x9317F10F)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe Settings(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0x9317F10F)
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
        internal unsafe ksc_settings_compatibility.ContextScan.Settings* GetNativePointer()
        {
            return (ksc_settings_compatibility.ContextScan.Settings*)this.GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf ForceAdvancedDisinfection
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (ksc_settings_compatibility.ContextScan.Settings*)this.GetNativeValue();
                var ForceAdvancedDisinfectionValue = new PolicyValuea0fc73cf(this.m_holder, &(thisPointer->forceAdvancedDisinfection));
                GC.KeepAlive(this);
                return ForceAdvancedDisinfectionValue;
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
            if (ForceAdvancedDisinfection.Equals(valueToCompare.ForceAdvancedDisinfection) && ScanAction.Equals(valueToCompare.ScanAction) && ScanFilter.Equals(valueToCompare.ScanFilter) && ScanUnchangedObjects.Equals(valueToCompare.ScanUnchangedObjects) && CompoundFilesSettings.Equals(valueToCompare.CompoundFilesSettings) && TimeLimits.Equals(valueToCompare.TimeLimits) && HeuristicLevel.Equals(valueToCompare.HeuristicLevel) && HeuristicOnlyLevel.Equals(valueToCompare.HeuristicOnlyLevel) && UseISwift.Equals(valueToCompare.UseISwift) && UseIChecker.Equals(valueToCompare.UseIChecker))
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
