using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
   /// <summary>
   /// Generated structure.
   /// Id: 2122002175 (0x7E7B2EFF)
   ///
   /// </summary>
   [NativeStructInfo(Id = 0x7e7b2eff)]
   public partial class PolicyValue7e7b2eff : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal PolicyValue7e7b2eff(IStructHolder holder)
         : base(holder, 2122002175u)
      {
      }

      internal unsafe PolicyValue7e7b2eff(IStructHolder owner, void* pointer)
         : base(owner, pointer, 2122002175u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe PolicyValue7e7b2eff(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected PolicyValue7e7b2eff(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.LargeBlock02* GetNativePointer()
      {
         return (ksc_settings_compatibility.LargeBlock02*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// Index is 0.
      /// PolicyValue7e7b2eff_0
      /// </summary>
      public unsafe IList<KscSettingsCompatibility.FileAv.ScanObject> Value
      {
         // There is no setter; callers change the contents through the returned list.
         get
         {
            void* p = GetNativeValue();
            // Returns a new list view over the native storage each time rather than a copy;
            // changes made through it land in native memory.
            FileAvScanObjectList ret = new FileAvScanObjectList(new StructHolderFieldReference(m_holder, p));

            // The list keeps its own reference to the holder, but this wrapper must still stay
            // alive until the list has been built.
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

         PolicyValue7e7b2eff oo = obj as PolicyValue7e7b2eff;
         if(ReferenceEquals(oo,null))
            return false;

         // Compares the lists element by element in order, so the same objects in a different
         // order are not equal; two empty lists match.
         bool ret = 
            Value.SequenceEqual(oo.Value)
            && Mandatory == oo.Mandatory
            && Locked == oo.Locked;

         GC.KeepAlive(this);
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
