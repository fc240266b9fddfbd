/*
 * Delegates activation code classification to the native interop ActivationCodeChecker, exposing
 * it through the IActivationCodeClassifier contract so callers depend on an injectable interface
 * instead.
 */
using NorveVia.Kis.BL.Contracts.Activation;
using NorveVia.Platform.NativeInterop.Activation;
using NorveVia.Platform.NativeInterop.Enums.Activation;

namespace NorveVia.Kis.BL.Activation;

public sealed class ActivationCodeClassifier : IActivationCodeClassifier
{
    /// <summary>
    /// Classifies activation code into one of categories.
    /// </summary>
    public ActivationCodeCategory ClassifyActivationCode(string activationCode) => ActivationCodeChecker.ClassifyActivationCode(activationCode);
}
