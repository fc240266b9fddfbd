/*
 * Declares native routines and builds managed wrappers on them that fill a target settings
 * structure from a source structure of the same type, field by field at fixed byte offsets.
 * Single-byte and int fields are assigned directly. Nested members are handed as a target and
 * source pointer pair either to an extern routine or to another wrapper in this file, for example
 * ppd calls ppb and then ppc, poz calls ppa, and ppm calls ppn. Each two-pointer wrapper returns
 * target, so calls can be chained. The one-pointer wrappers only reinterpret their argument's type
 * and forward it to a one-argument extern.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
  /// <summary>
  /// MethodImplOptions.Unmanaged marks this as implemented in native code with no managed body,
  /// PreserveSig keeps the signature as declared, and SuppressUnmanagedCodeSecurity skips the
  /// security stack walk on each call; ppo is the only caller here.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void vtr(eka.optional_detail.bld* p0);

  /// <summary>
  /// Takes a target and source pointer of one type and returns a pointer of that type; ppl passes
  /// it the members at offset 4.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.blt* vun(eka.types.blt* p0, eka.types.blt* p1);

  /// <summary>
  /// pov passes it the members at offset 60.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.arv* vvf(eka.types.arv* p0, eka.types.arv* p1);

  /// <summary>
  /// pov calls it three times, at offsets 4, 24 and 44.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.bmd* vvg(eka.types.bmd* p0, eka.types.bmd* p1);

  /// <summary>
  /// Reached through poq.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void vvw(eka.optional_detail.bmh* p0);

  /// <summary>
  /// Reached through ppi.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void vxl(eka.optional_detail.bmn* p0);

  /// <summary>
  /// Reached through poo.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void vzt(eka.optional_detail.bnn* p0);

  /// <summary>
  /// Reached through poj.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void wbs(eka.optional_detail.bnv* p0);

  /// <summary>
  /// ppp passes it the members at offset 16, after its 16-byte loop.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.boj* wdd(eka.types.boj* p0, eka.types.boj* p1);

  /// <summary>
  /// ppe passes it the members at offset 284.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.bom* wdh(eka.types.bom* p0, eka.types.bom* p1);

  /// <summary>
  /// ppd passes it the members at offset 92.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.alt* wdi(eka.alt* p0, eka.alt* p1);

  /// <summary>
  /// ppc passes it the members at offset 4.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.ahx* wdo(eka.ahx* p0, eka.ahx* p1);

  /// <summary>
  /// Reached through ppf.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void wdx(eka.optional_detail.boq* p0);

  /// <summary>
  /// Used by poz at offset 40 and by ppq at offset 132.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.gf* wef(eka.types.gf* p0, eka.types.gf* p1);

  /// <summary>
  /// Used by ppc at offset 24 and by ppl at offset 20.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.gz* wel(eka.types.gz* p0, eka.types.gz* p1);

  /// <summary>
  /// Called at several offsets in this file, always with target and source shifted by the same
  /// amount.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.fb* abyg(eka.types.fb* p0, eka.types.fb* p1);

  /// <summary>
  /// Called most often in this file, at offsets spaced 32 bytes apart wherever several are in a
  /// row.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eka.types.ei* abxi(eka.types.ei* p0, eka.types.ei* p1);

  /// <summary>
  /// The cast changes only the pointer's static type, not its address, so target must already point
  /// at memory laid out as wbs reads it.
  /// </summary>
  internal static unsafe void poj(eka.avh* target) => Module1.wbs((eka.optional_detail.bnv*) target);

  /// <summary>
  /// No null check is made; both pointers must refer to complete Button structures, since fields up
  /// to offset 68 are reached.
  /// </summary>
  internal static unsafe ipm.Button* pom(ipm.Button* target, ipm.Button* source)
  {
    Module1.abyg((eka.types.fb*) target, (eka.types.fb*) source);
    *(sbyte*) ((IntPtr) target + 32) = *(sbyte*) ((IntPtr) source + 32);
    // The two calls at 36 and 68 are 32 bytes apart, matching the spacing of consecutive abxi
    // members elsewhere in this file.
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 36), (eka.types.ei*) ((IntPtr) source + 36));
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 68), (eka.types.ei*) ((IntPtr) source + 68));
    return target;
  }

  internal static unsafe void poo(eka.avi* target) => Module1.vzt((eka.optional_detail.bnn*) target);

  internal static unsafe void poq(eka.avj* target) => Module1.vvw((eka.optional_detail.bmh*) target);

  /// <summary>
  /// Calls pot seven times on members spaced 40 bytes apart, at offsets 0, 40, 80, 120, 160, 200
  /// and 240.
  /// </summary>
  internal static unsafe cf.parental_control.ScheduleRestriction* pou(
    cf.parental_control.ScheduleRestriction* target,
    cf.parental_control.ScheduleRestriction* source)
  {
    // Offset 0 needs no addition, so the whole-structure pointers are only cast.
    Module1.pot((cf.parental_control.DayRestriction*) target, (cf.parental_control.DayRestriction*) source);
    Module1.pot((cf.parental_control.DayRestriction*) ((IntPtr) target + 40), (cf.parental_control.DayRestriction*) ((IntPtr) source + 40));
    Module1.pot((cf.parental_control.DayRestriction*) ((IntPtr) target + 80), (cf.parental_control.DayRestriction*) ((IntPtr) source + 80));
    Module1.pot((cf.parental_control.DayRestriction*) ((IntPtr) target + 120), (cf.parental_control.DayRestriction*) ((IntPtr) source + 120));
    Module1.pot((cf.parental_control.DayRestriction*) ((IntPtr) target + 160), (cf.parental_control.DayRestriction*) ((IntPtr) source + 160));
    Module1.pot((cf.parental_control.DayRestriction*) ((IntPtr) target + 200), (cf.parental_control.DayRestriction*) ((IntPtr) source + 200));
    Module1.pot((cf.parental_control.DayRestriction*) ((IntPtr) target + 240), (cf.parental_control.DayRestriction*) ((IntPtr) source + 240));
    return target;
  }

  /// <summary>
  /// Mixes one-byte flags with three vvg members and a final vvf member; bytes 2 and 3, 22 and 23,
  /// and 41 to 43 lie between fields and are not written.
  /// </summary>
  internal static unsafe traffic_processing.product_features.anti_banner.TaskUserSettings* pov(
    traffic_processing.product_features.anti_banner.TaskUserSettings* target,
    traffic_processing.product_features.anti_banner.TaskUserSettings* source)
  {
    *(sbyte*) target = *(sbyte*) source;
    *(sbyte*) ((IntPtr) target + 1) = *(sbyte*) ((IntPtr) source + 1);
    // The same vvg call recurs at 24 and 44, each 20 bytes after the previous one.
    Module1.vvg((eka.types.bmd*) ((IntPtr) target + 4), (eka.types.bmd*) ((IntPtr) source + 4));
    *(sbyte*) ((IntPtr) target + 20) = *(sbyte*) ((IntPtr) source + 20);
    *(sbyte*) ((IntPtr) target + 21) = *(sbyte*) ((IntPtr) source + 21);
    Module1.vvg((eka.types.bmd*) ((IntPtr) target + 24), (eka.types.bmd*) ((IntPtr) source + 24));
    *(sbyte*) ((IntPtr) target + 40) = *(sbyte*) ((IntPtr) source + 40);
    Module1.vvg((eka.types.bmd*) ((IntPtr) target + 44), (eka.types.bmd*) ((IntPtr) source + 44));
    Module1.vvf((eka.types.arv*) ((IntPtr) target + 60), (eka.types.arv*) ((IntPtr) source + 60));
    return target;
  }

  /// <summary>
  /// ppa fills the TaskSettings part at the start, whose last byte is at offset 36, and the
  /// UpdateSettings fields then follow from offset 40.
  /// </summary>
  internal static unsafe updater.UpdateSettings* poz(updater.UpdateSettings* target, updater.UpdateSettings* source)
  {
    Module1.ppa((updater.TaskSettings*) target, (updater.TaskSettings*) source);
    Module1.wef((eka.types.gf*) ((IntPtr) target + 40), (eka.types.gf*) ((IntPtr) source + 40));
    *(sbyte*) ((IntPtr) target + 56) = *(sbyte*) ((IntPtr) source + 56);
    return target;
  }

  /// <summary>
  /// abxi handles offset 0, then five consecutive single bytes at 32 through 36 are copied
  /// directly.
  /// </summary>
  internal static unsafe updater.TaskSettings* ppa(updater.TaskSettings* target, updater.TaskSettings* source)
  {
    Module1.abxi((eka.types.ei*) target, (eka.types.ei*) source);
    *(sbyte*) ((IntPtr) target + 32) = *(sbyte*) ((IntPtr) source + 32);
    *(sbyte*) ((IntPtr) target + 33) = *(sbyte*) ((IntPtr) source + 33);
    *(sbyte*) ((IntPtr) target + 34) = *(sbyte*) ((IntPtr) source + 34);
    *(sbyte*) ((IntPtr) target + 35) = *(sbyte*) ((IntPtr) source + 35);
    *(sbyte*) ((IntPtr) target + 36) = *(sbyte*) ((IntPtr) source + 36);
    return target;
  }

  /// <summary>
  /// Writes a byte at 0, a wdo member at 4, a byte at 12, a four-byte int at 16, a byte at 20 and a
  /// wel member at 24.
  /// </summary>
  internal static unsafe antimalware.SettingsOverride* ppc(
    antimalware.SettingsOverride* target,
    antimalware.SettingsOverride* source)
  {
    *(sbyte*) target = *(sbyte*) source;
    Module1.wdo((eka.ahx*) ((IntPtr) target + 4), (eka.ahx*) ((IntPtr) source + 4));
    *(sbyte*) ((IntPtr) target + 12) = *(sbyte*) ((IntPtr) source + 12);
    *(int*) ((IntPtr) target + 16) = *(int*) ((IntPtr) source + 16);
    *(sbyte*) ((IntPtr) target + 20) = *(sbyte*) ((IntPtr) source + 20);
    Module1.wel((eka.types.gz*) ((IntPtr) target + 24), (eka.types.gz*) ((IntPtr) source + 24));
    return target;
  }

  /// <summary>
  /// The base ScanObject part goes through ppb, the member at 92 through wdi, and the
  /// SettingsOverride at 376 through ppc, so a change to ScanObjectWithSettings layout means
  /// updating these offsets.
  /// </summary>
  internal static unsafe antimalware.ScanObjectWithSettings* ppd(
    antimalware.ScanObjectWithSettings* target,
    antimalware.ScanObjectWithSettings* source)
  {
    Module1.ppb((antimalware.ScanObject*) target, (antimalware.ScanObject*) source);
    Module1.wdi((eka.alt*) ((IntPtr) target + 92), (eka.alt*) ((IntPtr) source + 92));
    Module1.ppc((antimalware.SettingsOverride*) ((IntPtr) target + 376), (antimalware.SettingsOverride*) ((IntPtr) source + 376));
    return target;
  }

  /// <summary>
  /// poi fills the ProtectionSettings prefix, then the int at 280 and the wdh member at 284 follow
  /// it.
  /// </summary>
  internal static unsafe antimalware.ScanObjects* ppe(antimalware.ScanObjects* target, antimalware.ScanObjects* source)
  {
    Module1.poi((antimalware.ProtectionSettings*) target, (antimalware.ProtectionSettings*) source);
    *(int*) ((IntPtr) target + 280) = *(int*) ((IntPtr) source + 280);
    Module1.wdh((eka.types.bom*) ((IntPtr) target + 284), (eka.types.bom*) ((IntPtr) source + 284));
    return target;
  }

  internal static unsafe void ppf(eka.avk* target) => Module1.wdx((eka.optional_detail.boq*) target);

  /// <summary>
  /// Three abxi members at 0, 32 and 64 are followed by an int at 96, and the next abxi member
  /// starts at 100, just after that int's four bytes.
  /// </summary>
  internal static unsafe antimalware.patch_management.ProductVersionInfo* pph(
    antimalware.patch_management.ProductVersionInfo* target,
    antimalware.patch_management.ProductVersionInfo* source)
  {
    Module1.abxi((eka.types.ei*) target, (eka.types.ei*) source);
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 32), (eka.types.ei*) ((IntPtr) source + 32));
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 64), (eka.types.ei*) ((IntPtr) source + 64));
    *(int*) ((IntPtr) target + 96) = *(int*) ((IntPtr) source + 96);
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 100), (eka.types.ei*) ((IntPtr) source + 100));
    return target;
  }

  internal static unsafe void ppi(eka.avl* target) => Module1.vxl((eka.optional_detail.bmn*) target);

  /// <summary>
  /// Four abxi members, 32 bytes apart, occupy offsets 0 to 127, and abyg takes the member at 128.
  /// </summary>
  internal static unsafe bl.home_device_protection.NetworkDescriptor* ppj(
    bl.home_device_protection.NetworkDescriptor* target,
    bl.home_device_protection.NetworkDescriptor* source)
  {
    Module1.abxi((eka.types.ei*) target, (eka.types.ei*) source);
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 32), (eka.types.ei*) ((IntPtr) source + 32));
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 64), (eka.types.ei*) ((IntPtr) source + 64));
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 96), (eka.types.ei*) ((IntPtr) source + 96));
    Module1.abyg((eka.types.fb*) ((IntPtr) target + 128), (eka.types.fb*) ((IntPtr) source + 128));
    return target;
  }

  /// <summary>
  /// Holds only three abxi members, 32 bytes apart, at offsets 0, 32 and 64.
  /// </summary>
  internal static unsafe antimalware.unwanted_products.ProductVersionInfo* ppk(
    antimalware.unwanted_products.ProductVersionInfo* target,
    antimalware.unwanted_products.ProductVersionInfo* source)
  {
    Module1.abxi((eka.types.ei*) target, (eka.types.ei*) source);
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 32), (eka.types.ei*) ((IntPtr) source + 32));
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 64), (eka.types.ei*) ((IntPtr) source + 64));
    return target;
  }

  /// <summary>
  /// Two single bytes at 0 and 1, then vun at 4 and wel at 20; bytes 2 and 3 are not written.
  /// </summary>
  internal static unsafe ksc_settings_compatibility.ExclusionsSettings.ExcludeNetSettings* ppl(
    ksc_settings_compatibility.ExclusionsSettings.ExcludeNetSettings* target,
    ksc_settings_compatibility.ExclusionsSettings.ExcludeNetSettings* source)
  {
    *(sbyte*) target = *(sbyte*) source;
    *(sbyte*) ((IntPtr) target + 1) = *(sbyte*) ((IntPtr) source + 1);
    Module1.vun((eka.types.blt*) ((IntPtr) target + 4), (eka.types.blt*) ((IntPtr) source + 4));
    Module1.wel((eka.types.gz*) ((IntPtr) target + 20), (eka.types.gz*) ((IntPtr) source + 20));
    return target;
  }

  /// <summary>
  /// ppn covers offsets 0 to 43, since its last field is the int at 40, so the GenericNewsItem
  /// fields begin at 44.
  /// </summary>
  internal static unsafe product_platform.ipm.GenericNewsItem* ppm(
    product_platform.ipm.GenericNewsItem* target,
    product_platform.ipm.GenericNewsItem* source)
  {
    Module1.ppn((product_platform.ipm.RepeatableItem*) target, (product_platform.ipm.RepeatableItem*) source);
    *(int*) ((IntPtr) target + 44) = *(int*) ((IntPtr) source + 44);
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 48), (eka.types.ei*) ((IntPtr) source + 48));
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 80), (eka.types.ei*) ((IntPtr) source + 80));
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 112), (eka.types.ei*) ((IntPtr) source + 112));
    Module1.abxi((eka.types.ei*) ((IntPtr) target + 144), (eka.types.ei*) ((IntPtr) source + 144));
    // After four abxi members from 48 to 175, abyg takes 176, and two flag bytes follow at 208 and
    // 209.
    Module1.abyg((eka.types.fb*) ((IntPtr) target + 176), (eka.types.fb*) ((IntPtr) source + 176));
    *(sbyte*) ((IntPtr) target + 208) = *(sbyte*) ((IntPtr) source + 208);
    *(sbyte*) ((IntPtr) target + 209) = *(sbyte*) ((IntPtr) source + 209);
    return target;
  }

  /// <summary>
  /// abyg at 0, one byte at 32, then two four-byte ints at 36 and 40; bytes 33 to 35 are skipped.
  /// </summary>
  internal static unsafe product_platform.ipm.RepeatableItem* ppn(
    product_platform.ipm.RepeatableItem* target,
    product_platform.ipm.RepeatableItem* source)
  {
    Module1.abyg((eka.types.fb*) target, (eka.types.fb*) source);
    *(sbyte*) ((IntPtr) target + 32) = *(sbyte*) ((IntPtr) source + 32);
    *(int*) ((IntPtr) target + 36) = *(int*) ((IntPtr) source + 36);
    *(int*) ((IntPtr) target + 40) = *(int*) ((IntPtr) source + 40);
    return target;
  }

  /// <summary>
  /// Forwards to vtr with the same address.
  /// </summary>
  internal static unsafe void ppo(eka.avm* target) => Module1.vtr((eka.optional_detail.bld*) target);

  internal static unsafe app_core.settings_manager.MandatoryFields* ppp(
    app_core.settings_manager.MandatoryFields* target,
    app_core.settings_manager.MandatoryFields* source)
  {
    // targetByte walks forward through the target, and each source byte is read at the same
    // distance from it.
    app_core.settings_manager.MandatoryFields* targetByte = target;
    uint bytesLeft = 16;
    // For example, if target is at 1000 and source at 1200, offset is 200, so writing 1000 reads
    // 1200, and writing 1015 reads 1215.
    nint offset = (nint) source - (nint) target;
    // The do-while loop runs its body before testing, and with bytesLeft starting at 16 it runs
    // exactly 16 times, covering offsets 0 to 15.
    do
    {
      *(sbyte*) targetByte = *(sbyte*) (offset + (nint) targetByte);
      targetByte = (app_core.settings_manager.MandatoryFields*) ((IntPtr) targetByte + 1);
      --bytesLeft;
    }
    while (bytesLeft > 0U);
    // The member after the 16 copied bytes goes to wdd rather than being copied byte by byte.
    Module1.wdd((eka.types.boj*) ((IntPtr) target + 16), (eka.types.boj*) ((IntPtr) source + 16));
    return target;
  }

  /// <summary>
  /// Four abyg members 32 bytes apart fill offsets 0 to 127, a flag byte sits at 128, and wef takes
  /// the member at 132.
  /// </summary>
  internal static unsafe protection_statistics.feature_usage.MarketplaceBundleOfferData* ppq(
    protection_statistics.feature_usage.MarketplaceBundleOfferData* target,
    protection_statistics.feature_usage.MarketplaceBundleOfferData* source)
  {
    Module1.abyg((eka.types.fb*) target, (eka.types.fb*) source);
    Module1.abyg((eka.types.fb*) ((IntPtr) target + 32), (eka.types.fb*) ((IntPtr) source + 32));
    Module1.abyg((eka.types.fb*) ((IntPtr) target + 64), (eka.types.fb*) ((IntPtr) source + 64));
    Module1.abyg((eka.types.fb*) ((IntPtr) target + 96), (eka.types.fb*) ((IntPtr) source + 96));
    *(sbyte*) ((IntPtr) target + 128) = *(sbyte*) ((IntPtr) source + 128);
    Module1.wef((eka.types.gf*) ((IntPtr) target + 132), (eka.types.gf*) ((IntPtr) source + 132));
    return target;
  }
}
