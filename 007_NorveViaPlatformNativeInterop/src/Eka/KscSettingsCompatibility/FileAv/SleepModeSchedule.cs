using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
   /// <summary>
   /// Generated structure.
   /// Id: 1115108318 (0x427733DE)
   /// Background schedule.
   /// </summary>
   [NativeStructInfo(Id = 0x427733de)]
   public partial class SleepModeSchedule : EkaStruct, IUnknownStruct
   {
      #region Struct's implementation

      internal SleepModeSchedule(IStructHolder holder)
         : base(holder, 1115108318u)
      {
      }

      internal unsafe SleepModeSchedule(IStructHolder owner, void* pointer)
         : base(owner, pointer, 1115108318u)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected unsafe SleepModeSchedule(IStructHolder owner, void* pointer ,uint id)
         : base(owner, pointer, id)
      {
      }

      /// <summary>
      /// This constructor can be used only if you know what you are doing.
      /// </summary>
      protected SleepModeSchedule(IStructHolder holder, uint id)
         : base(holder, id)
      {
      }

      internal unsafe ksc_settings_compatibility.FileAv.SleepModeSchedule* GetNativePointer()
      {
         return (ksc_settings_compatibility.FileAv.SleepModeSchedule*)GetNativeValue();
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
            // Enabled is at the start of the schedule, so the child wrapper shares the schedule's
            // pointer.
            ksc_settings_compatibility.FileAv.SleepModeSchedule* p = (ksc_settings_compatibility.FileAv.SleepModeSchedule*)GetNativeValue();
            // The child wrapper borrows the same holder and must not outlive it.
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

         SleepModeSchedule oo = obj as SleepModeSchedule;
         if(ReferenceEquals(oo,null))
            return false;

         // Two schedules match only when Enabled, From and To all match by their own Equals.
         bool ret = 
            Enabled.Equals(oo.Enabled)
            && From.Equals(oo.From)
            && To.Equals(oo.To);

         GC.KeepAlive(this);
         GC.KeepAlive(obj);
         // Keeps both schedules alive until all nested reads are done.
         GC.KeepAlive(this);
         return ret;
      }

      #endregion
   }
}
