namespace NorveVia.UI.Platform.Services.Alerts
{
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Class AlertContextExtensions.
    /// </summary>
    public static class AlertContextExtensions
    {
        /// <summary>
        /// Tries the set decided.
        /// </summary>
        /// <param name="alertContext">The alert context.</param>
        /// <returns>bool.</returns>
        public static bool TrySetDecided(this IAlertContext alertContext)
        {
            // Each helper only tries to set the result. A false return means the context already
            // holds a result, so the first outcome to arrive wins.
            Guard.ArgumentIsNotNull(alertContext, null, nameof(alertContext));
            return alertContext.TrySetRequestResult(RequestResult.Decided);
        }

        /// <summary>
        /// Tries the set cancelled.
        /// </summary>
        /// <param name="alertContext">The alert context.</param>
        /// <returns>bool.</returns>
        public static bool TrySetCancelled(this IAlertContext alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext, null, nameof(alertContext));
            // Cancelled is just another try-set. It does not overwrite a Decided or Timeout result
            // that reached the context first.
            return alertContext.TrySetRequestResult(RequestResult.Cancelled);
        }

        /// <summary>
        /// Tries the set postponed.
        /// </summary>
        /// <param name="alertContext">The alert context.</param>
        /// <returns>bool.</returns>
        public static bool TrySetPostponed(this IAlertContext alertContext)
        {
            Guard.EnsureArgumentIsNotNull(alertContext, null, nameof(alertContext));
            return alertContext.TrySetRequestResult(RequestResult.Postponed);
        }
    }
}
