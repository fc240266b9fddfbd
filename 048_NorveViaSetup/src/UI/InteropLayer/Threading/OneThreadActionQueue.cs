using System;
using System.Collections.Concurrent;

namespace NorveVia.Setup.UI.InteropLayer.Threading
{
    // The armorised version of the queue of actions performed in single thread.
    // The queue have start and shutdown to prevent unmanaged code crash.
    class OneThreadActionQueue
    {
        // In this (main) thread process queue of action until the Stop() called
        public void ProcessQueueInCurrentThread()
        {
            ActionTask action;
            // A null item from the queue is the stop marker. The loop blocks in Take until work or
            // Stop arrives.
            while ((action = GetNextAction()) != null)
            {
                ProcessAction(action);
            }
        }

        // Puts special actionTask with null Action to indicate we want to stop
        public void Stop()
        {
            // Actions queued before this null still run. Calls to Run queued after it are never
            // processed and their callers wait forever.
            _actionsQueue.Add(null);
        }
        
        // Return next action from queue. When null it's the stop action
        ActionTask GetNextAction()
        {
            return _actionsQueue.Take();
        }

        void ProcessAction(ActionTask action)
        {
            try
            {
                // An exception is stored rather than thrown, so a failing action never ends the
                // processing loop.
                action.Result = action.Func();
            }
            catch(Exception e)
            {
                action.ProcessException = e;
            }
            finally // notify the caller thread we are done
            {
                // IsCompleted is set under the same lock the caller waits on, so the pulse cannot
                // be lost between the caller's check and its Wait.
                lock(action)
                {
                    action.IsCompleted = true;
                    System.Threading.Monitor.Pulse(action);
                }
            }
        }

        public void Run(Action action)
        {
            Run<object>(() =>
                // ReSharper disable once ImplicitlyCapturedClosure
                {
                    action();
                    return null;
                });
        }

        public TResult Run<TResult>(Func<TResult> func)
        {
            var actionTask = new ActionTask
            {
                Func = () => func()
            };
            _actionsQueue.Add(actionTask);
            // The caller blocks until the queue thread finishes this task. Calling Run from the
            // queue thread itself would deadlock.
            lock(actionTask)
            {
                while(!actionTask.IsCompleted)
                {
                    System.Threading.Monitor.Wait(actionTask);
                }
            }

            if(actionTask.ProcessException != null)
            {
                // Rethrowing the stored object replaces its original stack trace with this one.
                throw actionTask.ProcessException;
            }
            // Run(Action) returns null, which the cast turns into default for reference types.
            return (TResult)actionTask.Result;
        }

        readonly BlockingCollection<ActionTask> _actionsQueue = new BlockingCollection<ActionTask>();

        class ActionTask
        {
            public Func<object>     Func;
            public Exception        ProcessException;
            public bool             IsCompleted;
            public object           Result;
        }
    }
}
