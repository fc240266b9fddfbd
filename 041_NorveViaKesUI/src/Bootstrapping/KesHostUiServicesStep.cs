/*
 * Host UI services bootstrap step whose Run override does nothing when invoked.
 */
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kes.UI.Bootstrapping
{
    public sealed class KesHostUiServicesStep : HostUiServicesStepBase
    {
        #region Overrides of HostUiServicesStepBase

        protected override void Run()
        {
        }

        #endregion

    }
}
