/*
 * Marks a class as a view for registration and optionally names its view model type. ViewModelType
 * stays null when none is given, and the attribute can be applied once per class and is not
 * inherited.
 */
using System;
using System.Windows;

namespace NorveVia.UI.Framework.IoC.Modularity.Attributes
{
    /// <summary>
    /// View registration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterViewAttribute : BaseRegistrationAttribute
    {
        public RegisterViewAttribute(Type viewModelType = null)
        {
            ViewModelType = viewModelType;
        }

        /// <summary>
        /// View model type.
        /// </summary>
        public Type ViewModelType { get; }
    }
}
