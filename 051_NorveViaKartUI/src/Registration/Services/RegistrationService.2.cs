/*
 * Wraps the native registration facade, progress notifications and user-data storage. It turns
 * their result codes into booleans, nullable values or an ActivationResult, and traces failures
 * instead of throwing. Unfinished form data is kept in storage as JSON inside a secure string.
 * StartRegistration returns any saved data without sending the starting notification.
 * FinishRegistration sends the succeeded or failed notification, then deletes the saved data on
 * success or stores the passed data on failure, and SaveUserData stores it on demand. A missing
 * registration form also raises a critical balloon through the notification dispatcher.
 */
using System;
using System.Text.Json;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Notifications;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using RegistrationMessageType = NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons.RegistrationMessageType;

namespace NorveVia.Kart.UI.Registration.Services;

/// <summary>
///  Implements logic required for registration process. Implements <see cref="IRegistrationService"></see>.
/// </summary>
public sealed class RegistrationService : IRegistrationService
{
    /// <summary>
    /// Result code returned when the activation code does not match the product package.
    /// </summary>
    private const ResultCode PackageMismatchResult = unchecked((ResultCode)0x80000046);

    /// <summary>
    /// Result code returned when the activation code data is corrupted.
    /// </summary>
    private const ResultCode CorruptedActivationCodeResult = unchecked((ResultCode)0x8000004A);

    /// <summary>
    /// Result code returned when no user data has been saved.
    /// </summary>
    private const ResultCode NoUserDataSavedResult = unchecked((ResultCode)0x8000004C);

