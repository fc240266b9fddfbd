using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;

namespace NorveVia.UI.Framework.UiKit.Localization
{
    /// <summary>
    /// Routes the engine's failures to the handlers of its <see cref="LocExceptionPolicySettings"/>.
    /// </summary>
    public sealed class LocExceptionPolicy
    {
        private readonly LocExceptionPolicySettings _settings;

        public LocExceptionPolicy(LocExceptionPolicySettings settings)
        {
            _settings = settings ?? new LocExceptionPolicySettings();
        }

        public void ProcessMarkupException(Exception exception, string description) =>
            LocExceptionPolicySettings.Process(_settings.MarkupExceptionHandler, exception, description);

        public void ProcessLocalizerException(Exception exception, string description) =>
            LocExceptionPolicySettings.Process(_settings.LocalizerExceptionHandler, exception, description);

        public void ProcessResourceException(Exception exception, string description) =>
            LocExceptionPolicySettings.Process(_settings.ResourceExceptionHandler, exception, description);
    }
}
