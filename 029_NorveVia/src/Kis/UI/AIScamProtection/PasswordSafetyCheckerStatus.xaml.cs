/*
 * Lists the password-safety checker's statuses and gives a helper that returns each status's
 * integer value; NotApplicable is 0 and AllOk is 8.
 */
namespace NorveVia.Kis.UI.AIScamProtection
{
    public enum PasswordSafetyCheckerStatus
    {
        NotApplicable,
        ZalsalioNotInstalled,
        OldZalsalioInstalled,
        Unauthorized,
        UntrustedMyKConnection,
        MyDaldarioDifferent,
        ZalsalioNotUnlocked,
        NoPasswords,
        AllOk,
        // Before the first calculation; negative, as the provider's first trace tests.
        Uninitialized = -1
    }

    public static class PasswordSafetyCheckerStatusExtensions
    {
        /// <summary>
        /// A plain cast, so Uninitialized gives -1.
        /// </summary>
        public static int ToInt(this PasswordSafetyCheckerStatus status) => (int)status;
    }
}
