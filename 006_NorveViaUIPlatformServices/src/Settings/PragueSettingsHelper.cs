/*
 * Compares two task configurations together with their settings structs, and for per-user task
 * settings also compares the current user's settings.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Services.Settings;

public static class PragueSettingsHelper
{
    public static bool Equals<T> ( Cfg config1, Cfg config2, T settings1, T settings2 ) where T : PragueStruct
    {
        // Null configurations are never equal, even when both are null.
        if ( config1 == null || config2 == null )
        {
            return false;
        }

        if ( !CfgEquals( config1, config2 ) )
        {
            return false;
        }

        // Both settings null counts as equal once the configurations match.
        if ( settings1 == null && settings2 == null )
        {
            return true;
        }

        // With exactly one settings value null, the default comparer returns false.
        if ( !EqualityComparer<T>.Default.Equals( settings1, settings2 ) )
        {
            return false;
        }

        // Settings of any other type are equal at this point.
        if ( !(settings1 is TaskSettingsPerUser taskSettings1 && settings2 is TaskSettingsPerUser taskSettings2) )
        {
            return true;
        }

        PragueStruct currentUserSettings1 = taskSettings1.TryGetCurrentUserSettings();
        PragueStruct currentUserSettings2 = taskSettings2.TryGetCurrentUserSettings();

        // Both current-user values null gives true, only the first null gives false, and otherwise
        // the first value's Equals decides.
        return (currentUserSettings1 != null || currentUserSettings2 == null) && (currentUserSettings1 == null || currentUserSettings1.Equals( currentUserSettings2 ));
    }

    private static bool CfgEquals ( Cfg config1, Cfg config2 )
    {
        // Compares enabled, level, schedule, runas, smode and AKUnsupportedFields.
        return config1.enabled == config2.enabled && config1.level == config2.level && config1.schedule.Equals( config2.schedule ) && config1.runas.Equals( config2.runas ) && config1.smode.Equals( config2.smode ) && config1.AKUnsupportedFields.Equals( config2.AKUnsupportedFields );
    }
}
