/*
 * Entry point that returns a builder for composing settings to be applied together.
 */
namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{

public interface ISettingsApplier
{
    ISettingsAggregateBuilder MakeAggregateBuilder();
}

} // NorveVia.UI.Platform.Services.Settings.AggregatedSettings
