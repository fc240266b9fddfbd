/*
 * Holds one application firewall rule as editable, validated view-model state and converts it to
 * and from the facade FirewallRule and its PacketMatchSpecification. New rules come from the
 * CreateNewRule factories through the private constructor, and existing rules come through the
 * public constructor, which reads the facade rule with ConvertFromFacadeFirewallRule. Host and
 * port strings, and the name, are validated in their setters on each assignment.
 * GetFacadeFirewallRule rebuilds a facade rule from the current fields and the AppliesToAll flags.
 * Permission changes from the context menu rebuild that rule, adjust its action, log and
 * inheritance, and send it straight to the session.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Enums.Firewall;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.UI.Settings.ViewModel.Firewall;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

using Direction = NorveVia.Platform.NativeInterop.Enums.Firewall.Direction;
using NetworkProtocol = NorveVia.Kis.UI.Services.NetworkProtocol;
using IcmpDisplayCode = NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall.IcmpDisplayCode;
using IcmpDisplayType = NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall.IcmpDisplayType;
using IcmpV6Type = NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall.IcmpV6Type;
using FwAddressType = NorveVia.Kis.UI.Services.ApplicationControl.FwAddressType;
using Application = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application;
using FacadeDirection = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Direction;
using FacadeNetworkProtocol = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.NetworkProtocol;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    /// <summary>
    /// Also serves as the IFirewallRuleParametersProvider that its own FirewallRuleValidator reads,
    /// and as the listener that WritePermission notifies.
    /// </summary>
    public sealed class ApplicationFirewallRuleOverFacade : BaseViewModel, IPermissionChangedEventListener, IFirewallRuleParametersProvider
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("ApplicationControl");

        /// <summary>
        /// Set only in ConvertFromFacadeFirewallRule and read only through IsInherited(), so a rule
        /// made by a factory reports false.
        /// </summary>
        private bool _isInherited;

        private bool _enabled;
        private string _name;
        private string _remoteHosts;
        private string _remotePorts;
        private string _localPorts;
        private string _localHosts;
        private PortListValidationError _remotePortListValidationError;
        private PortListValidationError _localPortListValidationError;
        private IcmpDisplayType _icmpDisplayType;
        private IcmpDisplayCode _icmpDisplayCode;

        /// <summary>
        /// The validity flags start true, so a new instance counts as valid until a setter finds
        /// otherwise; the private constructor writes _name directly and never clears them.
        /// </summary>
        private bool _isNameValid = true;
        private bool _isRemoteHostListValid = true;
        private bool _isLocalHostListValid = true;
        private NameValidationError _nameValidationError;

        /// <summary>
        /// Rules of the same application, whose names IsExistingRulesName checks for duplicates; it
        /// may be null, and that check then finds none.
        /// </summary>
        private readonly ReadOnlyCollection<NamedFirewallRule> _existingRulesNames;

        private readonly IApplicationControlSession _applicationControlSession;

        private readonly FirewallRuleValidator _firewallRuleValidator;

        /// <summary>
        /// Shared by the CreateNewRule factories; WritePermission is not assigned here and stays
        /// null unless a caller sets it. existingNames must be non-null because it is enumerated to
        /// generate the default name.
        /// </summary>
        private ApplicationFirewallRuleOverFacade(IApplicationControlSession applicationControlSession, ulong applicationId, string applicationName, ReadOnlyCollection<NamedFirewallRule> existingNames)
        {
            Guard.ArgumentIsNotNull(applicationControlSession);

            _applicationControlSession = applicationControlSession;

            ApplicationId = applicationId;
            ApplicationName = applicationName;
            IsGroup = GetGroupStatus(applicationControlSession, applicationId);
            _existingRulesNames = existingNames;

            // Writes the field, not Name, so no name validation or change notification runs for
            // the generated default.
            _name = DefaultFirewallRuleNameGenerator.Generate(existingNames.Select(r => r.Name).ToList());
            Enabled = true;
            NetworkTrust = NetworkTrustType.Trusted;

            // Created last, once the fields it reads are in place; it is given this instance as
            // its parameter provider.
            _firewallRuleValidator = new FirewallRuleValidator(this);
        }

        /// <summary>
        /// Object-initializer values go through the setters after the constructor, so the copied
        /// hosts and ports are validated at once. A connection port of 0 becomes an empty string,
        /// and 443 becomes "443". Because ports and addresses are flagged AppliesToAll,
        /// GetFacadeFirewallRule ignores those copied strings until the flags are cleared, and only
        /// direction and protocol narrow the rule.
        /// </summary>
        public static ApplicationFirewallRuleOverFacade CreateNewRule(IApplicationControlSession applicationControlSession, ConnectionViewModel connectionViewModel)
        {
            ulong applicationId = connectionViewModel.Application.ApplicationId;
            string applicationName = connectionViewModel.Application.ApplicationName;

            IList<FirewallRule> applicationRules = applicationControlSession.GetRulesByApplicationId(applicationId);
            List<NamedFirewallRule> rules = applicationRules.Select(
                rule => new NamedFirewallRule { Id = rule.Id, Name = rule.Name })
            .ToList();

            var res = new ApplicationFirewallRuleOverFacade(applicationControlSession, applicationId, applicationName, new ReadOnlyCollection<NamedFirewallRule>(rules))
            {
                Direction = connectionViewModel.Direction,
                Protocol = connectionViewModel.Protocol,
                LocalHosts = connectionViewModel.LocalIp,
                RemoteHosts = connectionViewModel.RemoteIp,
                LocalPorts = connectionViewModel.LocalPort == 0 ? string.Empty : connectionViewModel.LocalPort.ToString(),
                RemotePorts = connectionViewModel.RemotePort == 0 ? string.Empty : connectionViewModel.RemotePort.ToString(),
                AddressType = AddressFilterType.Group,

                AppliesToAllRemotePorts = true,
                AppliesToAllAddresses = true,
                AppliesToAllProtocols = false,
                AppliesToAllLocalPorts = true,
                AppliesToAllDirections = false
            };
            return res;
        }

        /// <summary>
        /// Same setup as the connection overload without copying any traffic details: ports and
        /// addresses match everything and direction starts at Direction.Default.
        /// </summary>
        public static ApplicationFirewallRuleOverFacade CreateNewRule(IApplicationControlSession applicationControlSession, ulong applicationId, string applicationName)
        {
            IList<FirewallRule> applicationRules = applicationControlSession.GetRulesByApplicationId(applicationId);
            List<NamedFirewallRule> rules = applicationRules.Select(
                    rule => new NamedFirewallRule { Id = rule.Id, Name = rule.Name })
                .ToList();

            var rule = new ApplicationFirewallRuleOverFacade(applicationControlSession, applicationId, applicationName,
                new ReadOnlyCollection<NamedFirewallRule>(rules))
            {
                Direction = Direction.Default,
                AppliesToAllDirections = false,
                AppliesToAllLocalPorts = true,
                AppliesToAllProtocols = false,

                AppliesToAllAddresses = true,
                AppliesToAllRemotePorts = true,
            };
            return rule;
        }

        /// <summary>
        /// Does not query the session; the caller supplies the existing names. Every AppliesToAll
        /// flag keeps its default of false, so GetFacadeFirewallRule uses the host and port strings
        /// as entered.
        /// </summary>
        public static ApplicationFirewallRuleOverFacade CreateNewRule(ulong applicationId, IApplicationControlSession applicationControlSession, ReadOnlyCollection<NamedFirewallRule> existingNames, string applicationName = "")
        {
            return new ApplicationFirewallRuleOverFacade(applicationControlSession, applicationId, applicationName, existingNames)
            {
                Direction = Direction.Default,
            };
        }

        /// <summary>
        /// Opens an existing rule. NetworkTrust starts as Public and keeps that value only when the
        /// stored rule uses an IP set, since ExportIpRangeToRule sets it for the other address
        /// types.
        /// </summary>
        public ApplicationFirewallRuleOverFacade(IApplicationControlSession applicationControlSession, FirewallRule rule, ReadOnlyCollection<NamedFirewallRule> existingNames)
        {
            Guard.ArgumentIsNotNull(rule);
            Guard.ArgumentIsNotNull(applicationControlSession);

            NetworkTrust = NetworkTrustType.Public;
            // Runs before _existingRulesNames is assigned, so the Name validation it triggers
            // finds no duplicates; the set that follows takes effect for later Name assignments.
            ConvertFromFacadeFirewallRule(rule);

            _existingRulesNames = existingNames;

            _applicationControlSession = applicationControlSession;

            // Must follow the conversion, which is where ApplicationId is filled in.
            IsGroup = GetGroupStatus(applicationControlSession, ApplicationId);

            // WritePermission was just created by the conversion, so this subscription is what
            // routes its changes to ProcessPermissionChanged.
            WritePermission.SubscribeToPermissionChanged(this);

            _firewallRuleValidator = new FirewallRuleValidator(this);
        }

        /// <summary>
        /// Takes the current AccessMask as the base, applies the change to get a new mask, then
        /// reads inheritance, logging and the action from that mask. The rule sent is otherwise
        /// rebuilt from the current fields, so unsaved edits to ports, hosts or name are sent too.
        /// CheckResult is given a label for the session call.
        /// </summary>
        void IPermissionChangedEventListener.ProcessPermissionChanged(AppPermissionContextMenuViewModel sender, PermissionChange permissionChange)
        {
            Guard.ArgumentIsNotNull(sender);

            AppPermissionContextMenuViewModel appPermission = sender;

            uint eventChangeMask = ApplicationFirewallRuleTypeConverters.ConvertPermissionToMask(appPermission, permissionChange, AccessMask);

            FirewallRule applicationPermission = GetFacadeFirewallRule();

            applicationPermission.IsInherited = appPermission.AccessRuleMask.IsInherited(eventChangeMask);
            applicationPermission.WriteLog = appPermission.AccessRuleMask.IsReporingEnabled(eventChangeMask);

            ApplicationRuleActionPermissionType appRulePermission = appPermission.AccessRuleMask.PermissionType(eventChangeMask);
            applicationPermission.Action = ApplicationFirewallRuleTypeConverters.ConvertPermissionTypeToRuleAction(appRulePermission);

            Trace.TraceInformation($"Update firewall rule Id = {applicationPermission.Id} from {nameof(IPermissionChangedEventListener.ProcessPermissionChanged)}");
            _applicationControlSession.UpdateFirewallRule(applicationPermission).CheckResult("UpdateFirewallRule from ProcessPermissionChanged");
        }

        /// <summary>
        /// When an AppliesToAll flag is true, GetFacadeFirewallRule ignores the matching field.
        /// These auto-properties raise no change notification.
        /// </summary>
        public bool AppliesToAllProtocols { get; set; }

        public bool AppliesToAllDirections { get; set; }

        public bool AppliesToAllAddresses { get; set; }

        public bool AppliesToAllLocalPorts { get; set; }

        public bool AppliesToAllRemotePorts { get; set; }

        public PermissionViewModel WritePermission { get; set; }

        public string ApplicationName { get; set; }

        /// <summary>
        /// The value is stored before ValidateName runs, because validation reads Name; the error
        /// is set first and IsNameValid is then derived from it.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                _name = value;

                NameValidationError = ValidateName();
                Trace.TraceInformation($"NameValidationError: {NameValidationError}");

                IsNameValid = NameValidationError == NameValidationError.None;

                RaisePropertyChanged(nameof(Name));
            }
        }

        public bool IsInherited()
        {
            return _isInherited;
        }

        /// <summary>
        /// The combined permission bit mask set by ConvertFromFacadeFirewallRule;
        /// ProcessPermissionChanged uses it as the starting mask.
        /// </summary>
        public uint AccessMask { get; set; }

        public bool IsDefaultRule { get; set; }

        /// <summary>
        /// Cast directly to and from RuleAction, so the numeric values of the two enums must match.
        /// </summary>
        public HipsRuleFlags Permission { get; set; }

        /// <summary>
        /// Undefined also stands for the facade's All protocol when a stored rule is read.
        /// </summary>
        public NetworkProtocol Protocol { get; set; }

        public Direction Direction { get; set; }

        /// <summary>
        /// The raw text is kept even when invalid; only IsRemoteHostListValid records the result.
        /// </summary>
        public string RemoteHosts
        {
            get => _remoteHosts;
            set
            {
                _remoteHosts = value;
                IsRemoteHostListValid = FwAddressListParser.IsValidFwAddressList(_remoteHosts, FwAddressType.Remote);
                RaisePropertyChanged(nameof(RemoteHosts));
            }
        }

        /// <summary>
        /// Stored as typed; the parse is used only to set RemotePortListValidationError.
        /// </summary>
        public string RemotePorts
        {
            get => _remotePorts;
            set
            {
                _remotePorts = value;
                RemotePortListValidationError = ValidatePortList(_remotePorts);
                RaisePropertyChanged(nameof(RemotePorts));
            }
        }

        public string LocalHosts
        {
            get => _localHosts;
            set
            {
                _localHosts = value;
                IsLocalHostListValid = FwAddressListParser.IsValidFwAddressList(_localHosts, FwAddressType.Local);
                RaisePropertyChanged(nameof(LocalHosts));
            }
        }

        public string LocalPorts
        {
            get => _localPorts;
            set
            {
                _localPorts = value;
                LocalPortListValidationError = ValidatePortList(_localPorts);
                RaisePropertyChanged(nameof(LocalPorts));
            }
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
                RaisePropertyChanged(nameof(Enabled));
            }
        }

        public bool LogEnabled { get; set; }

        public uint RuleId { get; set; }

        public ulong ApplicationId { get; set; }

        /// <summary>
        /// Looked up once in the constructor and false if the session lookup fails.
        /// </summary>
        public bool IsGroup { get; }

        public IcmpDisplayType IcmpDisplayType
        {
            get => _icmpDisplayType;
            set
            {
                _icmpDisplayType = value;
                RaisePropertyChanged(nameof(IcmpDisplayType));
            }
        }

        /// <summary>
        /// Unlike IcmpDisplayType, this raises no change notification; it is used only when
        /// Protocol is ICMPv6.
        /// </summary>
        public IcmpV6Type IcmpV6Type { get; set; }

        /// <summary>
        /// Used for both ICMP and ICMPv6; Any turns off code matching.
        /// </summary>
        public IcmpDisplayCode IcmpDisplayCode
        {
            get => _icmpDisplayCode;
            set
            {
                _icmpDisplayCode = value;
                RaisePropertyChanged(nameof(IcmpDisplayCode));
            }
        }

        public AddressFilterType AddressType { get; set; }

        /// <summary>
        /// Cast to SubnetType when the rule filters by subnet, so the two enums must share values.
        /// </summary>
        public NetworkTrustType NetworkTrust { get; set; }

        /// <summary>
        /// MemberwiseClone copies field references, so the copy shares WritePermission, the names
        /// collection and _firewallRuleValidator, which was constructed with the source instance.
        /// </summary>
        public ApplicationFirewallRuleOverFacade ShallowCopy()
        {
            return (ApplicationFirewallRuleOverFacade)MemberwiseClone();
        }

        /// <summary>
        /// Parsed from LocalPorts on every read; nothing is cached.
        /// </summary>
        public IEnumerable<FwPort> LocalPortsCollection
        {
            get
            {
                return FwPortListParser.TryParseFwPortList(LocalPorts);
            }
        }

        public IEnumerable<FwPort> RemotePortsCollection
        {
            get
            {
                return FwPortListParser.TryParseFwPortList(RemotePorts);
            }
        }

        public bool IsNameValid
        {
            get => _isNameValid;
            set
            {
                _isNameValid = value;
                RaisePropertyChanged(nameof(IsNameValid));
            }
        }

        public NameValidationError NameValidationError
        {
            get => _nameValidationError;
            set
            {
                _nameValidationError = value;
                RaisePropertyChanged(nameof(NameValidationError));
            }
        }

        public bool IsRemoteHostListValid
        {
            get => _isRemoteHostListValid;
            set
            {
                _isRemoteHostListValid = value;
                RaisePropertyChanged(nameof(IsRemoteHostListValid));
            }
        }

        public PortListValidationError RemotePortListValidationError
        {
            get => _remotePortListValidationError;
            set
            {
                _remotePortListValidationError = value;
                RaisePropertyChanged(nameof(RemotePortListValidationError));
            }
        }

        public bool IsLocalHostListValid
        {
            get => _isLocalHostListValid;
            set
            {
                _isLocalHostListValid = value;
                RaisePropertyChanged(nameof(IsLocalHostListValid));
            }
        }

        public PortListValidationError LocalPortListValidationError
        {
            get => _localPortListValidationError;
            set
            {
                _localPortListValidationError = value;
                RaisePropertyChanged(nameof(LocalPortListValidationError));
            }
        }

        /// <summary>
        /// A null argument falls back to AddressType, so a caller can check validity against
        /// another address mode without changing the field.
        /// </summary>
        public bool IsValid(AddressFilterType? customAddressType)
        {
            return _firewallRuleValidator.IsValid(customAddressType ?? AddressType);
        }

        /// <summary>
        /// Builds the facade rule from the current state, replaces only its specification, and
        /// reads it back, so id, name, action and log are kept while ports, direction, protocol and
        /// addresses come from spec. The read-back also replaces WritePermission and leaves the
        /// AppliesToAll flags as they were. The method always returns true.
        /// </summary>
        public bool TrySetTemplate(PacketMatchSpecification spec)
        {
            Guard.ArgumentIsNotNull(spec);
            FirewallRule rule = GetFacadeFirewallRule();
            rule.Specification = spec;
            ConvertFromFacadeFirewallRule(rule);
            RaiseAllPropertiesChanged();
            return true;
        }

        private void ParseAddresses(string addressesString, IList<Address> addresses)
        {
            if (string.IsNullOrWhiteSpace(addressesString))
            {
                addresses.Clear();
                return;
            }

            IEnumerable<string> addrs = addressesString.Split(',').Select(x => x.Trim()).Distinct();

            foreach (string ip in addrs)
            {
                var address = new Address
                {
                    Type = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.AddressType.Symbolic,
                    AddressProperty = ip
                };
                addresses.Add(address);
            }
        }

        /// <summary>
        /// Builds a new rule on each call. The id, name, action and log come from the fields, and
        /// the specification starts empty, so a field flagged AppliesToAll contributes nothing.
        /// </summary>
        public FirewallRule GetFacadeFirewallRule()
        {
            Trace.TraceInformation($"Get firewall rule {Name} with id {RuleId}");
            var rule = new FirewallRule
            {
                Id = RuleId,
                Name = Name,
                Action = (RuleAction)Permission,
                WriteLog = LogEnabled,
                ApplicationId = ApplicationId
            };
            var packSpec = new PacketMatchSpecification();

            // Each parsed FwPort becomes one PortRange; a single port has PortLo equal to PortHi.
            if (!AppliesToAllRemotePorts)
            {
                packSpec.RemotePorts.AddRange(FwPortListParser.TryParseFwPortList(RemotePorts).Select(port => new PortRange { PortHi = port.PortHi, PortLo = port.PortLo }));
            }

            if (!AppliesToAllLocalPorts)
            {
                packSpec.LocalPorts.AddRange(FwPortListParser.TryParseFwPortList(LocalPorts).Select(port => new PortRange { PortHi = port.PortHi, PortLo = port.PortLo }));
            }

            // Direction.Default stands for every direction.
            packSpec.Direction = (FacadeDirection)(AppliesToAllDirections ? Direction.Default : Direction);

            if (AppliesToAllProtocols)
            {
                packSpec.Protocol = FacadeNetworkProtocol.All;
            }
            else
            {
                packSpec.Protocol = (FacadeNetworkProtocol)(Protocol == NetworkProtocol.Undefined ? NetworkProtocol.Undefined : Protocol);
                // Only the type field of the selected ICMP version is set; the other keeps its
                // default.
                if (Protocol == NetworkProtocol.ICMP || Protocol == NetworkProtocol.ICMPv6)
                {
                    if (Protocol == NetworkProtocol.ICMP)
                    {
                        packSpec.IcmpType = GetFacadeIcmpType(IcmpDisplayType);
                    }
                    else
                    {
                        packSpec.Icmpv6Type = GetFacadeIcmpv6Type(IcmpV6Type);
                    }

                    // The ICMP code is shared by ICMP and ICMPv6. Any means no code is
                    // matched, and IcmpCode then keeps its default value.
                    packSpec.UseIcmpCode = IcmpDisplayCode != IcmpDisplayCode.Any;
                    if (packSpec.UseIcmpCode)
                    {
                        packSpec.IcmpCode = IcmpDisplayCode.ToIcmpCode();
                    }
                }
            }

            // Address choice: AppliesToAllAddresses gives Any, Subnet gives a subnet of the
            // NetworkTrust kind, Any with both host strings blank gives Any, and everything else
            // gives an IpSet.
            if (AppliesToAllAddresses)
            {
                packSpec.AddressType = Addresses.Any;
            }
            else
            {
                if (AddressType == AddressFilterType.Subnet)
                {
                    packSpec.AddressType = Addresses.Subnet;
                    packSpec.Subnet = (SubnetType)NetworkTrust;
                }
                else
                {
                    if (AddressType == AddressFilterType.Any && !LocalHosts.IsNotNullOrWhiteSpace() && !RemoteHosts.IsNotNullOrWhiteSpace())
                    {
                        packSpec.AddressType = Addresses.Any;
                    }
                    else
                    {
                        packSpec.AddressType = Addresses.IpSet;

                        ParseAddresses(RemoteHosts, packSpec.Addresses.RemoteAddresses);
                        ParseAddresses(LocalHosts, packSpec.Addresses.LocalAddresses);
                    }
                }
            }

            rule.Specification = packSpec;
            return rule;
        }

        /// <summary>
        /// A range with equal ends prints as one number, such as 80, and a wider range as "1000 -
        /// 2000"; entries are joined by commas, and an empty sequence gives an empty string.
        /// </summary>
        private string FormatPorts(IEnumerable<PortRange> addresses)
        {
            IEnumerable<string> results = from ip in addresses
                                          select ip.PortLo == ip.PortHi ? ip.PortLo.ToString(CultureInfo.InvariantCulture) : $@"{ip.PortLo} - {ip.PortHi}";

            return string.Join(",", results);
        }

        /// <summary>
        /// These small helpers only forward to the conversion extension methods for ICMP types,
        /// ICMPv6 types and ICMP codes.
        /// </summary>
        private static IcmpTypes GetFacadeIcmpType(IcmpDisplayType type)
        {
            return type.ConvertIcmpDisplayTypeToFacadeType();
        }

        private static IcmpDisplayType GetIcmpDisplayType(IcmpTypes icmpType)
        {
            return icmpType.ConvertIcmpFacadeTypeToDisplayType();
        }

        private static Icmpv6Types GetFacadeIcmpv6Type(IcmpV6Type type)
        {
            return type.ConvertIcmpV6DisplayTypeToFacadeType();
        }

        private static IcmpV6Type GetIcmpv6DisplayType(Icmpv6Types icmpv6Type)
        {
            return icmpv6Type.ConvertIcmpV6FacadeTypeToDisplayType();
        }

        private static IcmpDisplayCode GetIcmpDisplayCode(byte icmpCode)
        {
            return icmpCode.ConvertIcmpCodeToDisplayCode();
        }

        /// <summary>
        /// Fills every field from the facade rule, going through the setters, so validation runs
        /// and change notifications are raised. A rule with Id 0 is marked as the default rule.
        /// </summary>
        private void ConvertFromFacadeFirewallRule(FirewallRule rule)
        {
            ApplicationId = rule.ApplicationId;
            RuleId = rule.Id;
            Name = rule.Name;
            IsDefaultRule = rule.Id == 0;
            // Replaced on each conversion, so any earlier WritePermission instance is dropped.
            WritePermission = new PermissionViewModel(AccessRuleMask.Write, () => ApplicationRuleActionPermissionType.Inherit);

            // The mask starts fully inherited and the action bit is applied on top. Actions not
            // listed in the switch leave it unchanged, and Notify throws. For example, a Deny rule
            // with WriteLog set gets Deny and then Log.
            uint accessMask = AccessRuleMask.AllInherit;

            switch (rule.Action)
            {
                case RuleAction.Allow:
                    accessMask = WritePermission.AccessRuleMask.Allow(accessMask);
                    break;
                case RuleAction.Ask:
                    accessMask = WritePermission.AccessRuleMask.Ask(accessMask);
                    break;
                case RuleAction.Deny:
                    accessMask = WritePermission.AccessRuleMask.Deny(accessMask);
                    break;
                case RuleAction.Notify:
                    throw new UnexpectedValueException(rule.Action);
            }

            if (rule.IsInherited)
            {
                accessMask = WritePermission.AccessRuleMask.Inherit(accessMask);
            }

            if (rule.WriteLog)
            {
                accessMask = WritePermission.AccessRuleMask.Log(accessMask);
            }

            WritePermission.ResetAccessMask(accessMask);
            AccessMask = accessMask;
            RemotePorts = FormatPorts(rule.Specification.RemotePorts);
            LocalPorts = FormatPorts(rule.Specification.LocalPorts);
            Direction = (Direction)rule.Specification.Direction;
            Permission = (HipsRuleFlags)rule.Action;
            LogEnabled = rule.WriteLog;
            _isInherited = rule.IsInherited;

            // The facade's All protocol maps to Undefined, which GetFacadeFirewallRule sends back
            // as Undefined unless AppliesToAllProtocols is set.
            Protocol = rule.Specification.Protocol == FacadeNetworkProtocol.All ? NetworkProtocol.Undefined : (NetworkProtocol)rule.Specification.Protocol;
            if (Protocol == NetworkProtocol.ICMP || Protocol == NetworkProtocol.ICMPv6)
            {
                if (Protocol == NetworkProtocol.ICMP)
                {
                    IcmpDisplayType = GetIcmpDisplayType(rule.Specification.IcmpType);
                }
                else
                {
                    IcmpV6Type = GetIcmpv6DisplayType(rule.Specification.Icmpv6Type);
                }

                // When UseIcmpCode is false, the stored code is ignored and Any is shown.
                IcmpDisplayCode = rule.Specification.UseIcmpCode ? GetIcmpDisplayCode(rule.Specification.IcmpCode) : IcmpDisplayCode.Any;
            }

            // Reads the address part last, after the other fields are filled in.
            ExportIpRangeToRule(rule);
        }

        /// <summary>
        /// Skips null entries and joins with bare commas; ParseAddresses trims, so the text reads
        /// back the same.
        /// </summary>
        private string GetAddressesString(IList<Address> addresses)
        {
            return string.Join(",", addresses.Where(x => x != null).Select(x => x.AddressProperty));
        }

        /// <summary>
        /// Reads the rule's address filter into AddressType, NetworkTrust and the host strings. In
        /// the IpSet case NetworkTrust is left as it was. An unknown subnet kind becomes Group with
        /// Trusted and leaves the host strings unchanged. Any other address type throws.
        /// </summary>
        private void ExportIpRangeToRule(FirewallRule rule)
        {
            Guard.ArgumentIsNotNull(rule);

            switch (rule.Specification.AddressType)
            {
                case Addresses.Any:
                    AddressType = AddressFilterType.Any;
                    NetworkTrust = NetworkTrustType.Trusted;
                    break;
                case Addresses.IpSet:
                    AddressType = AddressFilterType.Group;
                    RemoteHosts = GetAddressesString(rule.Specification.Addresses.RemoteAddresses);
                    LocalHosts = GetAddressesString(rule.Specification.Addresses.LocalAddresses);
                    break;
                case Addresses.Subnet:
                    switch (rule.Specification.Subnet)
                    {
                        case SubnetType.Trusted:
                            AddressType = AddressFilterType.Subnet;
                            NetworkTrust = NetworkTrustType.Trusted;
                            break;
                        case SubnetType.Local:
                            AddressType = AddressFilterType.Subnet;
                            NetworkTrust = NetworkTrustType.Local;
                            break;
                        case SubnetType.Public:
                            AddressType = AddressFilterType.Subnet;
                            NetworkTrust = NetworkTrustType.Public;
                            break;
                        default:
                            AddressType = AddressFilterType.Group;
                            NetworkTrust = NetworkTrustType.Trusted;
                            break;
                    }
                    break;
                default:
                    throw new UnexpectedValueException(rule.Specification.AddressType);
            }
        }
        /// <summary>
        /// Discards the parsed ports and returns only the validation error.
        /// </summary>
        private static PortListValidationError ValidatePortList(string portList)
        {
            FwPortListParser.TryParseFwPortList(portList, out PortListValidationError portListValidationError);
            return portListValidationError;
        }

        private NameValidationError ValidateName()
        {
            // A blank name gives Empty, and a name taken by another rule gives AlreadyExists.
            return string.IsNullOrWhiteSpace(Name) ? NameValidationError.Empty : IsExistingRulesName(Name) ? NameValidationError.AlreadyExists : NameValidationError.None;
        }

        /// <summary>
        /// A new rule (RuleId 0) is checked against all names; an existing rule skips its own id,
        /// so keeping its current name is not a duplicate. The comparison ignores case, so "Web"
        /// matches "WEB".
        /// </summary>
        private bool IsExistingRulesName(string name)
        {
            if (_existingRulesNames is null)
                return false;
            IEnumerable<string> names = RuleId == 0 ? _existingRulesNames.Select(r => r.Name) : _existingRulesNames.Where(r => r.Id != RuleId).Select(r => r.Name);
            return names.Contains(name, System.StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Short-circuits, so application is read only after the lookup returns sOk; any failure
        /// gives false.
        /// </summary>
        private bool GetGroupStatus(IApplicationControlSession applicationControlSession, ulong applicationId)
        {
            return applicationControlSession.TryGetApplication(applicationId, out Application application) == ResultCode.sOk && application.IsGroup;
        }
    }
}
