// The record copy that the KesPlatform licensing wrappers call through NativeHelpers (CheckLicensesInfo.cs)
// and the Details helpers do not declare. Copying a native record runs its own copy in the native product,
// code of this mixed-mode assembly, declared in Module1.lic3.cs as Module1.KeyInfo.cs declares AssignKeyInfo.
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    internal static unsafe class NativeHelpers
    {
        internal static void CopyCheckLicenseInstanceInfo(kes_platform.licensing.CheckLicenseInstanceInfo* to, kes_platform.licensing.CheckLicenseInstanceInfo* from) =>
            Module1.CopyCheckLicenseInstanceInfo(to, from);
    }
}
