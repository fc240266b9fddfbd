/*
 * Turns the registration facade's result codes into plain values for UI callers: a nullable
 * string, a bool, a nullable bool or an ActivationResult, with every non-success code traced. It
 * also runs the web registration flow around user data that is kept between attempts as JSON
 * inside a SecureString in the registration info storage. StartRegistration reads that stored data
 * first and returns it instead of raising the "starting" notification. FinishRegistration reports
 * success or failure to the progress notifications, then deletes the stored data on success or
 * saves the supplied data on failure so the next StartRegistration can return it. A FormNotFound
 * result also raises a balloon.
 */
using System;
using System.Security;
using System.Text.Json;

using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.UIFramework.Variants;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Registration.Services
{
    /// <summary>
    /// Represents a service for managing registration operations.
    /// </summary>
    public sealed class RegistrationService : IRegistrationService
    {
        /// <summary>
        /// Static, so every instance of the service writes to the same Registration trace
        /// component.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Registration);

        /// <summary>
        /// Each dependency is passed through Guard.EnsureArgumentIsNotNull in the constructor, and
        /// the guarded value is what gets stored.
        /// </summary>
        private readonly IRegistrationFacade _registrationFacade;
        private readonly IRegistrationProgressNotifications _registrationProgressNotifications;
        private readonly IRegistrationInfoStorage _registrationInfoStorage;
        private readonly INotificationDispatcher _notificationDispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationService"/> class.
        /// </summary>
        /// <param name="registrationFacade">The registration facade.</param>
        /// <param name="registrationProgressNotifications">The registration progress notifications.</param>
        /// <param name="registrationInfoStorage">The registration info storage.</param>
        /// <param name="notificationDispatcher">The notification dispatcher.</param>
        public RegistrationService(
            IRegistrationFacade registrationFacade,
            IRegistrationProgressNotifications registrationProgressNotifications,
            IRegistrationInfoStorage registrationInfoStorage,
            INotificationDispatcher notificationDispatcher)
        {
            _registrationFacade = Guard.EnsureArgumentIsNotNull(registrationFacade, paramName: nameof(registrationFacade));
            _registrationProgressNotifications = Guard.EnsureArgumentIsNotNull(registrationProgressNotifications, paramName: nameof(registrationProgressNotifications));
            _registrationInfoStorage = Guard.EnsureArgumentIsNotNull(registrationInfoStorage, paramName: nameof(registrationInfoStorage));
            _notificationDispatcher = Guard.EnsureArgumentIsNotNull(notificationDispatcher, paramName: nameof(notificationDispatcher));
        }

        /// <summary>
        /// A null result means the facade call failed; the failing code is only written to the
        /// trace, never returned.
        /// </summary>
        public string? GetActivationCode()
        {
            var result = _registrationFacade.GetActivationCode(out var activationCode);

            if (result != ResultCode.sOk)
            {
                _tracer.TraceMethodError($"failed with error: [{result}]");
                return null;
            }

            return activationCode;
        }

        /// <summary>
        /// Every non-sOk code is traced, including the two that map to specific results below.
        /// </summary>
        public ActivationResult ApplyActivationCode(string? activationCode)
        {
            var result = _registrationFacade.ApplyActivationCode(activationCode);
            if (result != ResultCode.sOk)
            {
                _tracer.TraceMethodError($"failed with error: [{result}]");
            }

            // Only sOk and the two listed activation codes get their own results; any other code,
            // known or not, collapses to GeneralError.
            return result switch
            {
                ResultCode.sOk => ActivationResult.Success,
                ResultCode.EkaAk20ApplyActivationCodeIncorrectEdition => ActivationResult.IncorrectEdition,
                ResultCode.EkaAk20ApplyActivationCodeWrongSignature => ActivationResult.WrongActivationCode,
                _ => ActivationResult.GeneralError,
            };
        }

        /// <summary>
        /// On failure the out value is overwritten with an empty string, so callers never see
        /// whatever the facade wrote into it.
        /// </summary>
        public bool CreateRegistrationCode(string? email, out string code)
        {
            var result = _registrationFacade.CreateRegistrationCode(email, out code);
            if (result != ResultCode.sOk)
            {
                _tracer.TraceMethodError($"failed with error: [{result}]");
                code = string.Empty;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tri-state result: true on sOk, false only for the explicit "user not registered" code,
        /// and null with a traced error for any other code.
        /// </summary>
        public bool? IsUserRegistered()
        {
            var result = _registrationFacade.IsRegistered();
            if (result == ResultCode.sOk)
            {
                return true;
            }

            if (result == ResultCode.EkaR5IsRegisteredUserNotRegistered)
            {
                return false;
            }

            _tracer.TraceMethodError($"failed with error: [{result}]");
            return null;
        }

        /// <summary>
        /// Previously saved user data takes priority: if GetUserData finds any, it is returned and
        /// OnRegistrationStarting is not called at all.
        /// </summary>
        public void StartRegistration(out UserData? userData)
        {
            var mayBeUserData = GetUserData();
            if (mayBeUserData is not null)
            {
                userData = mayBeUserData;
                return;
            }

            // A failed notification is only traced; the caller still gets a null userData and
            // carries on.
            var result = _registrationProgressNotifications.OnRegistrationStarting();
            if (result != ResultCode.sOk)
            {
                _tracer.TraceMethodError($"failed with error: [{result}]");
            }

            userData = null;
        }

        public void FinishRegistration(WebRegistrationResult registrationResult, UserData? userData)
        {
            _tracer.TraceMethodInfo($"registration result: [{registrationResult}]");
            // Only WebRegistrationResult.OK counts as success; FormNotFound and every other value
            // take the failure path.
            var isRegistrationSucceeded = registrationResult == WebRegistrationResult.OK;

            // Exactly one of the two progress notifications is sent, and its result is traced
            // before resultCode is reused for the storage call.
            var resultCode = isRegistrationSucceeded ? _registrationProgressNotifications.OnRegistrationFormSendSucceeded() : _registrationProgressNotifications.OnRegistrationFormSendFailed();
            if (resultCode != ResultCode.sOk)
            {
                _tracer.TraceMethodError($"failed with error: [{resultCode}]");
            }

            // On success the stored data is removed so the next StartRegistration starts empty; on
            // failure the user's input is kept for the next attempt.
            if (isRegistrationSucceeded)
            {
                resultCode = _registrationInfoStorage.DeleteValue();
            }
            else if (userData is not null)
            {
                try
                {
                    // Uses the same JSON shape that GetUserData later deserializes, so the two
                    // must stay in step.
                    var userDataString = JsonSerializer.Serialize(userData);
                    resultCode = _registrationInfoStorage.SetValue(userDataString.ToSecureString());
                }
                catch (Exception ex)
                {
                    _tracer.TraceError($"Exception on user data serialization: {ex}");
                }
            }

            if (resultCode != ResultCode.sOk)
            {
                _tracer.TraceMethodError($"Call to user data storage failed with result: [{resultCode}]");
            }

            // The balloon goes out after the storage step and only for FormNotFound, shown as an
            // internet-error message.
            if (registrationResult == WebRegistrationResult.FormNotFound)
            {
                SendRegistrationFailedBalloon(RegistrationMessageType.RegistrationMessageByInternetError);
            }
        }

        /// <summary>
        /// Null input is ignored. Otherwise the data is stored in the same JSON and SecureString
        /// format that FinishRegistration uses, whatever the registration outcome.
        /// </summary>
        public void SaveUserData(UserData? userData)
        {
            if (userData is null)
            {
                return;
            }

            try
            {
                var userDataString = JsonSerializer.Serialize(userData);
                var resultCode = _registrationInfoStorage.SetValue(userDataString.ToSecureString());

                if (resultCode != ResultCode.sOk)
                {
                    _tracer.TraceMethodError($"Call to user data storage failed with result: [{resultCode}]");
                }
            }
            catch (Exception ex)
            {
                _tracer.TraceError($"Exception on user data serialization: {ex}");
            }
        }

        /// <summary>
        /// EkaRisWrongIndex is read as "nothing saved" and traced as information; any other non-sOk
        /// code is traced as an error. Both give null.
        /// </summary>
        private UserData? GetUserData()
        {
            var result = _registrationInfoStorage.GetValue(out var userData);
            if (result == ResultCode.EkaRisWrongIndex)
            {
                _tracer.TraceInformation("No user data saved");
                return null;
            }

            if (result != ResultCode.sOk)
            {
                _tracer.TraceError($"Failed to get user data with result [{result}]");
                return null;
            }

            _tracer.TraceInformation("User data is present");

            try
            {
                // Deserialize returns null for the JSON literal null and throws for malformed
                // text; both cases end in a null result.
                var registrationData = JsonSerializer.Deserialize<UserData>(userData.ToSimpleString());

                if (registrationData is null)
                {
                    _tracer.TraceError($"Failed to parse user data");
                    return null;
                }

                return registrationData;
            }
            catch (Exception ex)
            {
                _tracer.TraceError($"Exception on user data deserialization: {ex}");
                return null;
            }
        }

        /// <summary>
        /// Severity is NS_Suspicion, statistics sending is on, and the notification id is the
        /// balloon's own SerId.
        /// </summary>
        private void SendRegistrationFailedBalloon(RegistrationMessageType messageType)
        {
            var balloon = new RegistrationBalloon
            {
                MessageType = messageType,
            };

            _notificationDispatcher.ProcessNotification(balloon, null, new BalloonOptions
            {
                NotificationId = balloon.SerId,
                Severity = NotificationSeverity.NS_Suspicion,
                SendStatistics = true,
                ToastTimeToLive = (uint)TimeSpan.FromDays(7).TotalMilliseconds,
            });
        }
    }
}
