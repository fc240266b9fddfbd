using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop;
using NorveVia.UI.Platform.Services.Password;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    public class PasswordVerifierTests
    {
        private sealed class Keeper : IPasswordKeeper
        {
            public bool Accepts, Session;
            public bool IsVerifiedForSession() => Session;
            public void ResetVerifiedForSession() => Session = false;
            public bool CheckPassword(SecureString password, bool rememberForSession) => Accepts;
            public string CalculateHash(SecureString password) => null;
            public T QueryInterface<T>() => default;
        }

        [Fact]
        public void AFailedAttemptClearsAnEarlierSuccessOfThisInstance()
        {
            var keeper = new Keeper { Accepts = true };
            var verifier = new PasswordVerifier(keeper);

            Assert.True(verifier.VerifyPassword(new SecureString()));
            keeper.Accepts = false;
            Assert.False(verifier.VerifyPassword(new SecureString()));
            Assert.False(verifier.IsPasswordVerified);
        }

        [Fact]
        public void ARememberedSessionOutlivesResetVerifiedButNotResetVerifiedForSession()
        {
            var keeper = new Keeper { Session = true };
            var verifier = new PasswordVerifier(keeper);
            var changes = 0;
            verifier.VerifiedStateChanged += (_, _) => changes++;

            verifier.ResetVerified();
            Assert.True(verifier.IsPasswordVerified);
            verifier.ResetVerifiedForSession();
            Assert.False(verifier.IsPasswordVerified);
            Assert.Equal(2, changes);
        }
    }
}
