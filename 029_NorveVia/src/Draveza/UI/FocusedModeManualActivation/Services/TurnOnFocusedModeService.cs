/*
 * Manually turns on the gaming or do-not-disturb mode for a chosen duration, remembers the last
 * duration per mode in user storage, and reports each successful activation as a UI statistics
 * event. The caller first reads the default with GetDefaultDuration, then saves the chosen
 * duration and activates the mode. Durations are enum values counted in minutes and are converted
 * to milliseconds only when activation is requested.
 */
using System;
using NorveVia.Kis.UI.FocusedMode;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.FocusedModeManualActivation.Services;

/// <summary>Helps work with manual activation of focused modes (gaming mode or do not disturb mode).</summary>
public sealed class TurnOnFocusedModeService : ITurnOnFocusedModeService
{
    private readonly ComponentTracer _tracer;
    private readonly IProductModeForceActivation _productModeForceActivation;
    private readonly IUserPersistenceStorage _userPersistenceStorage;
    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;

    /// <summary>Initializes a new instance of the <see cref="TurnOnFocusedModeService"/> class.</summary>
    /// <param name="productModeForceActivation">Manage ForcedProductMode instances.</param>
    /// <param name="userPersistenceStorage">Provides access to user storage.</param>
    /// <param name="uiEventFactory">The interface to construct UI statistics events.</param>
    /// <param name="uiEventSender">The interface to sending UI statistics events.</param>
    public TurnOnFocusedModeService(IProductModeForceActivation productModeForceActivation, IUserPersistenceStorage userPersistenceStorage,
        KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender)
    {
        _productModeForceActivation = productModeForceActivation.EnsureArgumentIsNotNull();
        _userPersistenceStorage = userPersistenceStorage.EnsureArgumentIsNotNull();
        _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull();
        _uiEventSender = uiEventSender.EnsureArgumentIsNotNull();
        _tracer = ComponentTracer.Get("FocusedModeActivation", this);
    }

    /// <inheritdoc />
    public bool ActivateFocusedModeAndSendStatistic(ForcedProductMode mode, TurnOnFocusedModeDuration duration)
    {
        _tracer.TraceInformation($"Sending request to manually activate {mode} mode for {(uint)duration} minutes.");
        // Converts minutes to milliseconds for the activation call, e.g. 60 minutes becomes 60 *
        // 60 * 1000 = 3,600,000.
        if (_productModeForceActivation.ActivateMode(mode, (uint)duration * 60u * 1000u))
        {
            // The statistics event is built and sent only after activation succeeds, so a failed
            // request reports nothing and returns false.
            var uiEvent = _uiEventFactory.CreateForceProductModeActivationDetailsEvent(mode, duration);
            _uiEventSender.Send(uiEvent);
            return true;
        }

        return false;
    }

    /// <inheritdoc />
    public bool IsFocusedModeActivatedManually(ForcedProductMode mode, out DateTime deactivationTime)
    {
        // A deactivation time is traced only when the result is Ok.
        deactivationTime = DateTime.FromFileTime(0);
        // Any result code other than sOk counts as not activated. The out value comes from this
        // call and replaces the placeholder set above.
        if (_productModeForceActivation.IsModeForceActivated(mode, out deactivationTime) == ResultCode.sOk)
        {
            _tracer.TraceInformation($"{mode} mode is forcibly activated. Deactivation time: {deactivationTime}.");
            return true;
        }

        _tracer.TraceInformation($"{mode} mode is not forcibly activated.");
        return false;
    }

    /// <inheritdoc />
    public TurnOnFocusedModeDuration GetDefaultDuration(ForcedProductMode mode)
    {
        // Only the gaming and do-not-disturb modes have a stored interval; any other mode throws,
        // matching SaveCurrentDuration.
        var currentDuration = mode switch
        {
            ForcedProductMode.Gaming => (uint)_userPersistenceStorage.TurnOnGameModeInterval,
            ForcedProductMode.DoNotDisturb => (uint)_userPersistenceStorage.TurnOnDnDModeInterval,
            _ => throw new UnexpectedValueException(mode)
        };

        // A stored interval that is not a defined enum value, such as an unset or corrupted
        // setting, falls back to 60 minutes instead of producing an undefined duration.
        return (TurnOnFocusedModeDuration)(Enum.IsDefined(typeof(TurnOnFocusedModeDuration), currentDuration) ? currentDuration : 60u);
    }

    /// <inheritdoc />
    public void SaveCurrentDuration(ForcedProductMode mode, TurnOnFocusedModeDuration duration)
    {
        switch (mode)
        {
            case ForcedProductMode.Gaming:
                // Stored as the integer minute count, which GetDefaultDuration later reads back
                // and checks against the enum.
                _userPersistenceStorage.TurnOnGameModeInterval = (int)duration;
                break;
            case ForcedProductMode.DoNotDisturb:
                _userPersistenceStorage.TurnOnDnDModeInterval = (int)duration;
                break;
            default:
                throw new UnexpectedValueException(mode);
        }
    }
}
