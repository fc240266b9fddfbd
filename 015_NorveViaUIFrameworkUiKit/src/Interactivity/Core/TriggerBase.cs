using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Interactivity.Core
{
    /// <summary>
    /// A trigger on elements of type <typeparamref name="T"/>: attached like a behavior, it runs its
    /// <see cref="Actions"/> on the same element when <see cref="InvokeActions"/> is called.
    /// </summary>
    public abstract class TriggerBase<T> : Behavior<T>
        where T : DependencyObject
    {
        private readonly List<TriggerAction> _attached = new List<TriggerAction>();

        protected TriggerBase()
        {
            Actions = new FreezableCollection<TriggerAction>();
            ((INotifyCollectionChanged)Actions).CollectionChanged += (_, _) => SyncActions();
        }

        public FreezableCollection<TriggerAction> Actions { get; }

        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
            {
                action.CallInvoke(parameter);
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            SyncActions();
        }

        protected override void OnDetaching()
        {
            foreach (var action in _attached)
            {
                action.Detach();
            }

            _attached.Clear();
            base.OnDetaching();
        }

        /// <summary>
        /// Attaches the actions to the trigger's element, and detaches the ones taken out.
        /// </summary>
        private void SyncActions()
        {
            foreach (var action in _attached.ToArray())
            {
                if (!Actions.Contains(action) || AssociatedObject == null)
                {
                    _attached.Remove(action);
                    action.Detach();
                }
            }

            if (AssociatedObject == null)
            {
                return;
            }

            foreach (var action in Actions)
            {
                if (!_attached.Contains(action))
                {
                    _attached.Add(action);
                    action.Attach(AssociatedObject);
                }
            }
        }
    }
}
