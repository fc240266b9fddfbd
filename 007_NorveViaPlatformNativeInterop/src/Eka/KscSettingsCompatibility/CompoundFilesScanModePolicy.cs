using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
   /// <summary>
   /// Generated structure.
   /// Id: 3651238808 (0xD9A17B98)
   ///
   /// </summary>
   [NativeStructInfo(Id = 0xd9a17b98)]
   public partial class CompoundFilesScanModePolicy : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal CompoundFilesScanModePolicy(IStructHolder holder)
         : base(holder, 3651238808u)
      {
      }

      internal unsafe CompoundFilesScanModePolicy(IStructHolder owner, void* pointer)
         : base(owner, pointer, 3651238808u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe CompoundFilesScanModePolicy(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected CompoundFilesScanModePolicy(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.SmallBlock23* GetNativePointer()
      {
         return (ksc_settings_compatibility.SmallBlock23*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// Index is 0.
      /// CompoundFilesScanModePolicy_0
      /// </summary>
      public unsafe KscSettingsCompatibility.FileAv.CompoundFilesScanMode Value
      {
         get
         {
            // The compound-file scan mode is the int at offset zero of this block.
            int ret = *((int*)GetNativeValue());
            GC.KeepAlive(this);

            return (KscSettingsCompatibility.FileAv.CompoundFilesScanMode)ret;
         }

         set
         {
            *((int*)GetNativeValue()) = (int)value;
            GC.KeepAlive(this);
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

         CompoundFilesScanModePolicy oo = obj as CompoundFilesScanModePolicy;
         if(ReferenceEquals(oo,null))
            return false;

         // Compares the mode with the Mandatory and Locked flags; null or a foreign type gives
         // false.
         bool ret = 
            Value == oo.Value
            && Mandatory == oo.Mandatory
            && Locked == oo.Locked;

         GC.KeepAlive(this);
         // Keeps the native memory behind the compared wrapper alive during the comparison.
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
