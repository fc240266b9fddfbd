/*
 * Base view model for the Ipm browser window. It holds browser options, a content provider and a
 * client size, which derived classes set; each setter raises a property-changed notification only
 * when the new value differs. A close is signalled by setting CloseRequested and raising its
 * notification, either through CloseCommand or through the WindowClosed event of the options'
 * command handler. ClosingCommand traces and then calls the virtual Closing hook, which is empty
 * here.
 */
using System;
using System.Drawing;
using System.Windows.Input;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Ipm.Common.ViewModel
{
    public abstract class BrowserWindowViewModel : BaseViewModel
    {
        private BrowserControlOptions _browserOptions;
        private ContentProvider _urlProvider;
        private Size _clientSize;

        protected BrowserWindowViewModel()
            :base("Ipm")
        {
            ClosingCommand = new DelegateCommand(
                () =>
                    {
                        Tracer.TraceInformation("Ipm window is closing");
                        Closing();
                    });
            CloseCommand = new DelegateCommand(() => CloseWindow(this, EventArgs.Empty));
        }

        public BrowserControlOptions BrowserOptions
        {
            get
            {
                return _browserOptions;
            }

            protected set
            {
                // Equal values return early, so assigning the same options again neither
                // subscribes a second time nor raises a notification.
                if (Equals(value, _browserOptions))
                {
                    return;
                }

                _browserOptions = value;

                if (value != null)
                {
                    // The unsubscribe lambda captures value, so the weak wrapper detaches from the
                    // same command handler it joined.
                    value.CommandHandler.WindowClosed +=
                        WeakEventHandler.Wrap(new EventHandler(CloseWindow), eh => value.CommandHandler.WindowClosed -= eh);
                }
                else
                {
                    Tracer.TraceInformation("No browser options");
                }

                RaisePropertyChanged("BrowserOptions");
            }
        }

        public ICommand ClosingCommand { get; private set; }
        public ICommand CloseCommand { get; }

        public ContentProvider UrlProvider
        {
            get
            {
                return _urlProvider;
            }

            protected set
            {
                if (Equals(value, _urlProvider))
                {
                    return;
                }

                _urlProvider = value;
                RaisePropertyChanged("UrlProvider");
            }
        }

        public Size ClientSize
        {
            get
            {
                return _clientSize;
            }

            protected set
            {
                // Size is a struct, so Equals compares width and height; setting 800x600 twice
                // raises only one notification.
                if (Equals(value, _clientSize))
                {
                    return;
                }

                _clientSize = value;
                RaisePropertyChanged("ClientSize");
            }
        }

        public Boolean CloseRequested { get; private set; }

        /// <summary>
        /// Has the EventHandler signature so it can serve both as the WindowClosed handler and as
        /// CloseCommand's action; CloseRequested is never reset in this class.
        /// </summary>
        protected void CloseWindow(object sender, EventArgs eventArgs)
        {
            Tracer.TraceInformation("Ipm window close requested");
            CloseRequested = true;
            RaisePropertyChanged("CloseRequested");
        }

        protected virtual void Closing()
        {
        }
    }
}
