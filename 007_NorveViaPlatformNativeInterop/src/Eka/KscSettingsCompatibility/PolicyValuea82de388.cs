using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
   /// <summary>
   /// Generated structure.
   /// Id: 2821579656 (0xA82DE388)
   ///
   /// </summary>
   [NativeStructInfo(Id = 0xa82de388)]
   public partial class PolicyValuea82de388 : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal PolicyValuea82de388(IStructHolder holder)
         : base(holder, 2821579656u)
      {
      }

      /// <summary>
      /// Wraps a value inside memory owned by the given holder; the pointer must stay valid for as
      /// long as that owner lives.
      /// </summary>
      internal unsafe PolicyValuea82de388(IStructHolder owner, void* pointer)
         : base(owner, pointer, 2821579656u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe PolicyValuea82de388(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected PolicyValuea82de388(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.SmallBlock28* GetNativePointer()
      {
         return (ksc_settings_compatibility.SmallBlock28*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// Index is 0.
      /// PolicyValuea82de388_0
      /// </summary>
      public unsafe KscSettingsCompatibility.FileAv.ScanMode Value
      {
         get
         {
            // Reads the mode as a raw 32-bit int; values outside the enum's named members pass
            // through unchanged.
            int ret = *((int*)GetNativeValue());
            // Without this the wrapper could be collected after GetNativeValue returns, leaving
            // the read on freed memory.
            GC.KeepAlive(this);

            return (KscSettingsCompatibility.FileAv.ScanMode)ret;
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
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool Equals(object obj)
      {
         if(ReferenceEquals(obj,null))
            return false;

         PolicyValuea82de388 oo = obj as PolicyValuea82de388;
         if(ReferenceEquals(oo,null))
            return false;

         // Compares the mode plus the Mandatory and Locked flags; a null or differently typed
         // argument returns false before any native read.
         bool ret = 
            Value == oo.Value
            && Mandatory == oo.Mandatory
            && Locked == oo.Locked;

         GC.KeepAlive(this);
         // Keeps the other operand alive, since its properties were read from its own native
         // memory.
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
