namespace NorveVia.Kis.UI.Services.Settings;

using NorveVia.UI.Core.Agreements;

/// <summary>
/// The handler that the constructor subscribes to the manager's acceptance event.
/// </summary>
public partial class AgreementSettingsController
{
    /// <summary>
    /// A stored acceptance changed: the states that have no pending action now read differently,
    /// so listeners are told that the settings changed.
    /// </summary>
    private void OnAgreementAcceptanceChanged(object sender, AgreementAcceptanceEventArgs e) => RaiseChanged();
}
