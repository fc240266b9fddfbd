namespace NorveVia.UI.Platform.Services.Alerts
{
    using System;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Alerts.Services;

    /// <summary>
    /// Define extensions for <see cref="IParameterizedAlertContext{T}"/>.
    /// </summary>
    public static class ParameterizedAlertContextExtensions
    {
        /// <summary>
        /// Gets the select action command.
        /// </summary>
        /// <typeparam name="T">The type of the T request.</typeparam>
        /// <param name="parameterizedAlertContext">The parameterized alert context.</param>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="beforeCommandAction">The before command action.</param>
        /// <param name="afterCommandAction">The after command action.</param>
        /// <returns>AlertCommand.</returns>
        public static AlertCommand GetSelectActionCommand<T>(
            this IParameterizedAlertContext<T> parameterizedAlertContext,
            ActionId actionId,
            Action beforeCommandAction = null,
            Action afterCommandAction = null)
                where T : AskObjectAction
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, null, nameof(parameterizedAlertContext));

            // The request is captured once, and both command closures act on this same instance.
            var askObjectAction = parameterizedAlertContext.RequestParameter;
            return new AlertActionCommand(
                parameterizedAlertContext,
                () =>
                {
                    // The order is fixed: the hook runs before the action is selected, and the
                    // second hook runs after it.
                    beforeCommandAction?.Invoke();
                    askObjectAction.SelectAction(actionId);
                    afterCommandAction?.Invoke();
                },
                actionId,
                () => askObjectAction.IsActionAllowed(actionId));
        }
    }
}
