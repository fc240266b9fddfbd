using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
   /// <summary>
   /// Generated structure.
   /// Id: 11179962 (0xAA97BA)
   /// Customization of Compound Files Security Settings.
   /// </summary>
   [NativeStructInfo(Id = 0xaa97ba)]
   public partial class CompoundFilesSettings : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal CompoundFilesSettings(IStructHolder holder)
         : base(holder, 11179962u)
      {
      }

      internal unsafe CompoundFilesSettings(IStructHolder owner, void* pointer)
         : base(owner, pointer, 11179962u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe CompoundFilesSettings(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected CompoundFilesSettings(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.FileAv.CompoundFilesSettings* GetNativePointer()
      {
         return (ksc_settings_compatibility.FileAv.CompoundFilesSettings*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// ID is backgroundCheck.
      /// </summary>
      public unsafe CompoundFilesBackgroundCheckSettings BackgroundCheck
      {
         get
         {
            // BackgroundCheck is the first member, so its wrapper reuses this structure's own
            // start address.
            ksc_settings_compatibility.FileAv.CompoundFilesSettings* p = (ksc_settings_compatibility.FileAv.CompoundFilesSettings*)GetNativeValue();
            // The nested wrapper borrows this holder and owns no memory of its own; it is valid
            // only while the holder is alive.
            CompoundFilesBackgroundCheckSettings ret = new CompoundFilesBackgroundCheckSettings(m_holder,(void*)p);

            // Keeps this wrapper reachable until the nested wrapper exists.
            GC.KeepAlive(this);
            return ret;
         }
      }

      #endregion

      #region Impelementation of System.Object

      /// <summary>
      /// An equality comparer, it also compares internal values when it's possible.
      /// </summary>
      [return:MarshalAs(UnmanagedType.U1)]
      public override bool Equals(object obj)
      {
         if(ReferenceEquals(obj,null))
            return false;

         CompoundFilesSettings oo = obj as CompoundFilesSettings;
         if(ReferenceEquals(oo,null))
            return false;

         // Compares all six nested sections in turn with their own Equals, stopping at the first
         // mismatch, so each check reads native memory again.
         bool ret = 
            BackgroundCheck.Equals(oo.BackgroundCheck)
            && SizeLimits.Equals(oo.SizeLimits)
            && OrdinaryArchivesScanMode.Equals(oo.OrdinaryArchivesScanMode)
            && InstallationPackagesScanMode.Equals(oo.InstallationPackagesScanMode)
            && OfficeArchivesScanMode.Equals(oo.OfficeArchivesScanMode)
            && ScanEmailFormats.Equals(oo.ScanEmailFormats);

         GC.KeepAlive(this);
         GC.KeepAlive(obj);
         // Both objects stay alive through the nested comparisons, which touch both native blocks.
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
