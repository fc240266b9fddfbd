/*
 * Adds convenience overloads that reduce settings changes to ISettings.Apply with a function that
 * takes the current value and returns the value to store.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.UI.Platform.Services.Settings;

public static class SettingsExtensions
{
    public static void Apply<T>( this ISettings<T> settings, T setting, SettingsSecurityLevel? level = null )
    {
        Guard.ArgumentIsNotNull( settings );
        Guard.Argument( setting != null, $"Argument of type \"{typeof( T )}\" must not be null." );

        // The function ignores the current value and always returns the given setting; level is
        // passed on unchanged.
        settings.Apply( _ => setting, level );
    }

    public static void Apply<T>( this ISettings<T> settings, Action<T> change, T currentStruct )
    {
        Guard.ArgumentIsNotNull( settings );
        Guard.ArgumentIsNotNull( change );

        // The change runs on the caller's currentStruct right away, so that object reflects it
        // too.
        change( currentStruct );

        // The same change then runs again on the value the settings object supplies, which is what
        // gets stored.
        settings.Apply( delegate( T setting )
        {
            change( setting );
            return setting;
        } );
    }

    public static void Apply<T>( this ISettings<T> settings, Action<T> change )
    {
        Guard.ArgumentIsNotNull( settings );
        Guard.ArgumentIsNotNull( change );

        // Mutates the supplied value in place and returns that same instance.
        settings.Apply( delegate( T setting )
        {
            change( setting );
            return setting;
        } );
    }
}
