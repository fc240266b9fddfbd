using System;
using System.Linq;
using System.Windows;
using Microsoft.Xaml.Behaviors;

namespace NorveVia.UI.Framework.UiKit.Interactivity.Core
{
    /// <summary>
    /// A behavior of elements of type <typeparamref name="T"/>.
    /// </summary>
    public abstract class Behavior<T> : Microsoft.Xaml.Behaviors.Behavior
        where T : DependencyObject
    {
        /// <summary>
        /// The element the behavior is attached to; null while detached.
        /// </summary>
        protected new T AssociatedObject => (T)base.AssociatedObject;

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }

    /// <summary>
    /// A behavior that an element has at most once: <see cref="GetBehavior"/> gives the element's instance,
    /// attaching a new one the first time; the attached IsEnabled property attaches it (true) or takes it off (false).
    /// </summary>
    public abstract class Behavior<T, TBehavior> : Behavior<T>
        where T : DependencyObject
        where TBehavior : Behavior<T>, new()
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
            "IsEnabled", typeof(bool), typeof(Behavior<T, TBehavior>), new PropertyMetadata(false, OnIsEnabledChanged));

        public static bool GetIsEnabled(DependencyObject element) => (bool)element.GetValue(IsEnabledProperty);

        public static void SetIsEnabled(DependencyObject element, bool value) => element.SetValue(IsEnabledProperty, value);

        public static TBehavior GetBehavior(DependencyObject element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            var behaviors = Interaction.GetBehaviors(element);
            var behavior = behaviors.OfType<TBehavior>().FirstOrDefault();
            if (behavior == null)
            {
                behavior = new TBehavior();
                behaviors.Add(behavior);
            }

            return behavior;
        }

        private static void OnIsEnabledChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                GetBehavior(element);
                return;
            }

            var behaviors = Interaction.GetBehaviors(element);
            foreach (var behavior in behaviors.OfType<TBehavior>().ToArray())
            {
                behaviors.Remove(behavior);
            }
        }
    }
}
