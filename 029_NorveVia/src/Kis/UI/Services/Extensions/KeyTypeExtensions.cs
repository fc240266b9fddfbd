using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;

namespace NorveVia.Kis.UI.Services.Extensions
{
    /// <summary>
    /// Provides extensions methods for <see cref="KeyType"/> lisense.
    /// </summary>
    public static class KeyTypeExtensions
    {
        /// <summary>
        /// Gets the SaaS license type for the key type.
        /// </summary>
        /// <param name="keyType">The key type.</param>
        /// <returns>The SaaS license type based on the key type.</returns>
        public static string ConvertToSaasLicenseType(this KeyType keyType)
        {
            return $"{GetLicenseType(keyType)}";
        }

        private static string GetLicenseType(KeyType keyType)
        {
            // Both demo kinds count as trial and both yearly kinds as subscription.
            switch (keyType)
            {
                case KeyType.DemoPremium:
                    return "Trial";
                case KeyType.DemoAntiVirus:
                    return "Trial";
                case KeyType.YearlyPremium:
                case KeyType.YearlyAntiVirus:
                    return "Subscription";
                case KeyType.Free:
                    return "Free";
            }

            // Any kind not listed above, including unknown values, is reported as commercial.
            return "Commercial";
        }
    }
}
