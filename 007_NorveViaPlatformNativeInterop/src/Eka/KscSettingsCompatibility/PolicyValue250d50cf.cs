using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
   /// <summary>
   /// Generated structure.
   /// Id: 621629647 (0x250D50CF)
   ///
   /// </summary>
   [NativeStructInfo(Id = 0x250d50cf)]
   public partial class PolicyValue250d50cf : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal PolicyValue250d50cf(IStructHolder holder)
         : base(holder, 621629647u)
      {
      }

      internal unsafe PolicyValue250d50cf(IStructHolder owner, void* pointer)
         : base(owner, pointer, 621629647u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe PolicyValue250d50cf(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected PolicyValue250d50cf(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.SmallBlock25* GetNativePointer()
      {
         return (ksc_settings_compatibility.SmallBlock25*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// Index is 0.
      /// PolicyValue250d50cf_0
      /// </summary>
      public unsafe KscSettingsCompatibility.FileAv.HeuristicLevel Value
      {
         get
         {
            // The heuristic level is read as a raw int and cast, with no check that it names a
            // defined level.
            int ret = *((int*)GetNativeValue());
            GC.KeepAlive(this);

            return (KscSettingsCompatibility.FileAv.HeuristicLevel)ret;
         }

         // Writes the enum's underlying int directly; any int-valued enum passes without
         // validation.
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

         PolicyValue250d50cf oo = obj as PolicyValue250d50cf;
         if(ReferenceEquals(oo,null))
            return false;

         // Needs an equal level plus equal Mandatory and Locked flags; null returns false.
         bool ret = 
            Value == oo.Value
            && Mandatory == oo.Mandatory
            && Locked == oo.Locked;

         GC.KeepAlive(this);
         // Keeps the other wrapper's native memory alive for the reads made during comparison.
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
