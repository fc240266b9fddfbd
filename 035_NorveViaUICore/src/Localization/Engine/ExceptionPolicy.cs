namespace NorveVia.UI.Core.Localization.Engine
{
    using System;
    using System.ComponentModel;

    using NorveVia.UI.Framework.Guards;
    /// <summary>
    /// Routes errors from the localization extension in a fixed order. The custom skin switch may
    /// absorb the error first, then subscribers get it, and finally the default handler throws.
    /// </summary>
    public static class ExceptionPolicy
    {
        /// <summary>
        /// Позволяет обработать исключение и вывести информацю на лог журнал
        /// </summary>
        /// <param name="exception"> Исключение произошедшее в блоке экстеншена </param>
        /// <param name="message"> Сообщение, которое будет выведено в лог</param>
        public static void ProcessException(this Exception exception, string message)
        {
            Guard.ArgumentIsNotNull(exception, nameof(exception));
            Guard.ArgumentIsNotNull(message, nameof(message));

            // If the skin switch reports that it disabled the custom skin because of this
            // exception, no event is raised and nothing is thrown.
            if (LocalizationPropertiesManager.CustomSkinsSwitch.DisableCustomSkinDueToException(exception))
            {
                return;
            }

            var args = new LocExtensionExceptionHandledEventArgs(exception, message);

            // A subscriber that sets Handled stops the default handler, so the exception is not
            // rethrown.
            ExceptionOccurred(args);

            if (args.Handled)
            {
                return;
            }

            DefaultExceptionHandler(args);
        }

        /// <summary>
        /// Событие на обработку исключения
        /// </summary>
        public static event Action<LocExtensionExceptionHandledEventArgs> ExceptionOccurred = _ => { };

        private static void DefaultExceptionHandler(LocExtensionExceptionHandledEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }

            e.Handled = true;

            // These two are rethrown unchanged rather than wrapped, so callers still see the
            // original type.
            if (e.Exception is OutOfMemoryException
                || e.Exception is AccessViolationException)
            {
                throw e.Exception;
            }

            // Every other exception is wrapped, with the message passed to ProcessException as the
            // description.
            throw new LocExtensionException(e.Description, e.Exception);
        }
    }
}
