/*
 * Abstract view-model base for captcha sources, passing the trace component on to BaseViewModel.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    public abstract class CaptchaSourceBase : BaseViewModel
    {
        protected CaptchaSourceBase(string traceComponent) : base(traceComponent)
        {
        }
    }
}
