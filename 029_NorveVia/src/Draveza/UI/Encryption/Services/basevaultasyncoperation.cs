/*
 * Turns a vault operation that reports its outcome through CryptoDiskEvents into a Task. Start
 * attaches a failure handler and a subclass-chosen success handler, then runs the caller's
 * TryAction. The first of three outcomes ends the task: an immediate false return, a matching
 * success event or a matching failure event. Whichever comes first detaches both handlers and sets
 * the task's result. Subclasses name the success event through the two abstract hooks and fix
 * OperationType in the constructor, which the failure handler uses to skip failures of other
 * operation kinds.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Security;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Encryption.Services;

#nullable enable

public abstract class BaseVaultAsyncOperation
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");

    /// <summary>
    /// Returns false with result set when the operation fails at once; on true the result is
    /// ignored and the outcome comes from an event.
    /// </summary>
    public delegate bool TryAction(out VaultOperationResult result);

    protected abstract void SubscribeOnSuccessEvent(DataEventHandler<CryptoDiskEventArgs> handler);

    protected abstract void UnsubscribeOnSuccessEvent(DataEventHandler<CryptoDiskEventArgs> handler);

    protected BaseVaultAsyncOperation(EncryptionService encryptionService, CryptoDiskEvents cryptoDiskEvents, OperationType operationType)
    {
        Guard.ArgumentIsNotNull(encryptionService);
        Guard.ArgumentIsNotNull(cryptoDiskEvents);

        EncryptionService = encryptionService;
        CryptoDiskEvents = cryptoDiskEvents;
        OperationType = operationType;
    }

    protected EncryptionService EncryptionService { get; }

    protected CryptoDiskEvents CryptoDiskEvents { get; }

    protected OperationType OperationType { get; }

    /// <summary>
    /// The task completes on a success event for vaultPath, on a failure matching vaultPath and OperationType, or
    /// when action returns false; otherwise it stays pending.
    /// </summary>
    protected Task<VaultOperationResult> Start(TryAction action, string vaultPath)
    {
        TraceInfo("starting async operation");

        var taskCompletionSource = new TaskCompletionSource<VaultOperationResult>();

        DataEventHandler<CryptoDiskEventArgs>? onSuccess = null;
        DataEventHandler<CryptoDiskFailedEventArgs>? onFailed = null;

        // Every completion path goes through this. TrySetResult lets a call made after the task
        // has already finished pass without an exception. onFailed and onSuccess are captured as
        // variables, so by the time this runs they hold the handlers assigned below.
        var unsubscribeAndSetResult = new Action<VaultOperationResult>(r =>
        {
            TraceInfo($"start unsubscribing from events. Operation result {r}");
            UnsubscribeOnFaultEvent(onFailed!);
            UnsubscribeOnSuccessEvent(onSuccess!);
            TraceInfo("finish unsubscribing from events");

            taskCompletionSource.TrySetResult(r);
        });

        onSuccess = delegate (object? sender, DataEventArgs<CryptoDiskEventArgs> args)
        {
            // Value may be null here; a success event for another path leaves the task pending.
            if (args.Value is not null) TraceInfo($"success event recieved for {args.Value.Path}");
            // The comparison is ordinal, so a success event for "D:\Vault" does not match a
            // vaultPath of "d:\vault".
            if (args.Value is not null && !string.Equals(args.Value.Path, vaultPath, StringComparison.Ordinal))
                return;
            unsubscribeAndSetResult(VaultOperationResult.Ok);
        };

        onFailed = delegate (object? sender, DataEventArgs<CryptoDiskFailedEventArgs> args)
        {
            TraceInfo($"OnCryptoDiskFailedEvent recieved for {args.Value.Path}, error {args.Value.GetVaultOperationResult()}");
            if (string.Equals(args.Value.Path, vaultPath, StringComparison.Ordinal) && args.Value.OperationType == OperationType)
                unsubscribeAndSetResult(args.Value.GetVaultOperationResult());
        };

        TraceInfo("subscribe to events");
        // Handlers are attached before action runs, so an event raised while the operation is
        // still starting is not missed.
        SubscribeOnFaultEvent(onFailed);
        SubscribeOnSuccessEvent(onSuccess);

        TraceInfo("start operation");
        if (!action(out var res))
            unsubscribeAndSetResult(res);

        return taskCompletionSource.Task;
    }

    protected void TraceInfo(string message)
    {
        Tracer.TraceInformation($"VaultAsyncOperation ({OperationType}): {message}");
    }

    private void SubscribeOnFaultEvent(DataEventHandler<CryptoDiskFailedEventArgs> handler)
    {
        CryptoDiskEvents.OnCryptoDiskFailedEvent += handler;
    }

    private void UnsubscribeOnFaultEvent(DataEventHandler<CryptoDiskFailedEventArgs> handler)
    {
        CryptoDiskEvents.OnCryptoDiskFailedEvent -= handler;
    }
}
