/*
 * Relays the ten events of a CryptoManagerEventsSubscription as sender-plus-DataEventArgs events.
 * The constructor attaches one lambda per source event. Each lambda wraps the raw argument with
 * new(args) and raises the same-named event here with this instance as sender, so UI code such as
 * the vault operations subscribes here rather than to the subscription object.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.Encryption.Services;

public sealed class CryptoDiskEvents
{
    /// <summary>
    /// Each event starts with the delegate returned by EmptyDelegate.For, and the forwarding
    /// lambdas below invoke the events without a null check.
    /// </summary>
    public event DataEventHandler<string> OnCryptoDiskChangedPasswordEvent = EmptyDelegate.For<DataEventHandler<string>>();

    public event DataEventHandler<string> OnCryptoDiskConvertedEvent = EmptyDelegate.For<DataEventHandler<string>>();

    public event DataEventHandler<CryptoDiskEventArgs> OnCryptoDiskCreatedEvent = EmptyDelegate.For<DataEventHandler<CryptoDiskEventArgs>>();

    public event DataEventHandler<CryptoDiskEventArgs> OnCryptoDiskDeletedEvent = EmptyDelegate.For<DataEventHandler<CryptoDiskEventArgs>>();

    public event DataEventHandler<CryptoDiskFailedEventArgs> OnCryptoDiskFailedEvent = EmptyDelegate.For<DataEventHandler<CryptoDiskFailedEventArgs>>();

    public event DataEventHandler<CryptoDiskEventArgs> OnCryptoDiskMountedEvent = EmptyDelegate.For<DataEventHandler<CryptoDiskEventArgs>>();

    public event DataEventHandler<CryptoDiskProgressEventArgs> OnCryptoDiskProgressEvent = EmptyDelegate.For<DataEventHandler<CryptoDiskProgressEventArgs>>();

    public event DataEventHandler<CryptoDiskEventArgs> OnCryptoDiskUnmountedEvent = EmptyDelegate.For<DataEventHandler<CryptoDiskEventArgs>>();

    public event DataEventHandler<FoundExistingCryptoDiskEventArgs> OnFoundExistingCryptoDiskEvent = EmptyDelegate.For<DataEventHandler<FoundExistingCryptoDiskEventArgs>>();

    public event DataEventHandler<string> OnCryptoDiskUnmountBeginEvent = EmptyDelegate.For<DataEventHandler<string>>();

    public CryptoDiskEvents(CryptoManagerEventsSubscription cryptoManagerEventsSubscription)
    {
        Guard.ArgumentIsNotNull(cryptoManagerEventsSubscription);

        // Forwarding starts once construction finishes. The lambdas capture this, so the
        // subscription object keeps this instance reachable, and nothing here detaches them.
        cryptoManagerEventsSubscription.OnCryptoDiskChangedPasswordEvent += args => OnCryptoDiskChangedPasswordEvent(this, new(args));
        cryptoManagerEventsSubscription.OnCryptoDiskConvertedEvent += args => OnCryptoDiskConvertedEvent(this, new(args));
        // Created, deleted, mounted and unmounted all carry CryptoDiskEventArgs, so a handler
        // written for one of them fits the others.
        cryptoManagerEventsSubscription.OnCryptoDiskCreatedEvent += args => OnCryptoDiskCreatedEvent(this, new(args));
        cryptoManagerEventsSubscription.OnCryptoDiskDeletedEvent += args => OnCryptoDiskDeletedEvent(this, new(args));
        // Failure events carry CryptoDiskFailedEventArgs, which BaseVaultAsyncOperation matches on
        // path and OperationType.
        cryptoManagerEventsSubscription.OnCryptoDiskFailedEvent += args => OnCryptoDiskFailedEvent(this, new(args));
        cryptoManagerEventsSubscription.OnCryptoDiskMountedEvent += args => OnCryptoDiskMountedEvent(this, new(args));
        cryptoManagerEventsSubscription.OnCryptoDiskProgressEvent += args => OnCryptoDiskProgressEvent(this, new(args));
        cryptoManagerEventsSubscription.OnCryptoDiskUnmountedEvent += args => OnCryptoDiskUnmountedEvent(this, new(args));
        cryptoManagerEventsSubscription.OnFoundExistingCryptoDiskEvent += args => OnFoundExistingCryptoDiskEvent(this, new(args));
        cryptoManagerEventsSubscription.OnCryptoDiskUnmountBeginEvent += args => OnCryptoDiskUnmountBeginEvent(this, new(args));
    }
}
