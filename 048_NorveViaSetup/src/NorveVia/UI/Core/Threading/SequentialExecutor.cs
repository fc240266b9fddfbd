/*
 * Runs submitted actions one at a time, in submission order, through a queue guarded by SyncRoot.
 * Until AllowExecutingAndExecuteDeferredActions is called, Execute only enqueues, and that call
 * later runs the backlog on its own thread. After that, Execute runs each action on the caller's
 * thread once the action reaches the queue head. ExecuteAction then removes the head and wakes any
 * waiters.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Core.Threading
{
    public class SequentialExecutor
    {
        public void Execute(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            ActionContainer newActionContainer = new ActionContainer{Action = action};
            lock (this.SyncRoot)
            {
                _actionQueue.Enqueue(newActionContainer);
                if (!_allowProcessing)
                {
                    return;
                }
                // Waits until this action is at the head. Example: Y is running when X arrives, so
                // the queue is [Y, X]; X's thread waits until Y's finally block dequeues Y and
                // pulses, then finds X at the head and runs it.
                while (_actionQueue.Count > 1)
                {
                    if (_actionQueue.Peek() == newActionContainer)
                    {
                        break;
                    }
                    System.Threading.Monitor.Wait(this.SyncRoot);
                }
            }
            // Runs outside the lock so that other callers can still enqueue meanwhile.
            this.ExecuteAction(newActionContainer, true);
        }

        private void ExecuteAction(ActionContainer action, bool rethrowException)
        {
            try
            {
                action.Action();
            }catch(Exception ex)
            {
                var handler = this.ActionException;
                if (handler != null)
                {
                    handler(action.Action, ex);
                }
                // A direct caller gets the exception back after the handler has seen it; deferred
                // actions have no waiting caller, so they pass false.
                if (rethrowException)
                {
                    throw;
                }
            } finally
            {
                lock (this.SyncRoot)
                {
                    // Removes the head, which must be the action just run, because only the head
                    // is ever started.
                    _actionQueue.Dequeue();
                    if (_actionQueue.Count > 0)
                    {
                        System.Threading.Monitor.PulseAll(this.SyncRoot);
                    }
                }
            }
        }

        public event Action<Action, Exception> ActionException;

        public void AllowExecutingAndExecuteDeferredActions()
        {
            int deferredCount = 0;
            lock (SyncRoot)
            {
                _allowProcessing = true;
                deferredCount = _actionQueue.Count;
            }
            if (deferredCount == 0)
            {
                return;
            }
            while (deferredCount-- > 0)
            {
                ActionContainer next;
                lock (SyncRoot)
                {
                    next = _actionQueue.Peek();
                }
                this.ExecuteAction(next, false);
            }
        }

        private bool _allowProcessing;
        private object SyncRoot = new object();
        private readonly Queue<ActionContainer> _actionQueue = new Queue<ActionContainer>();

        private class ActionContainer
        {
            public Action Action;
        }
    }
}
