using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
   /// <summary>
   /// Generated structure.
   /// Id: 998903809 (0x3B8A1001)
   ///
   /// </summary>
   [NativeStructInfo(Id = 0x3b8a1001)]
   public partial class ScanFilterPolicy : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal ScanFilterPolicy(IStructHolder holder)
         : base(holder, 998903809u)
      {
      }

      /// <summary>
      /// The caller supplies the pointer; this type's fixed struct id goes to the base.
      /// </summary>
      internal unsafe ScanFilterPolicy(IStructHolder owner, void* pointer)
         : base(owner, pointer, 998903809u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe ScanFilterPolicy(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected ScanFilterPolicy(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.SmallBlock27* GetNativePointer()
      {
         return (ksc_settings_compatibility.SmallBlock27*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// Index is 0.
      /// ScanFilterPolicy_0
      /// </summary>
      public unsafe KscSettingsCompatibility.FileAv.ScanFilter Value
      {
         get
         {
            // The filter occupies the first four bytes of the native block and is cast to the enum
            // with no range check.
            int ret = *((int*)GetNativeValue());
            GC.KeepAlive(this);

            return (KscSettingsCompatibility.FileAv.ScanFilter)ret;
         }

         // Writes straight into native memory, so every wrapper over the same block sees the
         // change at once.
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

         ScanFilterPolicy oo = obj as ScanFilterPolicy;
         if(ReferenceEquals(oo,null))
            return false;

         // Equality covers the filter value and both policy flags; identity is not needed, so two
         // wrappers over different blocks can be equal.
         bool ret = 
            Value == oo.Value
            && Mandatory == oo.Mandatory
            && Locked == oo.Locked;

         GC.KeepAlive(this);
         // Guards the compared object's native memory until its fields have been read.
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
