/*
 * Shortcut helpers that reject a null context and then try to store Decided or Cancelled; each
 * returns false when the context already holds a result, and the first result stays in place.
 */
using NorveVia.UI.Platform.Services;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Visuals.Alerts
{
    public static class AlertContextExtensions
    {
        public static bool TrySetDecided(this IAlertContext alertContext)
        {
            Guard.ArgumentIsNotNull(obj: alertContext, message: null, paramName: nameof(alertContext));

            return alertContext.TrySetRequestResult(RequestResult.Decided);
        }

        public static bool TrySetCancelled(this IAlertContext alertContext)
        {
            Guard.ArgumentIsNotNull(obj: alertContext, message: null, paramName: nameof(alertContext));

            return alertContext.TrySetRequestResult(RequestResult.Cancelled);
        }
    }
}
