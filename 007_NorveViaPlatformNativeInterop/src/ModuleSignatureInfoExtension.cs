/*
 * Adds an extension that asks the native platform library whether a module signature is signed by
 * KL.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;

namespace NorveVia.Platform.NativeInterop
{
public static class ModuleSignatureInfoExtension
{
   unsafe public static bool IsModuleSignedByKL(this ModuleSignatureInfo moduleSignatureInfo)
   {
      // Passes the native struct pointer from GetNativeValue to the Cdecl export and returns its
      // bool unchanged.
      return ExternForIsModuleSignedByKL((app_ctrl.ModuleSignatureInfo *) moduleSignatureInfo.GetNativeValue());
   }

   [DllImport(PlatformDllName.DllName, CallingConvention = CallingConvention.Cdecl)]
   internal static unsafe extern bool ExternForIsModuleSignedByKL(app_ctrl.ModuleSignatureInfo* native_decl_val);
}
}
