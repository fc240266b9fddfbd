using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
   /// <summary>
   /// Generated structure.
   /// Id: 1186301539 (0x46B58663)
   ///
   /// </summary>
   [NativeStructInfo(Id = 0x46B58663)]
   public partial class PolicyValue46b58663 : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      /// <summary>
      /// Allocates a fresh native value through the holder, tagged with this type's struct id so
      /// the base can match it against the native layout.
      /// </summary>
      internal PolicyValue46b58663(IStructHolder holder)
         : base(holder, 1186301539u)
      {
      }

      /// <summary>
      /// Wraps an existing native value owned by another holder; the id passed to the base is
      /// always this type's own.
      /// </summary>
      internal unsafe PolicyValue46b58663(IStructHolder owner, void* pointer)
         : base(owner, pointer, 1186301539u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe PolicyValue46b58663(IStructHolder owner, void* pointer, uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected PolicyValue46b58663(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.SmallBlock26* GetNativePointer()
      {
         return (ksc_settings_compatibility.SmallBlock26*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// Index is 0.
      /// PolicyValue46b58663_0
      /// </summary>
      public unsafe KscSettingsCompatibility.FileAv.ScanAction Value
      {
         get
         {
            // The enum is stored as a 32-bit int at offset zero, so any int the native side holds
            // comes back, even one with no named member.
            int ret = *((int*)GetNativeValue());
            // Keeps the wrapper reachable until the raw read ends, so the owner cannot free the
            // memory mid-access.
            GC.KeepAlive(this);

            return (KscSettingsCompatibility.FileAv.ScanAction)ret;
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

         PolicyValue46b58663 oo = obj as PolicyValue46b58663;
         if(ReferenceEquals(oo,null))
            return false;

         // Equal only when the same type holds the same value and the same Mandatory and Locked
         // flags; null or another type gives false.
         bool ret = 
            Value == oo.Value
            && Mandatory == oo.Mandatory
            && Locked == oo.Locked;

         // Both operands stay alive until all property reads in the comparison are done.
         GC.KeepAlive(this);
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
