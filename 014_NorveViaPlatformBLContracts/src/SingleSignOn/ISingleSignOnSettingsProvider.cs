using NorveVia.UI.Core.Services.SingleSignOn;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <inheritdoc cref="SingleSignOnSettings"/>
public interface ISingleSignOnSettingsProvider
{
    /// <inheritdoc cref="SingleSignOnSettings"/>
    SingleSignOnSettings GetSettings(IdentityProviderId providerId);
}
