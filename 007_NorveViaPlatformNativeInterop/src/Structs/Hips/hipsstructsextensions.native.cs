using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs.Hips
{
    // The native forms that ApplicationExtension.TryBuildApplicationIdSet calls.
    public static partial class ApplicationExtension
    {
        private static unsafe bool TryBuildApplicationIdSet( global::cApplication* application, ISet<ulong> applicationIdSet )
        {
            return HipsSettingsHelper.TryBuildApplicationIdSet( application, applicationIdSet );
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Structs
{
    // The rule creation that HipsSettingsExtensions.AddUserRule calls.
    public static partial class HipsSettingsExtensions
    {
        private static uint CreateRule( CHipsSettings settings, CHipsRuleItem rule )
        {
            unsafe
            {
                return HipsSettingsHelper.CreateRule( ( global::CHipsSettings* )settings.Holder.GetValue(), ( global::CHipsRuleItem* )rule.Holder.GetValue() );
            }
        }
    }
}
