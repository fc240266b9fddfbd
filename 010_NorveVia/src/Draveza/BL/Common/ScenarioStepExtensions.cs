/*
 * Fluent helpers that wrap a scenario step in adapter steps that consume a typed argument through
 * a handler or supply one from a factory.
 */
using System;

using NorveVia.Kis.BL.Contracts;

namespace NorveVia.Kis.BL.Common;

public static class ScenarioStepExtensions
{
    public static IScenarioStep<TArg> UnsetParameter<TArg>(this IScenarioStep step, Action<TArg> argumentHandler) => new UnsetParameterStep<TArg>(step, argumentHandler);

    public static IScenarioStep SetParameter<TArg>(this IScenarioStep<TArg> step, Func<TArg> argumentFactory) => new SetParameterStep<TArg>(step, argumentFactory);

    /// <summary>
    /// The result accepts TFrom, and the converter turns it into the TTo that the wrapped step
    /// expects.
    /// </summary>
    public static IScenarioStep<TFrom> ConvertParameter<TFrom, TTo>(this IScenarioStep<TTo> step, Func<TFrom, TTo> converter) => new ConvertParameterStep<TFrom, TTo>(step, converter);
}
