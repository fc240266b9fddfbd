using NorveVia.Kes.UI.SystemIntegrityMonitor.Services.Validators;
using NorveVia.UI.Platform.Services.Interactivity;
using Xunit;

namespace NorveVia.Tests.Kes
{
    public class SimRegistryKeyNameValidatorsTests
    {
        [Theory]
        [InlineData(@"HKLM\Software\Vendor", RegistryKeyNameValidationError.None)]
        [InlineData(@"hkey_users\S-1-5-18\Software", RegistryKeyNameValidationError.None)]
        [InlineData(@"HKCU\Software", RegistryKeyNameValidationError.IncorrectFormat)]
        [InlineData(@"Software\Vendor", RegistryKeyNameValidationError.IncorrectFormat)]
        [InlineData(" ", RegistryKeyNameValidationError.Empty)]
        [InlineData(null, RegistryKeyNameValidationError.Empty)]
        public void MonitoredKeysMustStartAtAMachineWideHive(string keyName, RegistryKeyNameValidationError expected)
        {
            Assert.Equal(expected, SimRegistryKeyNameValidators.IsValid(keyName));
        }

        [Theory]
        [InlineData(@"HKLM:\Software\Vendor", RegistryKeyNameValidationError.IncorrectFormat)]
        [InlineData(@"HKLM\Software\\Vendor", RegistryKeyNameValidationError.IncorrectFormat)]
        [InlineData(@"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion", RegistryKeyNameValidationError.None)]
        public void WholeKeyNameIsCheckedNotOnlyItsHive(string keyName, RegistryKeyNameValidationError expected)
        {
            Assert.Equal(expected, SimRegistryKeyNameValidators.IsValid(keyName));
        }
    }
}
