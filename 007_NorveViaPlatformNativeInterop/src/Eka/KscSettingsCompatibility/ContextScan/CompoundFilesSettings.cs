using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan
{
    /// <summary>
    /// <para>Types defined in ksc_settings_compatibility.h</para>
    /// </summary>
    [NativeStructInfo(Id = 0x9B4C024B)]
    public partial class CompoundFilesSettings : EkaStruct, IUnknownStruct
    {
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal CompoundFilesSettings(IStructHolder holder)
            : base(holder, 0x9B4C024B)
        {

        }
        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe CompoundFilesSettings(IStructHolder owner, void * pointer)
            : base(owner, pointer, 0x9B4C024B)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected unsafe CompoundFilesSettings(IStructHolder owner, void * pointer, uint id)
            : base(owner, pointer, id)
        {

        }

        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        protected CompoundFilesSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {

        }





        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        internal unsafe ksc_settings_compatibility.ContextScan.CompoundFilesSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.ContextScan.CompoundFilesSettings*)this.GetNativeValue();
        }

        public unsafe SizeLimitSettings SizeLimits
        {
            [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
            get
            {
                var thisPointer = (ksc_settings_compatibility.ContextScan.CompoundFilesSettings*)this.GetNativeValue();
                var SizeLimitsValue = new SizeLimitSettings(this.m_holder, &(thisPointer->sizeLimits));
                GC.KeepAlive(this);
                return SizeLimitsValue;
            }


        }



































        [System.CodeDom.Compiler.GeneratedCode("Marshalling", "")]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            CompoundFilesSettings valueToCompare = obj as CompoundFilesSettings;
            if (valueToCompare == null)
            {
                return false;
            }
            if (SizeLimits.Equals(valueToCompare.SizeLimits) && OrdinaryArchivesScanMode.Equals(valueToCompare.OrdinaryArchivesScanMode) && InstallationPackagesScanMode.Equals(valueToCompare.InstallationPackagesScanMode) && OfficeArchivesScanMode.Equals(valueToCompare.OfficeArchivesScanMode) && ScanEmailFormats.Equals(valueToCompare.ScanEmailFormats) && ScanPasswordProtectedFiles.Equals(valueToCompare.ScanPasswordProtectedFiles))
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
