using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Views.Quarantine.Model;

namespace NorveVia.UI.Platform.Views.Quarantine.Service
{
    /// <summary>
    /// The quarantine view models' hold on the one QuarantineTaskState that the module registers
    /// with container lifetime, so a restore or delete outlives the view that started it. No file
    /// calls more of it.
    /// </summary>
    public class QuarantineService
    {
        public QuarantineService(QuarantineTaskState quarantineTaskState)
        {
            Guard.ArgumentIsNotNull(quarantineTaskState, null, nameof(quarantineTaskState));

            QuarantineTaskState = quarantineTaskState;
        }

        public QuarantineTaskState QuarantineTaskState { get; }
    }
}
