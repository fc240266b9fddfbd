/*
 * Lets a style or template assign a list of behaviors to an element through the attached Behaviors
 * property. On each change the callback clones every listed behavior and appends the clones to the
 * element's Interaction behaviors, or clears that collection when the value becomes null.
 */
using System.Windows;
using Microsoft.Xaml.Behaviors;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    public static class InteractionSetter
    {
        public static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("Behaviors", typeof(BehaviorSetterCollection),
                typeof(InteractionSetter), new PropertyMetadata(BehaviorsChangedCallback));

        public static void SetBehaviors(DependencyObject element, BehaviorSetterCollection value)
        {
            element.SetValue(BehaviorsProperty, value);
        }

        public static BehaviorSetterCollection GetBehaviors(DependencyObject element)
        {
            return (BehaviorSetterCollection)element.GetValue(BehaviorsProperty);
        }

        private static void BehaviorsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var behaviors = Interaction.GetBehaviors(d);
            var behaviorsToCopy = GetBehaviors(d);
            if (behaviorsToCopy == null)
            {
                behaviors.Clear();
                return;
            }

            foreach (var behavior in behaviorsToCopy)
            {
                // Cloning gives each element its own Behavior instance, since one instance
                // attaches to only one object at a time.
                var behaviorCopy = (Behavior)behavior.Clone();
                behaviors.Add(behaviorCopy);
            }
        }
    }

    public class BehaviorSetterCollection : System.Collections.Generic.List<Behavior>
    {
    }
}
