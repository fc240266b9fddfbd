/*
 * Maps three fixed-size native struct layouts onto managed classes whose properties read and write
 * fields at fixed byte offsets in memory reached through the inherited Holder. Bools are read by
 * dereferencing Holder.GetValue() plus an offset, strings and lists go through
 * NativeInterop.getString and getList, and every setter passes the value, offset and a byte width
 * to NativeInterop.setValue. HardDriveHealthAskAction's Volumes list is typed as
 * HardDriveHealthVolumeInformation, so each element is read with that 32-byte layout.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
   [NativeStructInfo(Id = 0x9a3d00, Size = 1016)]
   public  class TimeZoneChangeAction : AskObjectAction
   {
      // Fields

      /// <summary>
      /// Gets and sets WillResetParCtrlStatistics.
      /// </summary>
      public virtual unsafe bool WillResetParCtrlStatistics
      {
         // Any nonzero byte counts as true; KeepAlive keeps __holder and this reachable until the
         // raw pointer read has finished.
         get { var __holder = Holder; var _result = (*(byte*)((byte*)__holder.GetValue() + 1008)) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return _result; }
         [param : MarshalAs(UnmanagedType.U1)]
         set { NativeInterop.setValue(value, Holder, 1008, 4); GC.KeepAlive(this); }
      }
   }

   [NativeStructInfo(Id = 0x9a4200, Size = 32)]
   public  class HardDriveHealthVolumeInformation : PragueStruct
   {
      #region Constructors

      internal HardDriveHealthVolumeInformation(IStructHolder holder) : base(holder)
      {}

      protected HardDriveHealthVolumeInformation(uint id) : base(id)
      {}

      /// <summary>
      /// Passes 0x9a4200, the Id in this class's NativeStructInfo attribute; the holder overload
      /// wraps an existing holder and the uint overload lets subclasses pass their own Id.
      /// </summary>
      public HardDriveHealthVolumeInformation() : base (0x9a4200)
      {}

      #endregion

      // Fields

      /// <summary>
      /// Gets and sets Label.
      /// </summary>
      public virtual string Label
      {
         // Label spans bytes 8 to 20 and MountPoints 20 to 32, matching Size 32, since each string
         // or list slot is 12 bytes.
         get { var _result = NativeInterop.getString(Holder, 8, 12, 0); GC.KeepAlive(this); return _result; }
         set { NativeInterop.setValue(value, Holder, 8, 12); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets MountPoints.
      /// </summary>
      public virtual IExtendedList<string> MountPoints
      {
         get { var _result = NativeInterop.getList<string>(Holder, 20, 12, 1); GC.KeepAlive(this); return _result; }
      }
   }

   [NativeStructInfo(Id = 0x9a3e00, Size = 1064)]
   public  class HardDriveHealthAskAction : AskObjectAction
   {
      // Fields

      /// <summary>
      /// Gets and sets DriveId.
      /// </summary>
      public virtual string DriveId
      {
         // The strings take consecutive slots at 1008, 1020 and 1032, so the bool sits at 1044.
         get { var _result = NativeInterop.getString(Holder, 1008, 12, 0); GC.KeepAlive(this); return _result; }
         set { NativeInterop.setValue(value, Holder, 1008, 12); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets DeviceModel.
      /// </summary>
      public virtual string DeviceModel
      {
         get { var _result = NativeInterop.getString(Holder, 1020, 12, 1); GC.KeepAlive(this); return _result; }
         set { NativeInterop.setValue(value, Holder, 1020, 12); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets SerialNumber.
      /// </summary>
      public virtual string SerialNumber
      {
         get { var _result = NativeInterop.getString(Holder, 1032, 12, 2); GC.KeepAlive(this); return _result; }
         set { NativeInterop.setValue(value, Holder, 1032, 12); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets IsHealthDegradation.
      /// </summary>
      public virtual unsafe bool IsHealthDegradation
      {
         get { var __holder = Holder; var _result = (*(byte*)((byte*)__holder.GetValue() + 1044)) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return _result; }
         [param : MarshalAs(UnmanagedType.U1)]
         set { NativeInterop.setValue(value, Holder, 1044, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets Volumes.
      /// </summary>
      public virtual IExtendedList<HardDriveHealthVolumeInformation> Volumes
      {
         // Read-only; the slot runs from 1048 to 1060, inside Size 1064.
         get { var _result = NativeInterop.getList<HardDriveHealthVolumeInformation>(Holder, 1048, 12, 4); GC.KeepAlive(this); return _result; }
      }
   }
}
