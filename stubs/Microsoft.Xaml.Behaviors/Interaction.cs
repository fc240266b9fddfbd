// Stand-in for Microsoft.Xaml.Behaviors' Interaction and BehaviorCollection: written from this project's callers; the real library is not served here.
using System.Collections.Specialized;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// Gives every element its own collection of behaviors.
    /// </summary>
    public static class Interaction
    {
        private static readonly DependencyProperty ShadowBehaviorsProperty = DependencyProperty.RegisterAttached(
            "ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

        /// <summary>
        /// The element's behaviors, created on first use; adding one attaches it to the element.
        /// </summary>
        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(ShadowBehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(ShadowBehaviorsProperty, behaviors);
            }

            return behaviors;
        }
    }

    /// <summary>
    /// The behaviors of one element: added ones are attached to it, removed ones detached.
    /// </summary>
    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly DependencyObject _associatedObject;
        private readonly System.Collections.Generic.List<Behavior> _attached = new System.Collections.Generic.List<Behavior>();

        internal BehaviorCollection(DependencyObject associatedObject)
        {
            _associatedObject = associatedObject;
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private BehaviorCollection()
        {
        }

        protected override Freezable CreateInstanceCore() => new BehaviorCollection();

        /// <summary>
        /// Compares with the behaviors attached so far, so that Clear (which names no removed
        /// items) detaches them too.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var behavior in _attached.ToArray())
            {
                if (!Contains(behavior))
                {
                    _attached.Remove(behavior);
                    behavior.Detach();
                }
            }

            foreach (var behavior in this)
            {
                if (!_attached.Contains(behavior))
                {
                    _attached.Add(behavior);
                    behavior.Attach(_associatedObject);
                }
            }
        }
    }
}
