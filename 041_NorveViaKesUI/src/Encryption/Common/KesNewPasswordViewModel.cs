/*
 * Builds a new-password view model whose length limits and rule list come from
 * PasswordComplexitySettings. It replaces the base rule list with a fixed sequence: limits on
 * letter count, a hidden no-spaces rule, then either a digits-only rule or the optional capital,
 * digit and special-symbol rules, and last an allowed-characters rule.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Core.Enums.PasswordValidation;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kes.UI.Encryption.Common
{
  public sealed class KesNewPasswordViewModel : NewPasswordViewModel
  {
    public KesNewPasswordViewModel(PasswordComplexitySettings passwordComplexitySettings)
    {
      PasswordQualitySettings.MinimumPasswordLength = (int)passwordComplexitySettings.MinimalLength;
      PasswordQualitySettings.MaximumPasswordLength = (int)passwordComplexitySettings.MaximalLength;

      // Clear drops any rules the base class set up, so only the rules added below apply.
      PasswordQualityRules.Clear();
      PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.NoMoreXLetters, this));
      // The no-spaces rule is still added, but with IsVisible set to false.
      PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.NoSpaces, this) { IsVisible = false });
      PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.AtLeastXLetters, this));

      // DigitsOnly takes precedence: when it is set, UseCapital, UseDigit and UseSpecialSymbol are
      // never read. For example, DigitsOnly true with UseCapital true adds only HasDigitsOnly
      // between the fixed rules.
      if (passwordComplexitySettings.DigitsOnly)
      {
        PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.HasDigitsOnly, this));
      }
      else
      {
        if (passwordComplexitySettings.UseCapital)
          PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.AtLeastOneUppercase, this));
        if (passwordComplexitySettings.UseDigit)
          PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.AtLeastOneDigit, this));
        if (passwordComplexitySettings.UseSpecialSymbol)
          PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.AtLeastOneSpecialSymbol, this));
      }

      PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.AllowedLettersOnly, this));
    }
  }
}
