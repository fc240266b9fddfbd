extern alias kart;
using System;
using System.Collections.Generic;
using System.Security;
using kart::NorveVia.Kart.UI.Registration.Services;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Notifications;
using NorveVia.UI.Platform.Services;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The registration service over the native facade: each activation code result names its
    /// outcome, the registered state has three values, a failed code request hands back no code,
    /// and the form data kept after a failed send pre-fills the next start (a successful send
    /// deletes it; missing or unreadable data starts afresh).
    /// </summary>
    public class RegistrationServiceTests
    {
        private const ResultCode NoUserDataSaved = unchecked((ResultCode)0x8000004C);

        private sealed class Native : IRegistrationFacade, IRegistrationProgressNotifications, IRegistrationInfoStorage, INotificationDispatcher
        {
            public ResultCode Result;
            public ResultCode StorageResult = NoUserDataSaved;
            public SecureString Stored;
            public readonly List<string> Calls = new();

            public bool IsRegistrationFormCompleted() => false;
            public ResultCode IsRegistered() => Result;
            public ResultCode CreateRegistrationCode(string email, out string code) { code = "partial"; return Result; }
            public ResultCode ApplyActivationCode(string code) => Result;
            public ResultCode GetActivationCode(out string code) { code = null; return Result; }

            public ResultCode OnRegistrationStarting() { Calls.Add("Starting"); return ResultCode.sOk; }
            public ResultCode OnRegistrationFormSendFailed() { Calls.Add("SendFailed"); return ResultCode.sOk; }
            public ResultCode OnRegistrationFormSendSucceeded() { Calls.Add("SendSucceeded"); return ResultCode.sOk; }

            public ResultCode GetValue(out SecureString value) { value = Stored; return StorageResult; }
            public ResultCode SetValue(SecureString value) { Calls.Add("Set"); Stored = value; StorageResult = ResultCode.sOk; return ResultCode.sOk; }
            public ResultCode DeleteValue() { Calls.Add("Delete"); Stored = null; StorageResult = NoUserDataSaved; return ResultCode.sOk; }

            public void ProcessNotification(EkaStruct notification, IUnknownInterface ipmContent, BalloonOptions options) => Calls.Add("Balloon");

            public T QueryInterface<T>() => throw new NotSupportedException();
            public void Dispose() { }

            public RegistrationService Service() => new RegistrationService(this, this, this, this);
        }

        private static SecureString Secure(string text)
        {
            var secure = new SecureString();
            foreach (var c in text)
            {
                secure.AppendChar(c);
            }

            return secure;
        }

        private static readonly UserData Form = new("Ann", "Lee", "ann@example.com", "123");

        [Theory]
        [InlineData(ResultCode.sOk, ActivationResult.Success)]
        [InlineData(unchecked((ResultCode)0x8000004A), ActivationResult.WrongActivationCode)]
        [InlineData(unchecked((ResultCode)0x80000046), ActivationResult.IncorrectEdition)]
        [InlineData(ResultCode.sFalse, ActivationResult.GeneralError)]
        public void EachActivationCodeResultNamesItsOutcome(ResultCode result, ActivationResult expected)
        {
            Assert.Equal(expected, new Native { Result = result }.Service().ApplyActivationCode("CODE"));
        }

        [Theory]
        [InlineData(ResultCode.sOk, true)]
        [InlineData(ResultCode.sFalse, false)]
        [InlineData(ResultCode.eFail, null)]
        public void RegisteredStateIsUnknownOnAnError(ResultCode result, bool? expected)
        {
            Assert.Equal(expected, new Native { Result = result }.Service().IsUserRegistered());
        }

        [Fact]
        public void FailedCodeRequestHandsBackNoCode()
        {
            Assert.False(new Native { Result = ResultCode.eFail }.Service().CreateRegistrationCode("ann@example.com", out var code));
            Assert.Equal(string.Empty, code);
        }

        [Fact]
        public void FailedSendKeepsTheFormForTheNextStartAndSuccessDeletesIt()
        {
            var native = new Native();
            var service = native.Service();

            service.FinishRegistration(WebRegistrationResult.FormSubmitFailed, Form);
            service.StartRegistration(out var prefilled);

            Assert.Equal(Form, prefilled);
            Assert.Equal(new[] { "SendFailed", "Set" }, native.Calls);

            service.FinishRegistration(WebRegistrationResult.OK, Form);
            service.StartRegistration(out var afterSuccess);

            Assert.Null(afterSuccess);
            Assert.Equal(new[] { "SendFailed", "Set", "SendSucceeded", "Delete", "Starting" }, native.Calls);
        }

        [Theory]
        [InlineData(unchecked((int)0x8000004C), "{\"FirstName\":\"Ann\",\"LastName\":\"Lee\",\"Email\":\"a@b.c\",\"Phone\":\"1\"}")]
        [InlineData(unchecked((int)0x8000004B), "{\"FirstName\":\"Ann\",\"LastName\":\"Lee\",\"Email\":\"a@b.c\",\"Phone\":\"1\"}")]
        [InlineData(0, "not json")]
        [InlineData(0, "null")]
        public void MissingOrUnreadableFormDataStartsAfresh(int storageResult, string stored)
        {
            var native = new Native { StorageResult = (ResultCode)storageResult, Stored = Secure(stored) };

            native.Service().StartRegistration(out var userData);

            Assert.Null(userData);
            Assert.Equal(new[] { "Starting" }, native.Calls);
        }
    }
}
