using NorveVia.Kis.BL.Common;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Account-binding step for any license reference type. Falling back to entering an activation
    /// code is turned off.
    /// </summary>
    internal sealed class AddLicenseToUcpAccountStep<T> : BaseAddLicenseToUcpAccountStep<T>
        where T : class, ILicenseReference
    {
        protected override bool SwitchToEnterActivationCode()
        {
            // Note: KIS was *not developed* for an add activation code workflow. In this workflow
            // we can't show the activation code dialog. So for a quick fix it was decided to
            // skip this case. If KIS will be support this scenario then by the nature of things we will have
            // to ask license agreement.
            return false;
        }
    }
}
