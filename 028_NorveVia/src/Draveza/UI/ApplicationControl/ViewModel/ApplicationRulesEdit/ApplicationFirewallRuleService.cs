/*
 * Turns the stored rule items in the settings into firewall rule view models for one application,
 * and builds that application's list of network rules. GetFirewallRules picks a converter from
 * each item's second resource, the address part, and then adds the first resource's web-service
 * data (ports, direction, protocol) on top. When no address rule came out, it builds a pure
 * web-service rule instead. GetApplicationNetworkRules passes it a filter for the application's
 * network rules, appends default rules made from virtual rules under the network template, and
 * then adjusts their write policy for some restriction groups. Every converter creates the view
 * model, copies the base fields through InitializeApplicationRule, and then fills in its own part.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using NorveVia.Kis.UI.ApplicationControl.Enums;
    using NorveVia.Kis.UI.ApplicationControl.Service;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.ApplicationControl;
    using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// HipsSettings, Resources, Application and RestrictionGroup come from ApplicationRuleService;
    /// Application.Value.Id is read in every conversion, so the application must have a value.
    /// </summary>
    public sealed class ApplicationFirewallRuleService : ApplicationRuleService
    {
        /// <summary>
        /// Rule type of per-application network rules: GetApplicationNetworkRules filters on it and
        /// assigns it to virtual rules whose application id isn't 0.
        /// </summary>
        private const uint NetworkRuleTypeId = 7;
        /// <summary>
        /// Rule type assigned to virtual rules instead when the application id is 0.
        /// </summary>
        private const uint GlobalNetworkRuleTypeId = 4;

        public ApplicationFirewallRuleService(CHipsSettings hipsSettings, HipsResources hipsResources, Application application)
            : base(hipsSettings, hipsResources, application)
        {
        }

        public IEnumerable<ApplicationFirewallRule> GetFirewallRules(Func<CHipsRuleItem, bool> filter)
        {
            // The query is deferred, so the filter and the conversions run again on each
            // enumeration and every pass builds new view model objects. An item that gets no
            // address rule, and whose ResIdEx finds no resource, yields null in the sequence.
            return HipsSettings.vRuleList.Where(filter).Select(
                ruleItem =>
                {
                    ApplicationFirewallWebServiceRule rule = null;

                    // ResIdEx2 selects the address part. Severity data gives a network rule.
                    // IpRange data gives an IP-range rule.
                    if (ruleItem.ResIdEx2 != 0)
                    {
                        var resource2 = Resources.FindResource(ruleItem.ResIdEx2);
                        if (resource2 != null)
                        {
                            if (resource2.Data is Severity)
                            {
                                // The resource found above isn't passed in, so ConvertNetworkRule
                                // looks up ResIdEx2 again.
                                rule = ConvertNetworkRule(ruleItem, null);
                            }
                            else if (resource2.Data is IpRange)
                            {
                                rule = ConvertIpRangeRule(ruleItem, resource2);
                            }
                        }
                    }
                    else
                    {
                        // With ResIdEx2 at 0 there is no address resource, so the rule is built to
                        // match any address.
                        rule = ConvertDefaultNetworkRule(ruleItem);
                    }

                    // WebService Rule
                    var resource = Resources.FindResource(ruleItem.ResIdEx);
                    if (resource != null)
                    {
                        // An address rule also receives the service fields, so one rule item
                        // becomes one view model that carries both parts.
                        if (rule != null)
                        {
                            InitializeWebServiceRule(rule, resource);
                        }
                        else
                        {
                            // No address rule was built, so the item becomes a pure web-service
                            // rule; the resource is passed along to skip a second lookup.
                            return ConvertWebServiceRule(ruleItem, resource);
                        }
                    }

                    return rule;
                });
        }

        public ApplicationFirewallNetworkRule CreateDefaultFirewallNetworkRule()
        {
            // Each call returns a new rule bound to the shared settings and to the current
            // application id.
            return new ApplicationFirewallNetworkRule(this.HipsSettings, this.Application.Value.Id);
        }

        private ApplicationFirewallWebServiceRule ConvertIpRangeRule(CHipsRuleItem ruleItem, Resource resource)
        {
            // Callers may pass the resource to save a lookup; when it is null, it is found again
            // by ResIdEx2.
            if (resource == null)
            {
                resource = Resources.FindResource(ruleItem.ResIdEx2);
            }

            var ipRangeRule = new ApplicationFirewallIpRangeRule(this.HipsSettings, Application.Value.Id);
            InitializeApplicationRule(ipRangeRule, ruleItem);
            InitializeIpRangeRule(ipRangeRule, resource);
            return ipRangeRule;
        }

        private ApplicationFirewallRule ConvertWebServiceRule(CHipsRuleItem ruleItem, Resource resource = null)
        {
            if (resource == null)
            {
                resource = Resources.FindResource(ruleItem.ResIdEx);
            }

            var webServiceRule = new ApplicationFirewallWebServiceRule(this.HipsSettings, Application.Value.Id);
            InitializeApplicationRule(webServiceRule, ruleItem);
            InitializeWebServiceRule(webServiceRule, resource);
            return webServiceRule;
        }

        public ApplicationFirewallNetworkRule ConvertDefaultNetworkRule(CHipsRuleItem ruleItem)
        {
            var networkRule = CreateDefaultFirewallNetworkRule();
            InitializeApplicationRule(networkRule, ruleItem);
            networkRule.AddressType = AddressFilterType.Any;
            networkRule.NetworkTrust = NetworkTrustType.Trusted;
            return networkRule;
        }

        /// <summary>
        /// The useResource2 flag makes ApplicationRule.UpdateInheritedValue look up the parent
        /// access mask by ResourceId2 instead of ResourceId, as long as ResourceId2 isn't 0.
        /// </summary>
        public ApplicationFirewallNetworkRule ConvertNetworkRule(CHipsRuleItem ruleItem, Resource resource = null, bool useResource2 = false)
        {
            if (resource == null)
            {
                resource = Resources.FindResource(ruleItem.ResIdEx2);
            }

            var networkRule = this.CreateDefaultFirewallNetworkRule();
            networkRule.UseResourceId2ForGettingsParentAccesMask = useResource2;
            InitializeApplicationRule(networkRule, ruleItem);
            InitializeNetworkRule(networkRule, resource);
            return networkRule;
        }

        public IEnumerable<ApplicationFirewallRule> GetApplicationNetworkRules()
        {
            // ToList materializes the deferred query, so default rules can be appended and the
            // policy loop below changes the same objects the caller receives.
            var rules = GetFirewallRules(rule => rule.AppIdEx == this.Application.Value.Id && rule.RuleTypeId == NetworkRuleTypeId).ToList();

            // Default rules are added only when the settings hold a resource with this name; its
            // id becomes the first resource of each virtual rule.
            var anyNetworkActivithy = this.HipsSettings.Resource.FindResource("Any network activity");
            if (anyNetworkActivithy != null)
            {
                var template = this.HipsSettings.Resource.FindTemplate(HipsResource.KLNetwork.ToString());

                // Each child of the network template that has a virtual rule for this application
                // is filled in as a network rule, with the child as its address resource.
                foreach (var children in template.Childs)
                {
                    if (this.HipsSettings.TryGetVirtualRule(Application.Value.Id, children.Id, out var virtualRule))
                    {
                        virtualRule.ResIdEx = anyNetworkActivithy.Id;
                        virtualRule.ResIdEx2 = children.Id;
                        virtualRule.AppIdEx = Application.Value.Id;
                        // Application id 0 gets the global rule type 4; any other id gets 7.
                        virtualRule.RuleTypeId = Application.Value.Id != 0 ? NetworkRuleTypeId : GlobalNetworkRuleTypeId;
                        // No resource is passed, so ConvertNetworkRule finds the child by
                        // ResIdEx2; useResource2 makes inheritance for these rules resolve through
                        // the child id.
                        var hipsRule = this.ConvertNetworkRule(virtualRule, useResource2: true);
                        hipsRule.IsDefaultRule = true;
                        rules.Add(hipsRule);
                    }
                }
            }

            foreach (var rule in rules)
            {
                // For the two listed restriction groups, every rule in the list, stored or
                // default, has its write auto-mode policy set to AskToDeny.
                if (this.RestrictionGroup == NorveVia.Platform.NativeInterop.Enums.Hips.RestrictionGroup.OnlyReportForAutorun || this.RestrictionGroup == NorveVia.Platform.NativeInterop.Enums.Hips.RestrictionGroup.default2)
                {
                    rule.WritePermission.AutoModePolicy = AutoModePolicy.AskToDeny;
                }
            }

            return rules;
        }

        private static void InitializeNetworkRule(ApplicationFirewallNetworkRule networkRule, Resource resource)
        {
            // Ids 50 to 52 are cast directly to the trust value, so NetworkTrustType has to use
            // the same numbers; for example, id 51 gives (NetworkTrustType)51 with a Subnet
            // address. Any other id gives a Group address with trust Trusted.
            switch (resource.Id)
            {
                case 50:
                case 51:
                case 52:
                    networkRule.AddressType = AddressFilterType.Subnet;
                    networkRule.NetworkTrust = (NetworkTrustType)(int)resource.Id;
                    break;
                default:
                    networkRule.AddressType = AddressFilterType.Group;
                    networkRule.NetworkTrust = NetworkTrustType.Trusted;
                    break;
            }
        }

        private static void InitializeIpRangeRule(ApplicationFirewallIpRangeRule ipRangeRule, Resource resource)
        {
            // The cast throws for data of another type; the guard then catches a null payload.
            var ipRange = (IpRange)resource.Data;
            Guard.IsNotNull(ipRange, "ipRange", "ipRange");
            ipRangeRule.RemoteHosts = FwAddressListParser.ConvertToString(ipRange.RemoteAddresses);
            ipRangeRule.LocalHosts = FwAddressListParser.ConvertToString(ipRange.LocalAddresses);
        }

        private static void InitializeWebServiceRule(ApplicationFirewallWebServiceRule webServiceRule, Resource resource)
        {
            // Ports become display strings through FormatPorts, while direction and protocol are
            // cast directly from the raw service fields.
            var webService = (WebService)resource.Data;
            Guard.IsNotNull(webService, "webService", "webService");
            webServiceRule.RemotePorts = FormatPorts(webService.RemotePorts);
            webServiceRule.LocalPorts = FormatPorts(webService.LocalPorts);
            webServiceRule.Direction = (NorveVia.Platform.NativeInterop.Enums.Firewall.Direction)webService.Direction;
            webServiceRule.Protocol = (NetworkProtocol)webService.Proto;
            // The ICMP display type is taken from the service only for ICMP, otherwise 0; the
            // ICMPv6 type only for ICMPv6, otherwise the fixed value 128. The display code is read
            // whatever the protocol is.
            webServiceRule.IcmpDisplayType = (Settings.ViewModel.Protection.Firewall.IcmpDisplayType)(webServiceRule.Protocol == NetworkProtocol.ICMP
                ? (int)webService.GetIcmpDisplayType() : 0);
            webServiceRule.IcmpV6Type = (IcmpV6Type)(webServiceRule.Protocol == NetworkProtocol.ICMPv6 ? webService.IcmpType : 128);
            webServiceRule.IcmpDisplayCode = webService.GetIcmpDisplayCode();
        }

        private static string FormatPorts(IEnumerable<FwPort> addresses)
        {
            // A single port is written alone and a range as "low - high", all joined by commas;
            // for example, ranges 80–80 and 1000–2000 give "80,1000 - 2000". An empty list gives
            // an empty string.
            return string.Join(",", addresses.Select(ip => ip.PortLo == ip.PortHi ? ip.PortLo.ToString(CultureInfo.InvariantCulture)
                : $"{ip.PortLo} - {ip.PortHi}"));
        }
    }
}
