/*
 * Registers restore-tool handlers on the native message dispatcher: an event for state changes of
 * the RestoreBackup profile, and deciders that answer restore-conflict and storage-password
 * prompts.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Pure.RestoreTool.Events
{
    public sealed class RestoreToolNativeEvents : ProfileProductEvents
    {
        public RestoreToolNativeEvents(IPragueMessageDispatcher dispatcher)
            : base(dispatcher)
        {
        }

        public event EventHandler<PragueMessageArgs<ProfileBase>> RestoreTaskStateChanged
        {
            add
            {
                // The filter gives no message class and accepts ProfileStateChanged messages for
                // the RestoreBackup profile only.
                AddTypedMessageHandler(new BasePragueMessagesHandler.MessageFilter(null, PragueMessageIdentifier.ProfileStateChanged, ProfileName.RestoreBackup), value);
            }

            remove
            {
                // Handlers cannot be detached; removing one always throws.
                throw new InvalidOperationException();
            }
        }

        public void SetResolveRestoreConflictHandler(BasePragueMessagesHandler.Decider<AskRestoreAction> handler)
        {
            // Both decider setters listen on the Volatile message class, each for its own message
            // identifier.
            SetDecider(new BasePragueMessagesHandler.MessageFilter(PragueMessageClass.Volatile, PragueMessageIdentifier.AskRestoreAction), handler);
        }

        public void SetStoragePasswordRequestHandler(BasePragueMessagesHandler.Decider<AskStoragePassword> handler)
        {
            SetDecider(
                new BasePragueMessagesHandler.MessageFilter(PragueMessageClass.Volatile, PragueMessageIdentifier.AskStoragePassword),
                handler);
        }
    }
}
