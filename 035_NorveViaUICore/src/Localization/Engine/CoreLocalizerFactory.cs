/*
 * Makes requests for ICoreStringLocalizer and IStringLocalizer share one cache key, and builds a
 * CoreStringLocalizer for both, chained to a fallback-scope localizer when needed. IImageLocalizer
 * requests get a CoreImageLocalizer, and all other types go to the base factory.
 */
using NorveVia.UI.Core.Localization.Localizers;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
namespace NorveVia.UI.Core.Localization.Engine;

/// <summary>
/// Factory of instances of localizers of text resources.
/// </summary>
/// <remarks>
/// Custom factory allows to create and reuse instances of localizers.
/// </remarks>
public sealed class CoreLocalizerFactory :
    LocalizerFactory
{
    public CoreLocalizerFactory(LocalizerParameterFactory parametersFactory)
        : base(parametersFactory)
    {
    }

    /// <summary>
    /// Mapping ICoreStringLocalizer to IStringLocalizer before building the key makes both
    /// interfaces resolve to the same cached instance for a scope.
    /// </summary>
    protected override LocalizerKey CreateLocalizerKey(string? scope, Type type)
    {
        if (type == typeof(ICoreStringLocalizer))
        {
            type = typeof(IStringLocalizer);
        }
        return base.CreateLocalizerKey(scope, type);
    }

    protected override ILocalizer CreateLocalizer(LocalizerParameters parameters, Type type)
    {
        if (type == typeof(IStringLocalizer) || type == typeof(ICoreStringLocalizer))
        {
            var currentScope = parameters.Scope.Scope;
            var fallbackScope = parameters.Scope.FallbackScope;
            // When a scope equals its fallback, ignoring case, the chain ends here. Otherwise the
            // fallback localizer is resolved through this factory and cast, so it must be a
            // CoreStringLocalizer.
            return currentScope.Equals(fallbackScope, StringComparison.OrdinalIgnoreCase)
                ? new CoreStringLocalizer(parameters)
                : new CoreStringLocalizer(parameters, (CoreStringLocalizer)Resolve(fallbackScope, typeof(IStringLocalizer)));
        }
        if (type == typeof(IImageLocalizer))
        {
            return new CoreImageLocalizer(parameters);
        }

        return base.CreateLocalizer(parameters, type);
    }
}
