/*
 * Declares the native session through which application control data is read and changed:
 * applications and groups by ulong id, resources and categories by uint id, and the rules,
 * permissions, firewall rules and packet rules that link them. Sessions come from
 * IApplicationControlSessionFactory, each bound to an IApplicationControlSessionCallback. The
 * interface carries a numeric interface id and inherits IUnknownInterface and IDisposable. Calls
 * report failure in one of three ways: a ResultCode, a one-byte bool, or a returned value with no
 * status at all. Save and SaveAsync sit alongside the editing calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    [Interface ( Id = 0x74B6681C )]
    public interface IApplicationControlSession : IUnknownInterface, IDisposable
    {
        ResultCode Save();
        ResultCode SaveAsync();
        /// <summary>
        /// MarshalAs I1 carries the bool as a single byte, not as the four-byte Win32 BOOL that
        /// .NET uses by default for bool.
        /// </summary>
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetApplicationStartStatus ( ulong applicationId, ref SelfStartPermission permission );
        ResultCode SetApplicationStartStatus ( ulong applicationId, SelfStartPermission permission );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool SetApplicationsExclusions ( IList<TrustedApplicationSettings> exclusions );
        ResultCode TryGetApplication ( ulong applicationId, out Application application );
        IList<Application> GetApplications();
        ResultCode GetChildApplications ( ulong parentId, out IList<Application> applications );
        /// <summary>
        /// root is a plain uint, while GetResources takes a WellKnownResource. That enum is
        /// uint-backed, so a WellKnownResource value can be cast and passed here.
        /// </summary>
        ResultCode TryGetResourceByName ( uint root, string resourceName, out Resource resource );
        ResultCode GetResource ( uint resourceId, out Resource resource );
        /// <summary>
        /// accessType is a raw int; no enum in this namespace is tied to it.
        /// </summary>
        ResultCode GetInheritedRule ( ulong applicationId, uint resourceId, int accessType, out Rule rule );
        /// <summary>
        /// Returns the list directly with no ResultCode, while GetChildResources reports a status
        /// and gives its list through an out parameter.
        /// </summary>
        IList<Resource> GetResources ( WellKnownResource root );
        ResultCode GetChildResources ( uint parentId, out IList<Resource> resources );
        ResultCode GetRule ( ulong applicationId, uint resourceId, out Rule rule );
        ResultCode GetRulesByFilter ( RuleFilter ruleFilter, out IList<Rule> rules );
        IList<Rule> GetRules();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool SetRuleEnabled ( uint ruleId, [MarshalAs ( UnmanagedType.I1 )] bool enable );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool SetRulesEnabled ( IList<uint> ruleIds, [MarshalAs ( UnmanagedType.I1 )] bool enable );
        ResultCode CleanUpApplications ( out uint numberOfDeletedApplications );
        /// <summary>
        /// The ulong written to newApplicationId is the id that the applicationId and id parameters
        /// of the other calls expect.
        /// </summary>
        ResultCode RegisterApplicationByPath ( string path, out ulong newApplicationId );
        ResultCode CreateApplicationGroup ( ulong parentId, string name );
        ResultCode RenameApplicationGroup ( ulong groupId, string name );
        ResultCode RemoveApplication ( ulong id );
        ResultCode RemoveApplications ( IList<ulong> ids );
        /// <summary>
        /// The new parent comes first and the moved id second; both are ulong, so swapping them
        /// still compiles.
        /// </summary>
        ResultCode MoveApplication ( ulong newParentId, ulong id );
        ResultCode ProtectResource ( uint id );
        ResultCode UnProtectResource ( uint id );
        /// <summary>
        /// newCategoryId is what AddFileResource and AddRegistryResource take as categoryId.
        /// </summary>
        ResultCode CreateResourceCategory ( uint parentId, string name, out uint newCategoryId );
        ResultCode UpdateResourceCategory ( uint categoryId, string name );
        ResultCode AddFileResource ( uint categoryId, string name, FileResource data, out uint newResourceId );
        ResultCode UpdateFileResource ( uint id, string name, FileResource data );
        /// <summary>
        /// Unlike AddFileResource, this gives no new resource id back.
        /// </summary>
        ResultCode AddRegistryResource ( uint categoryId, string name, RegistryResource data );
        ResultCode UpdateRegistryResource ( uint id, string name, RegistryResource data );
        ResultCode RemoveResource ( uint id );
        /// <summary>
        /// The permission comes back as a raw uint, the same type that AssignPermission takes.
        /// </summary>
        uint GetPermission ( ulong applicationId, uint resourceId );
        uint GetInheritedPermission ( ulong applicationId, uint resourceId );
        ResultCode GetApplicationPermissionsToAccessResourceTree ( ulong applicationId, uint resourceRootId, out IList<Permission> permissions );
        IList<Permission> GetPermissionsToResourceAccessForApplicationTree ( ulong applicationGroupId, uint resourceId );
        ResultCode AssignPermission ( ulong applicationId, uint resourceId, uint permission );
        ResultCode ResetApplicationSettings ( ulong applicationId );
        ResultCode ResetApplicationGroupSettings ( ulong applicationId );
        ResultCode ResetResourceSettings ( uint resourceId );
        ResultCode ResetResourceCategorySettings ( uint resourceId );
        IList<FirewallRuleTemplate> GetRuleTemplates();
        IList<FirewallRule> GetRulesByApplicationId ( ulong applicationId );
        IList<FirewallPacketRule> GetPacketRules();
        /// <summary>
        /// A packet rule takes an isEnabled flag at creation. CreateFirewallRule has none, so
        /// enabling rules otherwise goes through SetRuleEnabled or SetRulesEnabled.
        /// </summary>
        ResultCode CreatePacketRule ( string name, RuleAction action,
            [MarshalAs ( UnmanagedType.I1 )] bool isEnabled, [MarshalAs ( UnmanagedType.I1 )] bool writeLog, PacketMatchSpecification spec );
        ResultCode UpdatePacketRule ( FirewallPacketRule rule );
        ResultCode CreateFirewallRule ( ulong applicationId, string name, RuleAction action,
            [MarshalAs ( UnmanagedType.I1 )] bool writeLog, PacketMatchSpecification spec );
        ResultCode UpdateFirewallRule ( FirewallRule rule );
        ResultCode RemoveRule ( uint ruleId );
        ResultCode RemoveRules ( IList<uint> ruleIds );
        /// <summary>
        /// Rule order matters: ruleId is placed relative to insertBeforeRuleId, both uint rule ids.
        /// </summary>
        ResultCode MoveRule ( uint ruleId, uint insertBeforeRuleId );
    }
}
