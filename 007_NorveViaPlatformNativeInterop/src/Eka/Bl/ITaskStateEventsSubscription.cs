/*
 * Subscribes to task state events three ways: by task type with a caller's ITaskStateEvents
 * handler, by task name, or without arguments.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x699f63a6)]
    public interface ITaskStateEventsSubscription : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Unlike the other two, it takes the handler from the caller and returns only a one-byte
        /// bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool SubscribeOnTaskTypeEvents(string taskType, ITaskStateEvents handler);
        AppCore.TaskManager.V2.TaskStateEvents SubscribeOnTaskEvents(string taskName);
        AppCore.TaskManager.V2.TaskStateEvents Subscribe();
    }
}
