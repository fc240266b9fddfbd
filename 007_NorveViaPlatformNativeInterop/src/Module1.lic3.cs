// Module1 members that lic3's interop files call and no built Module1 part declares.
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// The generated LicenseCheckData wrapper reads its optional day count in the NativeOptionalUInt
    /// spelling; the record is the eka optional uint, read through the optional entry points that
    /// EkaLib.cs declares. An empty optional reads as null.
    internal static unsafe System.Nullable<uint> ReadOptionalUInt(global::NativeLayouts.NativeOptionalUInt* from)
    {
        var slot = (eka.optional_uint32*)from;
        if (IsOptionalEmpty(slot))
        {
            return null;
        }
        return *GetOptionalValue(slot);
    }

    /// Copies a whole native check record into another (MigrationScenarioContext.LicenseToInstall):
    /// native code of this mixed-mode assembly, declared as Module1.KeyInfo.cs declares AssignKeyInfo.
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyCheckInfo(bl.CheckInfo* to, bl.CheckInfo* from);

    /// The KesPlatform licensing records' copies (CheckLicenseInstanceInfo.cs, CheckLicensesInfo.cs): native
    /// code of this mixed-mode assembly, declared as AssignKeyInfo is.
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void pmh(kes_platform.licensing.check_info_t* to, kes_platform.licensing.check_info_t* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void pmi(kes_platform.licensing.application_info_t* to, kes_platform.licensing.application_info_t* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyCheckLicenseInstanceInfo(kes_platform.licensing.CheckLicenseInstanceInfo* to, kes_platform.licensing.CheckLicenseInstanceInfo* from);
}
