/*
 * Kart-specific startup actions. Running them forwards to
 * ShowProductWindowStartupAction.HandleProductIsLoaded, and that action is created lazily on first
 * run.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using NorveVia.Kis.UI.StartActions;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using Prism.Regions;

namespace NorveVia.Kart.UI.StartActions.StartActions;

public sealed class KartStartupActions : StartupActionsBase
{
    /// <summary>
    /// The lazy wrapper delays creating the action, and with it the NeedToStart checks in its
    /// constructor, until RunImp first reads Value.
    /// </summary>
    private readonly Lazy<ShowProductWindowStartupAction> _showProductWindowStartupAction;

    public KartStartupActions(Lazy<ShowProductWindowStartupAction> showProductWindowStartupActionFactory)
    {
        _showProductWindowStartupAction =
            Guard.EnsureArgumentIsNotNull(showProductWindowStartupActionFactory);
    }

    protected override Task RunImp()
    {
        Tracer.TraceInformation("Running kart startup actions");

        // The returned task completes at once when no scenario is scheduled for after product
        // load.
        return _showProductWindowStartupAction.Value.HandleProductIsLoaded();
    }
}
