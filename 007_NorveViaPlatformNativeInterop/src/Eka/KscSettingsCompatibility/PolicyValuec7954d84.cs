using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
   /// <summary>
   /// Generated structure.
   /// Id: 3348450692 (0xC7954D84)
   ///
   /// </summary>
   [NativeStructInfo(Id = 0xc7954d84)]
   public partial class PolicyValuec7954d84 : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal PolicyValuec7954d84(IStructHolder holder)
         : base(holder, 3348450692u)
      {
      }

      internal unsafe PolicyValuec7954d84(IStructHolder owner, void* pointer)
         : base(owner, pointer, 3348450692u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe PolicyValuec7954d84(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected PolicyValuec7954d84(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.SmallBlock53* GetNativePointer()
      {
         return (ksc_settings_compatibility.SmallBlock53*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// Index is 0.
      /// PolicyValuec7954d84_0
      /// </summary>
      public unsafe int Value
      {
         get
         {
            // A plain 32-bit integer with no unit or range enforced here; negative and zero values
            // pass through unchanged.
            int ret = *((int*)GetNativeValue());
            GC.KeepAlive(this);

            return ret;
         }

         set
         {
            *((int*)GetNativeValue()) = value;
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

         PolicyValuec7954d84 oo = obj as PolicyValuec7954d84;
         if(ReferenceEquals(oo,null))
            return false;

         // Matches on the integer value and both policy flags; a wrapper of another type is never
         // equal.
         bool ret = 
            Value == oo.Value
            && Mandatory == oo.Mandatory
            && Locked == oo.Locked;

         GC.KeepAlive(this);
         // Stops the other operand from being collected before its native fields are read.
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
