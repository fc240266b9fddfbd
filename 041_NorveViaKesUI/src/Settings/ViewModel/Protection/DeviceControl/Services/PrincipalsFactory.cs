/*
 * Builds a well-known principal for the Everyone group by filling its Sid list with the binary
 * form of S-1-1-0.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using static NorveVia.UI.Framework.Extensions.Collections.CollectionExtensions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services
{
    public sealed class PrincipalsFactory
    {
        public Principal CreateEveryOne()
        {
            var result = new Principal
            {
                Type = PrincipalType.WellKnown
            };

            // AddRange fills the Sid collection that the new principal already holds.
            result.Sid.AddRange(PrincipalInfoProvider.StringSidToBinarySid("S-1-1-0"));

            return result;
        }
    }
}
