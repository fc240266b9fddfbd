/*
 * Holds the visibility of three main-window elements, all visible by default, and raises
 * StateChanged whenever any of them is written. Each setter logs the old and new value, stores the
 * new one and notifies, even when the value is unchanged. The reset methods go through the
 * setters, so they notify as well.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using System;

namespace NorveVia.Ksde.UI.MainWindow.Services
{
    public sealed class MainWindowElementsStateService
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.MainWindow);

        private bool   _isNavigationPanelVisible;
        private bool   _isActivationButtonVisible;
        private bool   _isHeaderPanelVisible;

        /// <summary>
        /// Initialised from EmptyDelegate.For, so the setters invoke it directly with no null
        /// check.
        /// </summary>
        public event EventHandler StateChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Sets the defaults through the reset methods, so StateChanged fires three times during
        /// construction, before any outside handler can attach.
        /// </summary>
        public MainWindowElementsStateService()
        {
            ResetNavigationPanelStateToDefault();
            ResetActivationButtonStateToDefault();
            ResetHeaderPanelStateToDefault();
        }

        public bool IsNavigationPanelVisible
        {
            get => _isNavigationPanelVisible;

            set
            {
                Trace.TraceInformation($"MainWindow navigation panel visibility changing from '{_isNavigationPanelVisible}' to '{value}'");
                _isNavigationPanelVisible = value;
                // Raised after the field is stored, so handlers that read the property see the new
                // value.
                StateChanged(this, EventArgs.Empty);
            }
        }

        public void ResetNavigationPanelStateToDefault()
        {
            // True is the default. Setting it through the property logs the change and raises
            // StateChanged.
            IsNavigationPanelVisible = true;
            Trace.TraceInformation("MainWindow navigation panel visibility was reset to default");
        }

        public bool IsActivationButtonVisible
        {
            get => _isActivationButtonVisible;

            set
            {
                Trace.TraceInformation($"MainWindow activation button visibility changing from '{_isActivationButtonVisible}' to '{value}'");
                _isActivationButtonVisible = value;
                StateChanged(this, EventArgs.Empty);
            }
        }

        public void ResetActivationButtonStateToDefault()
        {
            IsActivationButtonVisible = true;
            Trace.TraceInformation("MainWindow activation button state was reset to default");
        }

        public bool IsHeaderPanelVisible
        {
            get => _isHeaderPanelVisible;

            set
            {
                Trace.TraceInformation($"Header panel visibility changing from '{_isHeaderPanelVisible}' to '{value}'");
                _isHeaderPanelVisible = value;
                StateChanged(this, EventArgs.Empty);
            }
        }

        public void ResetHeaderPanelStateToDefault()
        {
            IsHeaderPanelVisible = true;
            Trace.TraceInformation("MainWindow header panel state was reset to default");
        }
    }
}
