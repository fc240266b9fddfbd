/*
 * Common abstract base for captcha challenge sources, passing a trace component name to the
 * view-model base.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

public abstract class CaptchaSourceBase : BaseViewModel
{
    protected CaptchaSourceBase(string traceComponent)
        : base(traceComponent)
    {
    }
}
