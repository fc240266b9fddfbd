/*
 * Event arguments that carry a localization extension exception and its description; subscribers
 * to the policy's ExceptionOccurred set Handled to keep the default handler from throwing.
 */
namespace NorveVia.UI.Core.Localization.Engine
{
    using System;
    using System.ComponentModel;

    using NorveVia.UI.Framework.Guards;
    /// <summary>
    /// Аргументы обработчика исключений.
    /// </summary>
    public sealed class LocExtensionExceptionHandledEventArgs : HandledEventArgs
    {
        public LocExtensionExceptionHandledEventArgs(Exception exception, string description)
        {
            // Both values are required; Handled starts false, as inherited from HandledEventArgs.
            Guard.ArgumentIsNotNull(exception, nameof(exception));
            Guard.ArgumentIsNotNull(description, nameof(description));
            Exception = exception;
            Description = description;
        }

        /// <summary>
        /// Исключение.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Описание.
        /// </summary>
        public string Description { get; private set; }
    }
}
