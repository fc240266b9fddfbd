/*
 * Extension methods that let managed wrappers of applications, resources, firewall addresses, HIPS
 * settings and task configuration call native helper functions. Most methods take the wrapper's
 * Holder value, cast it to the matching native pointer type and pass it to HipsSettingsHelper or
 * NativeCfgHelper, so each needs a wrapper whose holder refers to a native object of that type.
 * The rule and profile calls count a non-negative native status as success.
 * GetDeadApplicationIdList instead throws on any code other than 0 or 1. The id helpers work only
 * on the bit prefixes from HipsConstants.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Structs.Hips
{
    public static class ApplicationIdExtension
    {
        /// <summary>
        /// True only when bit 63 (ApplicationIdPrefix) is clear and bit 31 (GroupPrefix) is set:
        /// 0x80000001 is a group, 0x5 is not, and 0x8000000080000001 is not because its top bit is
        /// set.
        /// </summary>
        public static bool IsGroup( this ulong applicationId )
        {
            return ( HipsConstants.ApplicationIdPrefix & applicationId ) == 0 && ( applicationId & HipsConstants.GroupPrefix ) != 0;
        }

        /// <summary>
        /// Matches only UntrackedApplicationId (0x1); DeletedApplicationId and every other id give
        /// false.
        /// </summary>
        public static bool IsSystemApplicationId( this ulong applicationId )
        {
            return applicationId == HipsConstants.UntrackedApplicationId;
        }

        /// <summary>
        /// Tests only the PredefinedGroup bit; all other flags are ignored.
        /// </summary>
        public static bool IsAiAgentApplication( this ApplicationFlags applicationFlags )
        {
            return ( applicationFlags & ApplicationFlags.PredefinedGroup ) != 0;
        }
    }

    public static partial class ApplicationExtension
    {
        /// <summary>
        /// Returns what the native helper reports for the application's native object, reached
        /// through its holder.
        /// </summary>
        public static bool IsGroupByUser( this Application application )
        {
            unsafe
            {
                return HipsSettingsHelper.IsApplicationGroupByUser( ( global::cApplication* )application.Holder.GetValue() );
            }
        }

        public static void SetGroupByUser( this Application application )
        {
            unsafe
            {
                HipsSettingsHelper.SetApplicationGroupByUser( ( global::cApplication* )application.Holder.GetValue() );
            }
        }

        /// <summary>
        /// The out set is created and assigned before the native call, so the caller receives a
        /// non-null set even when the method returns false; the pointer overload fills that same
        /// set.
        /// </summary>
        public static bool TryBuildApplicationIdSet( this Application application, out ISet<ulong> applicationIdSet )
        {
            var idSet = new HashSet<ulong>();
            applicationIdSet = idSet;

            unsafe
            {
                return TryBuildApplicationIdSet( (global::cApplication*)application.Holder.GetValue(), applicationIdSet );
            }
        }

        /// <summary>
        /// Delegates to the bit test on the ulong Id, so the rules of
        /// ApplicationIdExtension.IsGroup apply.
        /// </summary>
        public static bool IsGroup( this Application application )
        {
            return application.Id.IsGroup();
        }

        public static bool IsLaunchChain( this Application application )
        {
            return ( application.Flags & ( ulong )ApplicationFlags.IsLaunchChain ) != 0;
        }

        /// <summary>
        /// For a launch chain, the first entry of LaunchChain is used instead of Id, so a set
        /// IsLaunchChain flag requires LaunchChain to hold at least one element.
        /// </summary>
        public static ulong GetApplicationId( this Application application )
        {
            return application.IsLaunchChain() ? application.LaunchChain[0] : application.Id;
        }

        /// <summary>
        /// The native integer is cast straight to AddAppVerdict without a range check, so an
        /// unknown value becomes an unnamed enum value.
        /// </summary>
        public static AddAppVerdict GetCategorizationSource( this Application application )
        {
            unsafe
            {
                return ( AddAppVerdict )HipsSettingsHelper.GetCategorizationSource( ( global::cApplication* )application.Holder.GetValue() );
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Structs
{
    public static class ResourceExtension
    {
        /// <summary>
        /// Passes both native resource pointers to the helper, parent first.
        /// </summary>
        public static void AddResource( this Resource parent, Resource resource )
        {
            unsafe
            {
                HipsSettingsHelper.AddResource( ( global::cResource* )parent.Holder.GetValue(), ( global::cResource* )resource.Holder.GetValue() );
            }
        }
    }

    public static class FwAddressExtension
    {
        public static FwAddressType GetAddressType( this FwAddress address )
        {
            unsafe
            {
                return ( FwAddressType )HipsSettingsHelper.GetAddressType( ( global::cFwAddress* )address.Holder.GetValue() );
            }
        }
    }

    public static partial class HipsSettingsExtensions
    {
        /// <summary>
        /// Forwards to the native helper with a fixed false second argument.
        /// </summary>
        public static uint GetUniqueRuleID( this CHipsSettings settings )
        {
            unsafe
            {
                return HipsSettingsHelper.GetUniqueRuleID( ( global::CHipsSettings* )settings.Holder.GetValue(), false );
            }
        }
        public static void DeleteApplication( this CHipsSettings settings, ulong applicationId )
        {
            unsafe
            {
                HipsSettingsHelper.DeleteApplication( ( global::CHipsSettings* )settings.Holder.GetValue(), applicationId );
            }
        }

        /// <summary>
        /// Returns whatever CreateRule returns, with no extra handling.
        /// </summary>
        public static uint AddUserRule( this CHipsSettings settings, CHipsRuleItem rule )
        {
            return CreateRule( settings, rule );
        }

        /// <summary>
        /// rule is always a freshly created CHipsRuleItem, filled by the native call. Both ids are
        /// cast to uint, so only their low 32 bits are passed (0x100000005 becomes 5). A native
        /// result of zero or more means success.
        /// </summary>
        public static bool TryGetVirtualRule( this CHipsSettings settings, ulong applicationId, ulong resourceId, out CHipsRuleItem rule )
        {
            var newRule = new CHipsRuleItem();
            rule = newRule;

            unsafe
            {
                return HipsSettingsHelper.GetVirtualRule( ( global::CHipsSettings* )settings.Holder.GetValue(), ( uint )applicationId,
                    ( uint )resourceId, 0, ( global::CHipsRuleItem* )newRule.Holder.GetValue(), false, 0, 0 ) >= 0;
            }
        }

        /// <summary>
        /// As in TryGetVirtualRule, only the low 32 bits of applicationId reach the native call.
        /// </summary>
        public static bool IsCustomRuleExistForApp( this CHipsSettings settings, ulong applicationId )
        {
            unsafe
            {
                return HipsSettingsHelper.IsCustomRuleExistForApp( ( global::CHipsSettings* )settings.Holder.GetValue(), ( uint )applicationId );
            }
        }

        /// <summary>
        /// Passes the full 64-bit id and returns true when the native status is not negative.
        /// </summary>
        public static bool DeleteNestedRules( this CHipsSettings settings, ulong applicationId, Resource resource )
        {
            unsafe
            {
                return HipsSettingsHelper.DeleteNestedRules( ( global::CHipsSettings* )settings.Holder.GetValue(), applicationId, ( global::cResource* )resource.Holder.GetValue() ) >=0;
            }
        }

        /// <summary>
        /// Same as DeleteNestedRules, but the application is identified by its native object
        /// instead of an id.
        /// </summary>
        public static bool DeleteNestedRulesEx( this CHipsSettings settings, Application application, Resource resource )
        {
            unsafe
            {
                return HipsSettingsHelper.DeleteNestedRulesEx( ( global::CHipsSettings* )settings.Holder.GetValue(), ( global::cApplication* )application.Holder.GetValue(), ( global::cResource* )resource.Holder.GetValue() ) >= 0;
            }
        }

        public static ulong GetNextAppId( this CHipsSettings settings )
        {
            unsafe
            {
                return HipsSettingsHelper.GetNextAppId( ( global::CHipsSettings* )settings.Holder.GetValue() );
            }
        }
    
        public static uint GetNextResID( this CHipsSettings settings )
        {
            unsafe
            {
                return HipsSettingsHelper.GetNextResID( ( global::CHipsSettings* )settings.Holder.GetValue(), HipsConstants.UserPrefix );
            }
        }

        /// <summary>
        /// applicationInfoProvider must be a BaseProxy, or the cast throws InvalidCastException.
        /// Codes 0 and 1 both read the returned vector; any other code throws, e.g. 2 gives the
        /// message "Eka error: 0x2.".
        /// </summary>
        public static IList<ulong> GetDeadApplicationIdList( this CHipsSettings hipsSettings, IUnknownInterface applicationInfoProvider )
        {
            unsafe
            {
                // Handle whose value() is handed to the native call and then read back by
                // GetInt64Vector.
                var outputList = default( ErrorRecordHandle );
                int returnCode = HipsSettingsHelper.GetDeadApplicationIdsNative( ( app_ctrl.facade.product.ui.IApplicationInfoProvider* )((BaseProxy)applicationInfoProvider).Object,
                    ( global::CHipsSettings* )hipsSettings.Holder.GetValue(), outputList.value() );

                switch ( returnCode )
                {
                    case 0:
                    case 1: // Operation has been completed partially. return object exist.
                        return HipsSettingsHelper.GetInt64Vector( outputList.value() );
                    default:
                    {
                        throw new Exception( $"Eka error: 0x{returnCode:X}." );
                    }
                }
            }
        }
    }

    public static class ProfileCfgExExtensions
    {
        /// <summary>
        /// True when the native assignment status is zero or more; the third argument is always
        /// false.
        /// </summary>
        public static bool AssingProfile( this TaskConfigNode cfgEx, ProfileEx profileEx )
        {
            unsafe
            {
                return NativeCfgHelper.AssignProfile( ( global::NativeCfgEx* )cfgEx.Holder.GetValue(), ( global::cProfileEx* )profileEx.Holder.GetValue(), false ) >= 0;
            }
        }
    }
}
