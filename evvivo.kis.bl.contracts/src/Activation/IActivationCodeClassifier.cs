using NorveVia.Platform.NativeInterop.Enums.Activation;

namespace NorveVia.Kis.BL.Contracts.Activation
{
    /// <summary>
    /// Tells which category an activation code belongs to.
    /// </summary>
    public interface IActivationCodeClassifier
    {
        ActivationCodeCategory ClassifyActivationCode(string activationCode);
    }
}
