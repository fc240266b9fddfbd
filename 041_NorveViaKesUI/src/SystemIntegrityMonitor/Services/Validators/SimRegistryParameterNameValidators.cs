using NorveVia.UI.Platform.Services.Interactivity;
using System;

namespace NorveVia.Kes.UI.SystemIntegrityMonitor.Services.Validators
{
    public static class SimRegistryParameterNameValidators
    {
        public static Func<string, RegistryParameterNameValidationError> IsValid = IsValidParameterName;

        private static RegistryParameterNameValidationError IsValidParameterName(
          string parameterName)
        {
            // Every value name, including null or blank, yields None, so this check never
            // rejects input.
            return RegistryParameterNameValidationError.None;
        }
    }
}
