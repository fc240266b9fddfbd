using NorveVia.UI.Core.Enums.PasswordValidation;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class NewPasswordViewModelTests
    {
        [Theory]
        [InlineData("", "", PasswordState.Empty)]
        [InlineData("short", "short", PasswordState.NotMatchRules)]
        [InlineData("longenough", "longenougH", PasswordState.DoNotCoincide)]
        [InlineData("longenough", "longenough", PasswordState.Valid)]
        public void StateFollowsTheLengthRuleAndTheConfirmation(string password, string confirmation, PasswordState expected)
        {
            var viewModel = new NewPasswordViewModel { Password = password, PasswordConfirmation = confirmation };

            Assert.Equal(expected, viewModel.PasswordState);
            Assert.Equal(expected == PasswordState.Valid, viewModel.IsPasswordValid);
        }

        [Fact]
        public void AnAccountPasswordAlsoNeedsADigitAndBothCases()
        {
            var viewModel = new NewPasswordViewModel();
            viewModel.PasswordQualitySettings.IsPasswordForUcpAccount = true;
            var changes = 0;
            viewModel.PasswordConfirmedChanged += (sender, args) => changes++;

            viewModel.Password = viewModel.PasswordConfirmation = "longenough";
            Assert.Equal(PasswordState.NotMatchRules, viewModel.PasswordState);

            viewModel.Password = viewModel.PasswordConfirmation = "LongEnough1";
            Assert.Equal(PasswordState.Valid, viewModel.PasswordState);
            Assert.Equal(4, changes);
        }

        [Fact]
        public void SkippedConfirmationIsNotCompared()
        {
            var viewModel = new NewPasswordViewModel { SkipPasswordConfirmation = true, Password = "longenough" };

            Assert.True(viewModel.IsPasswordValid);
        }

        [Fact]
        public void PolicyRulesReplaceTheDefaultLengthRules()
        {
            var viewModel = new NewPasswordViewModel { SkipPasswordConfirmation = true };
            var noSpaces = new PasswordQualityRule(PasswordQualityCategory.NoSpaces, viewModel);
            viewModel.PasswordQualityRules.Add(new PasswordQualityRule(PasswordQualityCategory.HasDigitsOnly, viewModel));
            viewModel.PasswordQualityRules.Add(noSpaces);

            viewModel.Password = "12";
            Assert.True(viewModel.IsPasswordValid);

            viewModel.Password = "1 2";
            Assert.False(viewModel.IsPasswordValid);
            Assert.False(noSpaces.IsMet);

            viewModel.Password = "longenough";
            Assert.False(viewModel.IsPasswordValid);
        }
    }
}
