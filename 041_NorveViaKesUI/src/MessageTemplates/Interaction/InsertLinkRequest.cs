using System;
using System.Windows.Input;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Common;

namespace NorveVia.Kes.UI.MessageTemplates.Interaction
{
    public sealed class InsertLinkRequest : ConfirmationObject
    {
        private string _linkUri;
        private string _linkText;
        /// <summary>
        /// The parsed form of LinkUri, or null when it does not parse. It gates both commands.
        /// </summary>
        private Uri _uri;
        private readonly DelegateCommand _openUriCommand;


        public InsertLinkRequest(Action onConfirmed) : base(onConfirmed, null)
        {
            _openUriCommand = new DelegateCommand(OpenUri, CanOpenUri);
        }


        public ICommand OpenUriCommand
        {
            get { return _openUriCommand; }
        }


        public string LinkUri
        {
            get { return _linkUri; }
            set
            {
                if (_linkUri != value)
                {
                    _linkUri = value;
                    UpdateLinkRepresentation();
                    RaisePropertyChanged("LinkUri");
                    // Only a LinkUri change affects _uri, so only this setter asks the commands to
                    // re-check whether they can run.
                    ConfirmCommand.RaiseCanExecuteChanged();
                    _openUriCommand.RaiseCanExecuteChanged();
                }
            }
        }


        public string LinkText
        {
            get { return _linkText; }
            set
            {
                if (_linkText != value)
                {
                    _linkText = value;
                    // Text changes leave _uri as it was, so the commands are not re-checked here.
                    UpdateLinkRepresentation();
                    RaisePropertyChanged("LinkText");
                }
            }
        }

        public string LinkRepresentation { get; private set; }


        public string Link
        {
            get { return $"[URL={LinkUri}]{LinkText}[/URL]"; }
        }


        protected override bool CanConfirm()
        {
            return CanOpenUri();
        }


        private void OpenUri()
        {
            // The async call is not awaited. When the command invokes this, CanOpenUri has ensured
            // that _uri is set.
            WebBrowserLauncher.OpenInDefaultBrowserAsync(_uri.AbsoluteUri);
        }


        private bool CanOpenUri()
        {
            return _uri != null;
        }


        private void UpdateLinkRepresentation()
        {
            // Blank text falls back to the URI, so LinkText "  " shows LinkUri itself.
            LinkRepresentation = string.IsNullOrWhiteSpace(LinkText) ? LinkUri : LinkText;
            if (!UriExtensions.TryCreateHttpUri(LinkUri, out _uri))
            {
                // Cleared explicitly, so an earlier valid value cannot linger after a failed
                // parse.
                _uri = null;
            }
            RaisePropertyChanged("LinkRepresentation");
        }
    }
}