    /// <summary>
    /// Tracer for this class member functions.
    /// </summary>
    private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Registration);

    /// <summary>
    /// <see cref="IRegistrationFacade"></see>  provides registration functionality from plugin.
    /// </summary>
    private readonly IRegistrationFacade _registrationFacade;

    /// <summary>
    /// <see cref="IRegistrationProgressNotifications"></see>  provides registration progress notifications from plugin.
    /// </summary>
    private readonly IRegistrationProgressNotifications _registrationProgressNotifications;

    /// <summary>
    /// <see cref="IRegistrationInfoStorage"></see>  provides user data saving functionality from plugin.
    /// </summary>
    private readonly IRegistrationInfoStorage _registrationInfoStorage;

    /// <summary>
    /// <see cref="INotificationDispatcher"></see>  notificatuion dispatcher.
    /// </summary>
    private readonly INotificationDispatcher _notificationDispatcher;

    /// <summary>
    /// RegistrationService constructor
    /// </summary>
    /// <param name="registrationFacade"></param>
    /// <param name="registrationProgressNotifications"></param>
    /// <param name="registrationInfoStorage"></param>
    /// <param name="notificationDispatcher"></param>
    public RegistrationService(IRegistrationFacade registrationFacade, IRegistrationProgressNotifications registrationProgressNotifications, IRegistrationInfoStorage registrationInfoStorage, INotificationDispatcher notificationDispatcher)
    {
        _registrationFacade = Guard.EnsureArgumentIsNotNull(registrationFacade);
        _registrationProgressNotifications = Guard.EnsureArgumentIsNotNull(registrationProgressNotifications);
        _registrationInfoStorage = Guard.EnsureArgumentIsNotNull(registrationInfoStorage);
        _notificationDispatcher = Guard.EnsureArgumentIsNotNull(notificationDispatcher);
    }

    /// <inheritdoc/>
    public string? GetActivationCode()
    {
        // A failed read returns null, while on success the code is returned exactly as the facade
        // produced it.
        var result = _registrationFacade.GetActivationCode(out var code);

        if (result != ResultCode.sOk)
        {
            _tracer.TraceMethodError($"failed with error: [{result}]");
            return null;
        }

        return code;
    }

    /// <inheritdoc/>
    public ActivationResult ApplyActivationCode(string activationCode)
    {
        var result = _registrationFacade.ApplyActivationCode(activationCode);

        if (result != ResultCode.sOk)
        {
            _tracer.TraceMethodError($"failed with error: [{result}]");
        }

        // Only the two named native codes get specific results; any other non-OK code, including
        // sFalse, maps to GeneralError after being traced above.
        return result switch
        {
            ResultCode.sOk => ActivationResult.Success,
            CorruptedActivationCodeResult => ActivationResult.WrongActivationCode,
            PackageMismatchResult => ActivationResult.IncorrectEdition,
            _ => ActivationResult.GeneralError
        };
    }

    /// <inheritdoc/>
    public bool? IsUserRegistered()
    {
        var result = _registrationFacade.IsRegistered();

        // The result is three-state: sOk means registered, sFalse means not registered, and any
        // other code is an error reported as null. Callers should not read null as false.
        switch (result)
        {
            case ResultCode.sOk:
                return true;
            case ResultCode.sFalse:
                return false;
            default:
                _tracer.TraceMethodError($"failed with error: [{result}]");
                return null;
        }
    }

    /// <inheritdoc/>
    public bool CreateRegistrationCode(string email, out string code)
    {
        var result = _registrationFacade.CreateRegistrationCode(email, out code);
        if (result != ResultCode.sOk)
        {
            _tracer.TraceMethodError($"failed with error: [{result}]");
            // The out value is reset to empty on failure, so callers get an empty string rather
            // than whatever the facade wrote.
            code = string.Empty;
        }
        return result == ResultCode.sOk;
    }

    /// <inheritdoc/>
    public void StartRegistration(out UserData? userData)
    {
        // Data saved from an earlier unfinished attempt short-circuits the start: it is handed
        // back and OnRegistrationStarting is not called.
        var storedUserData = GetUserData();
        if (storedUserData is not null)
        {
            userData = storedUserData;
            return;
        }

        var result = _registrationProgressNotifications.OnRegistrationStarting();
        if (result != ResultCode.sOk)
        {
            _tracer.TraceMethodError($"failed with error: [{result}]");
        }
        // Null here means there was no readable saved data, whether or not the starting
        // notification succeeded.
        userData = null;
    }

    /// <inheritdoc/>
    public void FinishRegistration(WebRegistrationResult registrationResult, UserData? userData)
    {
        _tracer.TraceMethodInfo($"registration result: [{registrationResult}]");
        // Only OK counts as success; every other WebRegistrationResult, FormNotFound included,
        // sends the failed notification.
        var verified = registrationResult == WebRegistrationResult.OK;
        var result = verified ? _registrationProgressNotifications.OnRegistrationFormSendSucceeded() : _registrationProgressNotifications.OnRegistrationFormSendFailed();
        if (result != ResultCode.sOk)
        {
            _tracer.TraceMethodError($"failed with error: [{result}]");
        }

        // Deleting on success keeps the next StartRegistration from returning stale data. Saving
        // on failure makes the next StartRegistration return this data instead of sending the
        // starting notification again.
        if (verified)
        {
            result = _registrationInfoStorage.DeleteValue();
        }
        else if (userData is not null)
        {
            try
            {
                // Serialization and conversion errors are caught and traced, so finishing a
                // registration does not throw from here.
                var json = JsonSerializer.Serialize(userData);
                result = _registrationInfoStorage.SetValue(json.ToSecureString());
            }
            catch (Exception e)
            {
                _tracer.TraceError($"Exception on user data serialization: {e}");
            }
        }
        if (result != ResultCode.sOk)
        {
            _tracer.TraceMethodError($"Call to user data storage failed with result: [{result}]");
        }

        // Only FormNotFound raises a user-visible balloon; other failures surface just through the
        // failed notification and tracing.
        if (registrationResult == WebRegistrationResult.FormNotFound)
        {
            SendRegistrationFailedBalloon(RegistrationMessageType.FailedToGetRegistrationForm);
        }
    }

    /// <inheritdoc/>
    public void SaveUserData(UserData? userData)
    {
        // A null argument is ignored and leaves any previously saved data in place.
        if (userData is null)
        {
            return;
        }
        try
        {
            // Uses the same JSON-in-secure-string format that GetUserData reads back, so the two
            // must change together.
            var json = JsonSerializer.Serialize(userData);
            var result = _registrationInfoStorage.SetValue(json.ToSecureString());
            if (result != ResultCode.sOk)
            {
                _tracer.TraceMethodError($"Call to user data storage failed with result: [{result}]");
            }
        }
        catch (Exception e)
        {
            _tracer.TraceError($"Exception on user data serialization: {e}");
        }
    }

    /// <summary>
    /// Gets user data
    /// from a registration info storage,
    /// returns null if there is no user data saved.
    /// </summary>
    /// <returns></returns>
    private UserData? GetUserData()
    {
        // The no-data code is checked before the generic failure, so an empty store is traced as
        // information rather than as an error; both cases return null.
        var result = _registrationInfoStorage.GetValue(out var secureUserData);
        if (result == NoUserDataSavedResult)
        {
            _tracer.TraceInformation($"No user data saved");
            return null;
        }

        if (result != ResultCode.sOk)
        {
            _tracer.TraceError($"Failed to get user data with result [{result}]");
            return null;
        }

        _tracer.TraceInformation($"User data is present");

        try
        {
            // Malformed JSON throws and is caught below, while a JSON null literal deserializes to
            // null and is handled by the check that follows.
            var userData = JsonSerializer.Deserialize<UserData>(secureUserData.ToSimpleString());
            if (userData is null)
            {
                _tracer.TraceError("Failed to parse user data");
                return null;
            }
            return userData;
        }
        catch (Exception e)
        {
            _tracer.TraceError($"Exception on user data deserialization: {e}");
            return null;
        }
    }

    /// <summary>
    /// Builds a balloon for the given message type and passes it to the dispatcher as a critical
    /// notification with statistics enabled.
    /// </summary>
    private void SendRegistrationFailedBalloon(RegistrationMessageType messageType)
    {
        var registrationBalloon = new RegistrationBalloon()
        {
            MessageType = messageType,
        };

        _notificationDispatcher.ProcessNotification(registrationBalloon, null,
            new BalloonOptions
            {
                NotificationId = registrationBalloon.SerId, //inserting the same ID rewrites the saved notification
                Severity = NotificationSeverity.Critical,
                SendStatistics = true,
                ToastTimeToLive = 604800000 // keep the toast to be shown in the Action Center, 7 days for now
            });
    }
}
