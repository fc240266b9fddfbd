using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
   /// <summary>
   /// Generated structure.
   /// Id: 1488373370 (0x58B6C67A)
   /// Background check.
   /// </summary>
   [NativeStructInfo(Id = 0x58b6c67a)]
   public partial class CompoundFilesBackgroundCheckSettings : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal CompoundFilesBackgroundCheckSettings(IStructHolder holder)
         : base(holder, 1488373370u)
      {
      }

      internal unsafe CompoundFilesBackgroundCheckSettings(IStructHolder owner, void* pointer)
         : base(owner, pointer, 1488373370u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe CompoundFilesBackgroundCheckSettings(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected CompoundFilesBackgroundCheckSettings(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.FileAv.CompoundFilesBackgroundCheckSettings* GetNativePointer()
      {
         return (ksc_settings_compatibility.FileAv.CompoundFilesBackgroundCheckSettings*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// ID is enabled.
      /// </summary>
      public unsafe PolicyValuea0fc73cf Enabled
      {
         get
         {
            // Enabled sits at offset zero, so the child wrapper shares this block's pointer rather
            // than one moved by an offset.
            ksc_settings_compatibility.FileAv.CompoundFilesBackgroundCheckSettings* p = (ksc_settings_compatibility.FileAv.CompoundFilesBackgroundCheckSettings*)GetNativeValue();
            // The child shares this wrapper's holder, so it stays valid only while the same owner
            // keeps the memory.
            PolicyValuea0fc73cf ret = new PolicyValuea0fc73cf(m_holder,(void*)p);

            // The returned wrapper holds the holder, but this one must live until the pointer has
            // been handed over.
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

         CompoundFilesBackgroundCheckSettings oo = obj as CompoundFilesBackgroundCheckSettings;
         if(ReferenceEquals(oo,null))
            return false;

         // Uses each child's Equals, so Value, Mandatory and Locked are all compared at every
         // level.
         bool ret = 
            Enabled.Equals(oo.Enabled)
            && MinFileSize.Equals(oo.MinFileSize);

         GC.KeepAlive(this);
         GC.KeepAlive(obj);
         // Both wrappers are kept alive while the nested child wrappers read their fields.
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
