/*
 * Implements IPasswordViewModelFactory by tracing the given complexity settings and then returning
 * a new KesNewPasswordViewModel built from them on each call.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.UI.Services.Password;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kes.UI.Encryption.Common
{
  public sealed class PasswordViewModelFactory : IPasswordViewModelFactory
  {
    private static readonly ComponentTracer Trace = ComponentTracer.Get("EncryptedArchive");

    public NewPasswordViewModel CreatePasswordViewModel(PasswordComplexitySettings passwordComplexitySettings)
    {
      // The trace line lists MinimalLength and the four option flags, and the view model type name
      // is inserted as a literal string.
      Trace.TraceInformation($"Creating {"KesNewPasswordViewModel"} with passwordComplexitySettings: MinimalLength={passwordComplexitySettings.MinimalLength}; DigitsOnly={(passwordComplexitySettings.DigitsOnly)}; UseCapital={(passwordComplexitySettings.UseCapital)}; UseDigit={(passwordComplexitySettings.UseDigit)}; UseSpecialSymbol={(passwordComplexitySettings.UseSpecialSymbol)};");
      return new KesNewPasswordViewModel(passwordComplexitySettings);
    }
  }
}
