/*
 * Tracks which view objects are active through weak references, so registering a view does not
 * keep it alive. Registering skips views already active, unregistering also clears entries whose
 * view was collected, and each change traces the types of the views still alive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Navigation {

    public sealed class ViewsActivationStateRegistry : NorveVia.UI.Framework.UiKit.Navigation.IViewActivationStateRegistry {
        private ComponentTracer Tracer { get; }

        public ViewsActivationStateRegistry() {
            Tracer = ComponentTracer.Get(this);
        }


        /// <summary>
        /// WeakReference compares by reference, so only the IsViewActive check in
        /// RegisterActiveView stops duplicate entries for one view.
        /// </summary>
        private readonly HashSet<WeakReference> _activeViews = new HashSet<WeakReference>();

        public void RegisterActiveView(object view) {
            if (IsViewActive(view)) {
                return;
            }
            Tracer.TraceInformation($"Add to activeViews {view?.GetType()}");
            _activeViews.Add(new WeakReference(view));
            TraceActiveViews();
        }

        public void UnregisterActiveView(object view) {
            Tracer.TraceInformation($"Remove from activeViews {view?.GetType()}");
            // Entries for collected views are pruned only here.
            _activeViews.RemoveWhere(v => v.Target == null || v.Target == view);
            TraceActiveViews();
        }

        public bool IsViewActive(object view) {
            // A collected entry has a null Target and is not alive, so a null view is never
            // reported active.
            var weakReference = _activeViews.FirstOrDefault(o => o.Target == view);
            return weakReference != null && weakReference.IsAlive;
        }

        private void TraceActiveViews() {
            Tracer.TraceInformation($"Current active views: {_activeViews.Select(v => v.Target?.GetType()?.ToString()).Where(t => t != null).Dump()}");
        }
    }
}
