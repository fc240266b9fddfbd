/*
 * View model for the browser warm-up page: activating it tells the injected warm-up service that
 * the browser is warmed up, and it asks not to be kept in region history.
 */
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Controls.Browser;
using System;

namespace NorveVia.Kis.UI.WebBrowser.ViewModel
{
    public sealed class BrowserWarmupPageViewModel : BaseViewModel, IActivationAware, IRegionMemberHistoryLifetime
    {
        private readonly WebBrowserWarmupService _browserWarmupService;

        /// <summary>
        /// Starts with a non-null handler so it can be raised, as the constructor does, without a
        /// null check.
        /// </summary>
        public event EventHandler ContentChanged = Handler.Empty;

        public BrowserWarmupPageViewModel(WebBrowserWarmupService browserWarmupService)
        {
            Guard.ArgumentIsNotNull(browserWarmupService, null, nameof(browserWarmupService));
            _browserWarmupService = browserWarmupService;
            ContentChanged(this, EventArgs.Empty);
        }

        public void Activate()
        {
            _browserWarmupService.SetBrowserWarmedUp();
        }

        public void Deactivate()
        {
        }

        public bool ShouldKeepInHistory => false;
    }
}
