/*
 * Maps native struct layouts for promotion alerts, performance-task prompts and a locked-device
 * record onto managed classes, each tagged with an Id and total Size through NativeStructInfo. A
 * subclass extends its parent by placing new fields where the parent's Size ends:
 * FeaturePromotionAlert's field sits at 1008, TrialTiersFeatureSaasPromoAlert adds a list at 1016,
 * and its own subclasses start at 1032. Getters dereference Holder.GetValue() plus a fixed offset
 * for numbers and bools, or call NativeInterop.getString and getList, and every setter passes the
 * offset and a byte width to NativeInterop.setValue. All offsets are literal numbers, so any
 * change to a parent's layout has to be repeated by hand in each descendant.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
   /// <summary>
   /// isFirstPromo at 1008 is the only field added; Size 1016 is the offset the subclasses build
   /// on.
   /// </summary>
   [NativeStructInfo(Id = 0x9a4300, Size = 1016)]
   public  class FeaturePromotionAlert : AskObjectAction
   {
      // Fields

      /// <summary>
      /// Gets and sets isFirstPromo.
      /// </summary>
      public virtual unsafe bool isFirstPromo
      {
         // One byte is read and any nonzero value is true; KeepAlive holds __holder and this until
         // the read ends, so neither is collected while the raw pointer is in use.
         get { var __holder = Holder; var _result = (*(byte*)((byte*)__holder.GetValue() + 1008)) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return _result; }
         // MarshalAs U1 marks the value parameter as a one-byte boolean for marshalling.
         [param : MarshalAs(UnmanagedType.U1)]
         set { NativeInterop.setValue(value, Holder, 1008, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// The list slot runs from 1016 to 1028 and the layout pads to Size 1032, where every TrialTiers
   /// subclass in this file starts its own fields.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5700, Size = 1032)]
   public  class TrialTiersFeatureSaasPromoAlert : FeaturePromotionAlert
   {
      // Fields

      /// <summary>
      /// Gets availableTrialTiers.
      /// </summary>
      public virtual IExtendedList<uint> availableTrialTiers
      {
         // There is no setter; the list is only obtained through getList.
         get { var _result = NativeInterop.getList<uint>(Holder, 1016, 12, 0); GC.KeepAlive(this); return _result; }
      }
   }

   /// <summary>
   /// Four 4-byte counters at 1032, 1036, 1040 and 1044 fill the layout to exactly Size 1048.
   /// </summary>
   [NativeStructInfo(Id = 0x9a4400, Size = 1048)]
   public  class DoNotTrackFeatureSaasPromoAlert : TrialTiersFeatureSaasPromoAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets SocialNetworks.
      /// </summary>
      public virtual unsafe uint SocialNetworks
      {
         // The stored int is reinterpreted as uint, so a stored -1 reads back as 4294967295.
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1032); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         // The unchecked cast turns 4294967295 into -1 without an overflow exception, so every
         // uint value round-trips through the 4-byte slot.
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1032, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets WebAnalytics.
      /// </summary>
      public virtual unsafe uint WebAnalytics
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1036); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1036, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets AdvertisingAgency.
      /// </summary>
      public virtual unsafe uint AdvertisingAgency
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1040); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1040, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets WebBugs.
      /// </summary>
      public virtual unsafe uint WebBugs
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1044); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1044, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// The 12-byte string slot at 1032 ends at 1044, padded to Size 1048.
   /// </summary>
   [NativeStructInfo(Id = 0x9a4600, Size = 1048)]
   public  class WebCamControlFeatureSaasPromoAlert : TrialTiersFeatureSaasPromoAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets AppName.
      /// </summary>
      public virtual string AppName
      {
         // The getter and setter use the same 12-byte slot at 1032.
         get { var _result = NativeInterop.getString(Holder, 1032, 12, 0); GC.KeepAlive(this); return _result; }
         set { NativeInterop.setValue(value, Holder, 1032, 12); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// UpdatesFound at 1032 ends at 1036, padded to Size 1040.
   /// </summary>
   [NativeStructInfo(Id = 0x9a4700, Size = 1040)]
   public  class PatchManagementFeatureSaasPromoAlert : TrialTiersFeatureSaasPromoAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets UpdatesFound.
      /// </summary>
      public virtual unsafe uint UpdatesFound
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1032); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1032, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// ShowCount at 1016 and a 12-byte string at 1020 end exactly at Size 1032.
   /// </summary>
   [NativeStructInfo(Id = 0x9a4900, Size = 1032)]
   public  class ZalsalioPromoAlert : FeaturePromotionAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets ShowCount.
      /// </summary>
      public virtual unsafe uint ShowCount
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1016); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1016, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets DetectedBrowserName.
      /// </summary>
      public virtual string DetectedBrowserName
      {
         // The string slot starts right after the 4-byte ShowCount, at 1016 plus 4.
         get { var _result = NativeInterop.getString(Holder, 1020, 12, 1); GC.KeepAlive(this); return _result; }
         set { NativeInterop.setValue(value, Holder, 1020, 12); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// ShowCount ends at 1020, but SessionId starts at 1024, a multiple of 8, leaving bytes 1020 to
   /// 1024 unused and ending exactly at Size 1032.
   /// </summary>
   [NativeStructInfo(Id = 0x9a4a00, Size = 1032)]
   public  class ZalsalioNotUsedPromoAlert : FeaturePromotionAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets ShowCount.
      /// </summary>
      public virtual unsafe uint ShowCount
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1016); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1016, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets SessionId.
      /// </summary>
      public virtual unsafe ulong SessionId
      {
         // Same reinterpretation as the uint fields but 8 bytes wide: a stored -1 reads as
         // 18446744073709551615, and the setter's unchecked cast maps it back to -1.
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1024); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1024, 8); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// CanPostpone at 1016 is the only field; Size 1024 rounds the layout up past it.
   /// </summary>
   [NativeStructInfo(Id = 0x9a4b00, Size = 1024)]
   public  class ZalsalioPremiumPromoAlert : FeaturePromotionAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets CanPostpone.
      /// </summary>
      public virtual unsafe bool CanPostpone
      {
         get { var __holder = Holder; var _result = (*(byte*)((byte*)__holder.GetValue() + 1016)) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return _result; }
         [param : MarshalAs(UnmanagedType.U1)]
         set { NativeInterop.setValue(value, Holder, 1016, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// TaskStartType at 1008 fills the base to 1016, where each of the three task subclasses below
   /// begins.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5500, Size = 1016)]
   public  class PerformanceToolTaskAskAction : AskObjectAction
   {
      // Fields

      /// <summary>
      /// Gets and sets TaskStartType.
      /// </summary>
      public virtual unsafe uint TaskStartType
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1008); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1008, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// A bool at 1008 and a uint at 1012 fill the layout to exactly Size 1016.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5600, Size = 1016)]
   public  class IncompatibleSoftwareFoundAlert : AskObjectAction
   {
      // Fields

      /// <summary>
      /// Gets and sets showWizard.
      /// </summary>
      public virtual unsafe bool showWizard
      {
         get { var __holder = Holder; var _result = (*(byte*)((byte*)__holder.GetValue() + 1008)) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return _result; }
         [param : MarshalAs(UnmanagedType.U1)]
         set { NativeInterop.setValue(value, Holder, 1008, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets softwareCount.
      /// </summary>
      public virtual unsafe uint softwareCount
      {
         // The uint starts 4 bytes after the bool, so the two fields do not overlap.
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1012); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1012, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// StartupItemsCount at 1016 ends at 1020, padded to Size 1024.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5800, Size = 1024)]
   public  class SpeedUpComputerLaunchTaskAskAction : PerformanceToolTaskAskAction
   {
      // Fields

      /// <summary>
      /// Gets and sets StartupItemsCount.
      /// </summary>
      public virtual unsafe uint StartupItemsCount
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1016); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1016, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// Two 8-byte sizes at 1016 and 1024 fill the layout to exactly Size 1032.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5900, Size = 1032)]
   public  class DiskSpaceCleanupTaskAskAction : PerformanceToolTaskAskAction
   {
      // Fields

      /// <summary>
      /// Gets and sets LargeFilesSize.
      /// </summary>
      public virtual unsafe ulong LargeFilesSize
      {
         // Read as a signed long and then reinterpreted, so sizes above long.MaxValue still come
         // back as the ulong written by the setter.
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1016); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1016, 8); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets DuplicateFilesSize.
      /// </summary>
      public virtual unsafe ulong DuplicateFilesSize
      {
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1024); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1024, 8); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// Same 1016 and 1024 slots as DiskSpaceCleanupTaskAskAction, both 8 bytes wide, including a
   /// count stored as ulong.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5a00, Size = 1032)]
   public  class SpeedUpComputerTaskAskAction : PerformanceToolTaskAskAction
   {
      // Fields

      /// <summary>
      /// Gets and sets JunkFilesSize.
      /// </summary>
      public virtual unsafe ulong JunkFilesSize
      {
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1016); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1016, 8); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets RegistryProblemsCount.
      /// </summary>
      public virtual unsafe ulong RegistryProblemsCount
      {
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1024); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1024, 8); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// One 8-byte field at 1032 ends exactly at Size 1040.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5c00, Size = 1040)]
   public  class DuplicatesFeatureSaasPromoAlert : TrialTiersFeatureSaasPromoAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets DuplicateFilesSize.
      /// </summary>
      public virtual unsafe ulong DuplicateFilesSize
      {
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1032); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1032, 8); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// One 8-byte field at 1032 ends exactly at Size 1040.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5d00, Size = 1040)]
   public  class LargeFilesFeatureSaasPromoAlert : TrialTiersFeatureSaasPromoAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets LargeFilesSize.
      /// </summary>
      public virtual unsafe ulong LargeFilesSize
      {
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1032); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1032, 8); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// Two 8-byte fields at 1032 and 1040 end exactly at Size 1048.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5e00, Size = 1048)]
   public  class PcSpeedUpFeatureSaasPromoAlert : TrialTiersFeatureSaasPromoAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets JunkFilesTotalSize.
      /// </summary>
      public virtual unsafe ulong JunkFilesTotalSize
      {
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1032); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1032, 8); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets RegistryProblemsCount.
      /// </summary>
      public virtual unsafe ulong RegistryProblemsCount
      {
         get { var __holder = Holder; var _result = *(long*)((byte*)__holder.GetValue() + 1040); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)_result; }
         set { NativeInterop.setValue(unchecked((long)value), Holder, 1040, 8); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// CategoriesCount at 1032 ends at 1036, padded to Size 1040.
   /// </summary>
   [NativeStructInfo(Id = 0x9a5f00, Size = 1040)]
   public  class PrivacyCleanerFeatureSaasPromoAlert : TrialTiersFeatureSaasPromoAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets CategoriesCount.
      /// </summary>
      public virtual unsafe uint CategoriesCount
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1032); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1032, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// DetectActionType at 1016 ends at 1020, padded to Size 1024.
   /// </summary>
   [NativeStructInfo(Id = 0x9a6000, Size = 1024)]
   public  class DetectPasskeyPromoAlert : FeaturePromotionAlert
   {
      // Fields

      /// <summary>
      /// Gets and sets DetectActionType.
      /// </summary>
      public virtual unsafe uint DetectActionType
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 1016); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 1016, 4); GC.KeepAlive(this); }
      }
   }

   /// <summary>
   /// Extends TaskHeader rather than AskObjectAction, so its fields begin at 56: two uints at 56
   /// and 60 and two 12-byte strings at 64 and 76 end exactly at Size 88.
   /// </summary>
   [NativeStructInfo(Id = 0x578e3a2, Size = 88)]
   public  class RemovableDeviceRemainsLockedData : TaskHeader
   {
      // Fields

      /// <summary>
      /// Gets and sets RE_EncryptionMode.
      /// </summary>
      public virtual unsafe uint RE_EncryptionMode
      {
         // Like the other uint getters, the 4-byte int is reinterpreted, so values up to
         // 4294967295 survive the unchecked cast in the setter.
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 56); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 56, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets RE_Reason.
      /// </summary>
      public virtual unsafe uint RE_Reason
      {
         get { var __holder = Holder; var _result = *(int*)((byte*)__holder.GetValue() + 60); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)_result; }
         set { NativeInterop.setValue(unchecked((int)value), Holder, 60, 4); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets RE_DeviceInstanceId.
      /// </summary>
      public virtual string RE_DeviceInstanceId
      {
         // The string occupies bytes 64 to 76, directly after the two 4-byte fields.
         get { var _result = NativeInterop.getString(Holder, 64, 12, 2); GC.KeepAlive(this); return _result; }
         set { NativeInterop.setValue(value, Holder, 64, 12); GC.KeepAlive(this); }
      }
      /// <summary>
      /// Gets and sets RE_DeviceFriendlyName.
      /// </summary>
      public virtual string RE_DeviceFriendlyName
      {
         // The second string follows at 76 and ends at 88, the last byte of the layout.
         get { var _result = NativeInterop.getString(Holder, 76, 12, 3); GC.KeepAlive(this); return _result; }
         set { NativeInterop.setValue(value, Holder, 76, 12); GC.KeepAlive(this); }
      }
   }
}
