/*
 * Narrows the profile events of an IProfileProductEvents source to a fixed set of profile names.
 * The constructor stores the names and subscribes to four source events: state change, settings
 * change, modification and deletion. Creation is not forwarded. Each handler re-raises the
 * matching event of this class only when the message's name is in the set. Nothing here
 * unsubscribes from the source, so the filter stays attached to it.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Platform.Services.Settings;

public sealed class ProfileProductEventsFilter
{
    /// <summary>
    /// HashSet with the default string comparer, so matching is exact and case-sensitive and
    /// duplicate names collapse.
    /// </summary>
    private readonly ISet<string> _profileNames = new HashSet<string>();

    /// <summary>
    /// Each event starts with an empty delegate, so it can be raised without a null check even with
    /// no subscribers.
    /// </summary>
    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileStateChanged = delegate
    {
    };

    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileSettingsModified = delegate
    {
    };

    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileModified = delegate
    {
    };

    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileDeleted = delegate
    {
    };

    /// <summary>
    /// Wraps one name in a one-element array and uses the general constructor.
    /// </summary>
    public ProfileProductEventsFilter( IProfileProductEvents profileProduct, string profileName ) : this( profileProduct, new string[1]
    {
        profileName
    } )
    {
    }

    public ProfileProductEventsFilter( IProfileProductEvents profileProduct, IEnumerable<string> profileNames )
    {
        Guard.ArgumentIsNotNull( profileProduct );
        Guard.ArgumentIsNotNull( profileNames );
        // Needs at least one name, and none may be null, empty or whitespace; for example {
        // "Scan", " " } fails.
        Guard.Argument( profileNames.Any() && profileNames.None( string.IsNullOrWhiteSpace ), null, "profileNames.Any() && profileNames.None(string.IsNullOrWhiteSpace)" );

        // Names are stored before subscribing, so a message that arrives during subscription is
        // filtered against the full set.
        _profileNames.AddRange( profileNames );
        profileProduct.ProfileStateChanged += OnProfileStateChanged;
        profileProduct.ProfileSettingsModified += OnProfileSettingsModified;
        profileProduct.ProfileModified += OnProfileModified;
        profileProduct.ProfileDeleted += OnProfileDeleted;
    }

    private void OnProfileStateChanged( object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs )
    {
        // sender and the original arguments pass through unchanged.
        if ( _profileNames.Contains( pragueMessageArgs.Message.name ) )
        {
            ProfileStateChanged( sender, pragueMessageArgs );
        }
    }

    private void OnProfileSettingsModified( object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs )
    {
        if ( _profileNames.Contains( pragueMessageArgs.Message.name ) )
        {
            ProfileSettingsModified( sender, pragueMessageArgs );
        }
    }

    private void OnProfileModified( object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs )
    {
        if ( _profileNames.Contains( pragueMessageArgs.Message.name ) )
        {
            ProfileModified( sender, pragueMessageArgs );
        }
    }

    private void OnProfileDeleted( object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs )
    {
        if ( _profileNames.Contains( pragueMessageArgs.Message.name ) )
        {
            ProfileDeleted( sender, pragueMessageArgs );
        }
    }
}
