using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
   /// <summary>
   /// Generated structure.
   /// Id: 3031890672 (0xB4B6FAF0)
   /// Information about file to scan.
   /// </summary>
   [NativeStructInfo(Id = 0xb4b6faf0)]
   public partial class ScanObject : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal ScanObject(IStructHolder holder)
         : base(holder, 3031890672u)
      {
      }

      internal unsafe ScanObject(IStructHolder owner, void* pointer)
         : base(owner, pointer, 3031890672u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe ScanObject(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected ScanObject(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      /// <summary>
      /// Reinterprets this wrapper's native block as the generated native layout; the pointer is
      /// valid only while the holder lives.
      /// </summary>
      internal unsafe ksc_settings_compatibility.FileAv.ScanObject* GetNativePointer()
      {
         return (ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
      }

      #endregion

      #region Fields

      /// <summary>
      /// Index is 0.
      /// Value is enabled.
      /// </summary>
      public unsafe bool Enabled
      {
         [return:MarshalAs(UnmanagedType.U1)]
         get
         {
            // Any nonzero byte reads as true, so a native value such as 2 still counts as enabled.
            bool ret = *((byte*)GetNativeValue()) != 0;
            GC.KeepAlive(this);

            return ret;
         }

         // The bool is stored as a single byte, matching the one-byte read in the getter.
         [param:MarshalAs(UnmanagedType.U1)]
         set
         {
            *((bool*)GetNativeValue()) = value;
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

         ScanObject oo = obj as ScanObject;
         if(ReferenceEquals(oo,null))
            return false;

         // All six fields must match; Path is compared with string equality, not by reference.
         bool ret = 
            Enabled == oo.Enabled
            && Type == oo.Type
            && Path == oo.Path
            && Recursive == oo.Recursive
            && NoEnvExpand == oo.NoEnvExpand
            && FollowSymLinks == oo.FollowSymLinks;

         // Both wrappers stay reachable until every field read above has finished.
         GC.KeepAlive(this);
         GC.KeepAlive(obj);
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
