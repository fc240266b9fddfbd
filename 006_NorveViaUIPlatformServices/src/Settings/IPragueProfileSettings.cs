namespace NorveVia.UI.Platform.Services.Settings
{

/// <summary>
/// Settings of one Prague task profile (see <see cref="PragueProfileSettings{TSettings}"/>): read and
/// edited by security level, with changes kept until they are applied or reverted.
/// </summary>
public interface IPragueProfileSettings<TSettings> : ISettingsWithEnabledAndLevelAndDeffered<TSettings>
{
}

} // NorveVia.UI.Platform.Services.Settings
