/*
 * Declares the sink that a session client implements and hands to the factory. Its methods receive
 * batches of change records for applications, resources, rules, firewall rules and packet rules,
 * plus a raw int result when settings are applied. Each method answers with a one-byte bool.
 * Unlike most interfaces here, it does not extend IDisposable.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    [Interface ( Id = 0x76DA2EE4 )]
    public interface IApplicationControlSessionCallback : IUnknownInterface
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnApplicationsChanged ( IList<ApplicationChange> changes );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnResourcesChanged ( IList<ResourceChange> changes );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnRulesChanged ( IList<RuleChange> changes );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnFirewallRulesChanged ( IList<FirewallRuleChange> changes );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnPacketRulesChanged ( IList<FirewallPacketRuleChange> changes );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool OnSettingsApplied ( int result );
    }
}
