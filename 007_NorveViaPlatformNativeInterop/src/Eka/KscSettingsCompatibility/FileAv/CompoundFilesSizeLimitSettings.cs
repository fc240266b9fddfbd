using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
   /// <summary>
   /// Generated structure.
   /// Id: 2424679981 (0x9085AE2D)
   /// Restriction to the size of compound files to be scanned.
   /// </summary>
   [NativeStructInfo(Id = 0x9085ae2d)]
   public partial class CompoundFilesSizeLimitSettings : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal CompoundFilesSizeLimitSettings(IStructHolder holder)
         : base(holder, 2424679981u)
      {
      }

      internal unsafe CompoundFilesSizeLimitSettings(IStructHolder owner, void* pointer)
         : base(owner, pointer, 2424679981u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe CompoundFilesSizeLimitSettings(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected CompoundFilesSizeLimitSettings(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.FileAv.CompoundFilesSizeLimitSettings* GetNativePointer()
      {
         return (ksc_settings_compatibility.FileAv.CompoundFilesSizeLimitSettings*)GetNativeValue();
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
            // Enabled is the first field, so the child wrapper points at the start of this
            // structure.
            ksc_settings_compatibility.FileAv.CompoundFilesSizeLimitSettings* p = (ksc_settings_compatibility.FileAv.CompoundFilesSizeLimitSettings*)GetNativeValue();
            // Each access builds a new child wrapper over the same memory; comparing the results
            // by reference always gives false.
            PolicyValuea0fc73cf ret = new PolicyValuea0fc73cf(m_holder,(void*)p);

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

         CompoundFilesSizeLimitSettings oo = obj as CompoundFilesSizeLimitSettings;
         if(ReferenceEquals(oo,null))
            return false;

         // A limit counts as equal only when both the enabled policy and the maximum size policy
         // match, flags included.
         bool ret = 
            Enabled.Equals(oo.Enabled)
            && MaxFileSize.Equals(oo.MaxFileSize);

         GC.KeepAlive(this);
         // Keeps the other operand alive until its nested values have been read.
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
