/*
 * Applies a settings object to its controller as a bulk apply, then pushes that controller through
 * an aggregate apply that suppresses the settings-saved notification.
 */
namespace NorveVia.Kis.UI.ParentalControl
{
  using System.Threading;
  using NorveVia.UI.Platform.Services.Settings;
  using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

  internal static class SettingsApplierExtensions
  {
    public static void ApplyWithSupressSettingsSavedNotification<TSettings>(
      this ISettingsApplier settingsApplier,
      ISettings<TSettings> settingsController,
      TSettings settings)
    {
      settingsController.IsBulkApply = true;

      settingsController.Apply(settings);

      // The aggregate holds only this one controller and is given no cancellation token.
      settingsApplier
        .MakeAggregateBuilder()
        .AddSettings(settingsController)
        .SupressSettingsSavedNotification(true)
        .Build()
        .ApplySettingsAsync(CancellationToken.None);
    }
  }
}
