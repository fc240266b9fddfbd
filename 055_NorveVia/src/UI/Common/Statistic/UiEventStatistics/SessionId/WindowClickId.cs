using System;
using System.Windows;
using JetBrains.Annotations;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Tracing;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    /// <summary>
    /// Entry point to UI Event view Id functionality.
    /// Provides access to attached property <see cref="ClickIdProperty"/>.
    /// </summary>
    public static class WindowClickId
    {
        /// <summary>
        /// Attached property.
        /// </summary>
        public static readonly DependencyProperty ClickIdProperty = DependencyProperty.Register(
            "ClickId",
            typeof(Guid?),
            typeof(Window),
            new PropertyMetadata(null));

        /// <summary>
        /// Tries to get <see cref="ClickId"/> value for the window.
        /// </summary>
        /// <param name="window"><see cref="Window"/> that must have <see cref="ClickId"/>.</param>
        /// <exception cref="InvalidOperationException">Thrown in case if <see cref="DependencyProperty"/> requested for <see cref="DependencyObject"/> that is not supported.</exception>
        public static Guid? Get([CanBeNull] Window window) => (Guid?)window?.GetValue(ClickIdProperty);

        /// <summary>
        /// Sets <see cref="ClickId"/> value for the window.
        /// </summary>
        /// <param name="window"><see cref="Window"/>.</param>
        /// <param name="clickId"><see cref="Guid"/> value.</param>
        /// <exception cref="InvalidOperationException">Thrown in case if <see cref="DependencyProperty"/> requested for <see cref="DependencyObject"/> that is not supported.</exception>
        public static void Set([CanBeNull] Window window, Guid clickId)
        {
            // A null window is ignored silently, matching Get, which returns null for it.
            if (window != null)
            {
                // Stored boxed as Guid?; Get casts it back, so a value of another type set through
                // SetValue would fail that cast.
                window.SetValue(ClickIdProperty, clickId);
            }
        }
    }
}
