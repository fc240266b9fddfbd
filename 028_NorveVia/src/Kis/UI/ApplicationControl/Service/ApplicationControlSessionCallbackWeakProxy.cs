using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Core.Eka;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

/// <summary>
/// The callback an application-control session holds: it passes each change on to its target
/// through a weak reference, so the session does not keep the target alive. Once the target is
/// gone each change is acknowledged, as DummyCallback does.
/// </summary>
public sealed class ApplicationControlSessionCallbackWeakProxy : CallbackBase, IApplicationControlSessionCallback
{
    private readonly WeakReference<IApplicationControlSessionCallback> _target;

    public ApplicationControlSessionCallbackWeakProxy(WeakReference<IApplicationControlSessionCallback> target)
    {
        _target = target ?? throw new ArgumentNullException(nameof(target));
    }

    public bool OnApplicationsChanged(IList<ApplicationChange> changes) => Forward(t => t.OnApplicationsChanged(changes));

    public bool OnResourcesChanged(IList<ResourceChange> changes) => Forward(t => t.OnResourcesChanged(changes));

    public bool OnRulesChanged(IList<RuleChange> changes) => Forward(t => t.OnRulesChanged(changes));

    public bool OnFirewallRulesChanged(IList<FirewallRuleChange> changes) => Forward(t => t.OnFirewallRulesChanged(changes));

    public bool OnPacketRulesChanged(IList<FirewallPacketRuleChange> changes) => Forward(t => t.OnPacketRulesChanged(changes));

    public bool OnSettingsApplied(int result) => Forward(t => t.OnSettingsApplied(result));

    private bool Forward(Func<IApplicationControlSessionCallback, bool> call) =>
        !_target.TryGetTarget(out var target) || call(target);
}
