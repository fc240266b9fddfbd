/*
 * Exposes the intervals of ITimesProvider through the generic mutable parameter storage, keyed by
 * TimeId values passed as Enum. The constructor relays each provider TimeChanged notification to
 * ParameterChanged, and GetParameter returns the looked-up TimeSpan boxed as object.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Storage.Mutable;

namespace NorveVia.UI.Core.Times;

/// <summary>
/// Хранилище интервалов времени
/// </summary>
[RegisterType(LifetimeType.Singleton, typeof(IMutableParameterStorage<TimeId>))]
public sealed class TimesParameterStorage : IMutableParameterStorage<TimeId>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TimesParameterStorage"/> class.
    /// </summary>
    public TimesParameterStorage(ITimesProvider timesProvider)
    {
        _timesProvider = timesProvider
            .EnsureArgumentIsNotNull();

        // The TimeId is passed on as its Enum base, so listeners can compare it with the ids they
        // query through GetParameter.
        _timesProvider.TimeChanged += t =>
            ParameterChanged(t);
    }

    /// <inheritdoc/>
    public event Action<Enum> ParameterChanged = EmptyDelegate.ForAction<Enum>();

    /// <inheritdoc/>
    public object GetParameter(Enum parameterId)
    {
        // An enum of any type other than TimeId fails the guard before the provider lookup runs.
        return _timesProvider.GetTimeSpan(parameterId.EnsureIsInstanceOfType<TimeId>());
    }

    private readonly ITimesProvider _timesProvider;
}
