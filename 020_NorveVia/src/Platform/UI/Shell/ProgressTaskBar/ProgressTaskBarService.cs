/*
 * Folds the progress of every registered provider into one taskbar state and percentage. Each
 * provider that is added is subscribed, so any state change it reports triggers a full
 * recalculation, and the add itself triggers one too. Recalculation runs over the whole list under
 * the shared lock. The State and Progress setters, and the handlers of their events, therefore run
 * while that lock is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Platform.UI.Shell.ProgressTaskBar
{
    public sealed class ProgressTaskBarService
    {
        /// <summary>
        /// Every read and write of this list happens under _lockObject.
        /// </summary>
        private readonly List<IProgressInfoProvider> _items = new List<IProgressInfoProvider>();
        private readonly object _lockObject = new object();
        public event EventHandler StateChanged = EmptyDelegate.For<EventHandler>();
        public event EventHandler ProgressChanged = EmptyDelegate.For<EventHandler>();
        private double _progress;
        private TaskBarState _state;

        private readonly ComponentTracer _tracer;

        public ProgressTaskBarService()
        {
            _tracer = ComponentTracer.Get("MainWindow", this);
        }

        public double Progress
        {
            get { return _progress; }
            private set
            {
                _progress = value;
                // Raised on every assignment, even when the value is unchanged.
                ProgressChanged(this,EventArgs.Empty);
            }
        }

        public TaskBarState State
        {
            get { return _state; }
            private set
            {
                _state = value;
                StateChanged(this, EventArgs.Empty);
            }
        }

        public void AddProgressItem(IProgressInfoProvider progressInfoProvider)
        {
            // The handler ignores the sender and recomputes from all providers in the list.
            progressInfoProvider.ProgressStateChanged += (s, e) => CalculateState();
            lock(_lockObject)
            {
                _items.Add(progressInfoProvider);
            }
            // Recalculates at once, so a provider that is already active shows up without waiting
            // for its first notification.
            CalculateState();
        }

        private void CalculateState()
        {
            lock(_lockObject)
            {
                // Example: active providers at 40 and 75 percent and an inactive one at 100 give
                // Progress 40, the least advanced active task.
                var activePercents = _items.Where(p => p.IsActive).Select(p => p.CompletionPercent).ToArray();
                if(activePercents.Length > 0)
                {
                    State = TaskBarState.InProgress;
                    Progress = activePercents.Min();
                }
                else
                {
                    // With nothing active, the bar resets. Here Progress is set before State,
                    // while the active branch sets State first.
                    Progress = 0.0;
                    State = TaskBarState.Default;
                }
                _tracer.TraceInformation($"Calculate state: State = {State}; Progress = {Progress}");
            }
        }
    }
}
