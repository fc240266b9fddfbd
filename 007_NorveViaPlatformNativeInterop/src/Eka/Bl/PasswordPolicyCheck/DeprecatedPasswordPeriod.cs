/*
 * Password age choices numbered from zero: OneMonth is 0 and Never is 4.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.PasswordPolicyCheck
{
    public enum DeprecatedPasswordPeriod : uint
    {
        OneMonth,
        ThreeMonths,
        SixMonths,
        Year,
        Never,
    }
}
