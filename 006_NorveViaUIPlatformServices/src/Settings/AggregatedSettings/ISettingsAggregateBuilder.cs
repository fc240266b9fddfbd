/*
 * A fluent builder whose setters each return the builder, so sources, callbacks for applied or
 * cancelled outcomes, and the notification flag can be chained before Build yields the aggregate.
 */
using System;

namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{

public interface ISettingsAggregateBuilder
{
    ISettingsAggregateBuilder AddSettings(ISettingsSource settingsSource);
    ISettingsAggregateBuilder OnSettingsApplied(Action action);
    ISettingsAggregateBuilder OnSettingsCancelled(Action action);
    ISettingsAggregateBuilder SupressSettingsSavedNotification(bool supressNotification);
    ISettingsAggregate Build();
}

} // NorveVia.UI.Platform.Services.Settings.AggregatedSettings
