/*
 * Holds the URL and display text for a link-insertion confirmation. It raises property change
 * notifications so a bound dialog can edit both values before the base runs the confirm or cancel
 * callback.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;

namespace NorveVia.Kes.UI.Settings.UserControls
{
    public sealed class InsertLinkRequest : ConfirmationObject
    {
        #region Fields

        private string _url;
        private string _urlRepresentation;

        #endregion

        #region Constructors / Destructors
        
        public InsertLinkRequest(Action onConfirmed, Action? onCancelled = null) : base(onConfirmed, onCancelled)
        {
        }

        #endregion

        #region Properties

        public bool HasTextRepresentation => !string.IsNullOrEmpty(UrlTextRepresentation);

        public string Url
        {
            get
            {
                return _url;
            }

            set
            {
                _url = value;

                RaisePropertyChanged(nameof(Url));
            }
        }

        public string UrlTextRepresentation
        {
            get
            {
                return _urlRepresentation;
            }

            set
            {
                _urlRepresentation = value;

                RaisePropertyChanged(nameof(UrlTextRepresentation));
                // HasTextRepresentation is computed from UrlTextRepresentation, so it must be
                // notified here as well, or bindings to it keep the old value.
                RaisePropertyChanged(nameof(HasTextRepresentation));
            }
        }

        #endregion
    }
}
