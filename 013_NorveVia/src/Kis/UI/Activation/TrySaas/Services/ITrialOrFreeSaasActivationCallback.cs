/*
 * Callbacks through which an activation component reports each stage, from not started through
 * requesting code and activating to canceled. The connection error, activation error, machine time
 * and success stages each pass a handler for that outcome.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.Activation.TrySaas.Services;

/// <summary>
/// Callback interface for activation component
/// </summary>
public interface ITrialOrFreeSaasActivationCallback
{
  void OnNotStarted();
  void OnRequestingCode();
  void OnActivating();
  void OnConnectionError(IRequestTierConnectionErrorHandler handler);
  void OnActivationError(IRequestTierErrorHandler handler);
  void OnMachineTimeIsNotSynchronized(IRequestTierMachineTimeNotSynchronizedHandler handler);
  void OnSuccess(IRequestTierSuccessHandler handler);
  void OnCanceled();
}
