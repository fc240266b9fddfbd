using System.Windows;
using Microsoft.Xaml.Behaviors;

namespace NorveVia.UI.Framework.UiKit.Interactivity.Core
{
    /// <summary>
    /// The behaviors attached to an element, for code that works with this namespace's behaviors.
    /// </summary>
    public static class Interaction
    {
        public static BehaviorCollection GetBehaviors(DependencyObject element) => Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(element);
    }
}
