// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.user_accounts_check
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountsBreach
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BreachReadData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedCompromisedAccountData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRefreshAccountBreachesListener
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IUserAccountsCheckListener
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Login
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MultipleUserAccountsCompromisedNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MultipleUserAccountsCompromisedOnMultipleSitesNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MultipleUserAccountsCompromisedOnOneSiteNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NoBreachesDetectedNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserAccountCompromisedOnMultipleSitesDetectedDuringLoggingInNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserAccountCompromisedOnMultipleSitesNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserAccountCompromisedOnOneSiteDetectedDuringLoggingInNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserAccountCompromisedOnOneSiteNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserAccountCompromisedPromoNotification
    {
    }
}
