using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;

namespace NorveVia.Platform.NativeInterop
{
/// <summary>
/// Validity is decided by native code, not by inspecting the managed fields.
/// </summary>
public static class WisdomOfCrowdsInfoExtensions
{
   /// <summary>
   /// Check is WisdomOfCrowdsInfo struct is valid.
   /// WisdomOfCrowdsInfo is valid whet field Url is not empty.
   /// </summary>
   /// <param name="wisdomOfCrowdsInfo"> initialized structure of info that needs for open web page for wisdom of crowds </param>
   /// <returns> true if input WisdomOfCrowsInfo is valid, false otherwise</returns>
   unsafe public static bool IsValid(this WisdomOfCrowdsInfo wisdomOfCrowdsInfo)
   {
      // The managed struct is reinterpreted as its native layout through GetNativeValue.
      return ExternForWisdomOfCrowsInfoIsValid((app_ctrl.facade.product.ui.WisdomOfCrowdsInfo*) wisdomOfCrowdsInfo.GetNativeValue());
   }

   [DllImport(PlatformDllName.DllName, CallingConvention = CallingConvention.Cdecl)]
   internal static unsafe extern bool ExternForWisdomOfCrowsInfoIsValid(app_ctrl.facade.product.ui.WisdomOfCrowdsInfo * wisdomOfCrowdsInfo);
}
}
