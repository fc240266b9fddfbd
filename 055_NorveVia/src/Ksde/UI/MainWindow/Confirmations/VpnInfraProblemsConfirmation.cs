using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.Confirmations
{
    /// <summary>
    /// The dashboard notice of a VPN infrastructure problem.
    /// </summary>
    public sealed class VpnInfraProblemsConfirmation : ConfirmationObject
    {
        public VpnInfraProblemsConfirmation(VpnInfraProblemsConfirmationData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));
            Data = data;
        }

        public VpnInfraProblemsConfirmationData Data { get; }
    }
}
