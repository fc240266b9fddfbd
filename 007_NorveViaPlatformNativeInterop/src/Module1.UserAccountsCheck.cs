using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native entry point of the account-check records that BreachReadData.Breach calls: copies the
/// breach record at the second pointer into the one at the first (bound as a native routine of
/// the product, like the other extern members of Module1).
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void qkg(bl.user_accounts_check.AccountsBreach* p0, bl.user_accounts_check.AccountsBreach* p1);
}
