// Stand-in for Microsoft.Xaml.Behaviors' Behavior: written from this project's callers; the real library is not served here.
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// Logic attached to one element. A Freezable, so that a behavior given in a style or
    /// template can be cloned for every element it is set on.
    /// </summary>
    public abstract class Behavior : Animatable
    {
        private DependencyObject _associatedObject;

        protected DependencyObject AssociatedObject => _associatedObject;

        public void Attach(DependencyObject dependencyObject)
        {
            if (ReferenceEquals(dependencyObject, _associatedObject))
                return;
            if (_associatedObject != null)
                throw new InvalidOperationException("The behavior is already attached to another element.");

            WritePreamble();
            _associatedObject = dependencyObject;
            WritePostscript();
            OnAttached();
        }

        public void Detach()
        {
            if (_associatedObject == null)
                return;

            OnDetaching();
            WritePreamble();
            _associatedObject = null;
            WritePostscript();
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
