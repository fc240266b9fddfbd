/*
 * Pairs an identity provider with whether it can be offered; both must be set at initialization.
 */
namespace NorveVia.UI.Core.Services.SingleSignOn;

public sealed class UiSsoProviderOption {
  public required IdentityProviderId Provider { get; init; }
  public required bool IsAvailable { get; init; }

  public override string ToString() => $"SsoProvider[Id={Provider}, IsAvailable={IsAvailable}]";
}
