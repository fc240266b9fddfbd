// Stand-in for the native HIPS settings helper (the native product, a host that can't be had here): the
// calls that Structs/Hips/hipsstructsextensions.cs makes on HIPS application, resource and rule records.
// Every call needs the native product's settings object model, so each one throws.
using System;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class HipsSettingsHelper
    {
        private const string NeedsNativeProduct = "The HIPS settings helper needs the native product.";

        public static unsafe bool IsApplicationGroupByUser(global::cApplication* application) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe void SetApplicationGroupByUser(global::cApplication* application) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe bool TryBuildApplicationIdSet(global::cApplication* application, ISet<ulong> applicationIdSet) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe int GetCategorizationSource(global::cApplication* application) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe void AddResource(global::cResource* parent, global::cResource* resource) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe int GetAddressType(global::cFwAddress* address) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe uint GetUniqueRuleID(global::CHipsSettings* settings, bool reserve) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe void DeleteApplication(global::CHipsSettings* settings, ulong applicationId) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe uint CreateRule(global::CHipsSettings* settings, global::CHipsRuleItem* rule) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe int GetVirtualRule(global::CHipsSettings* settings, uint applicationId, uint resourceId, uint flags,
            global::CHipsRuleItem* rule, bool inherited, uint parentApplicationId, uint parentResourceId) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe bool IsCustomRuleExistForApp(global::CHipsSettings* settings, uint applicationId) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe int DeleteNestedRules(global::CHipsSettings* settings, ulong applicationId, global::cResource* resource) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe int DeleteNestedRulesEx(global::CHipsSettings* settings, global::cApplication* application, global::cResource* resource) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe ulong GetNextAppId(global::CHipsSettings* settings) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe uint GetNextResID(global::CHipsSettings* settings, uint prefix) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe int GetDeadApplicationIdsNative(global::app_ctrl.facade.product.ui.IApplicationInfoProvider* applicationInfoProvider,
            global::CHipsSettings* settings, global::NativeRecord71* outputList) => throw new NotSupportedException(NeedsNativeProduct);

        public static unsafe IList<ulong> GetInt64Vector(global::NativeRecord71* list) => throw new NotSupportedException(NeedsNativeProduct);
    }

    /// <summary>
    /// Stand-in for the native task configuration helper (the native product): assigning a profile to a
    /// task configuration node needs its object model.
    /// </summary>
    internal static class NativeCfgHelper
    {
        public static unsafe int AssignProfile(global::NativeCfgEx* configuration, global::cProfileEx* profile, bool replace) =>
            throw new NotSupportedException("The task configuration helper needs the native product.");
    }
}
