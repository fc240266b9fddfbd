/*
 * Exposes service-profile notifications from the message dispatcher as typed ProfileBase events.
 * Each event's add accessor registers the handler through the base handler with a MessageFilter
 * that matches one PragueMessageIdentifier and any message class. Handlers cannot be detached,
 * because every remove accessor throws InvalidOperationException. AddProfileStateChangedHandler
 * adds the profile name to the filter so that only state changes of that profile arrive.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using System;

namespace NorveVia.UI.Platform.Services.Settings;

public class ProfileProductEvents : BasePragueMessagesHandler, IProfileProductEvents
{
    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileStateChanged
    {
        // The null class leaves the message class unrestricted, so matching rests on the
        // identifier alone.
        add => AddTypedMessageHandler( new MessageFilter( ( PragueMessageClass? )null, ( PragueMessageIdentifier? )PragueMessageIdentifier.OnServiceProfileChangedState ), value );
        // Unsubscribing with -= throws, so a handler stays registered for as long as the
        // dispatcher keeps it.
        remove => throw new InvalidOperationException();
    }

    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileCreated
    {
        add => AddTypedMessageHandler( new MessageFilter( ( PragueMessageClass? )null, ( PragueMessageIdentifier? )PragueMessageIdentifier.OnServiceProfileCreated ), value );
        remove => throw new InvalidOperationException();
    }

    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileDeleted
    {
        add => AddTypedMessageHandler( new MessageFilter( ( PragueMessageClass? )null, ( PragueMessageIdentifier? )PragueMessageIdentifier.OnServiceProfileDeleted ), value );
        remove => throw new InvalidOperationException();
    }

    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileModified
    {
        add => AddTypedMessageHandler( new MessageFilter( ( PragueMessageClass? )null, ( PragueMessageIdentifier? )PragueMessageIdentifier.OnServiceProfileModified ), value );
        remove => throw new InvalidOperationException();
    }

    public event EventHandler<PragueMessageArgs<ProfileBase>> ProfileSettingsModified
    {
        // Settings changes use their own identifier, separate from ProfileModified.
        add => AddTypedMessageHandler( new MessageFilter( ( PragueMessageClass? )null, ( PragueMessageIdentifier? )PragueMessageIdentifier.OnServiceProfileModifiedSettings ), value );
        remove => throw new InvalidOperationException();
    }

    /// <summary>
    /// Unlike the ProfileStateChanged event, the filter also carries profileName.
    /// </summary>
    public void AddProfileStateChangedHandler( EventHandler<PragueMessageArgs<ProfileBase>> handler, ProfileName profileName )
    {
        AddTypedMessageHandler( new MessageFilter( ( PragueMessageClass? )null, PragueMessageIdentifier.OnServiceProfileChangedState, profileName ), handler );
    }

    /// <summary>
    /// The dispatcher goes to the base class, which holds the registrations made by the accessors.
    /// </summary>
    public ProfileProductEvents( IMessageDispatcher dispatcher ) : base( dispatcher )
    {
    }
}
