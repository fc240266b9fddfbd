// Stand-in for the native product's activation code checker, which can't be had here: it recognises
// no code, so every code is classified Unknown and the activation chat treats it as not usable.
using NorveVia.Platform.NativeInterop.Enums.Activation;

namespace NorveVia.Platform.NativeInterop.Activation;

public static class ActivationCodeChecker
{
    public static ActivationCodeCategory ClassifyActivationCode(string activationCode) => ActivationCodeCategory.Unknown;
}
