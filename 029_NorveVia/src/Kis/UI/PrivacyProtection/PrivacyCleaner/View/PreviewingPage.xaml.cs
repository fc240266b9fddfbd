/*
 * Code-behind for a page that, while active, listens for the credentials-processed event of the
 * injected AVZ event provider. When the result reports a login or password error, it scrolls the
 * matching input field into view. Activate and Deactivate must be paired: each Activate adds one
 * handler and Deactivate removes it.
 */
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View
{
    /// <summary>
    /// Interaction logic for PreviewingPage.xaml.
    /// </summary>
    public sealed partial class PreviewingPage : UserControl, IActivationAware
    {
        #region fields

        private readonly IAvzEventProvider _eventProvider;

        #endregion

        /// <summary>
        /// Creates instance of the <see cref="PreviewingPage" />.
        /// </summary>
        public PreviewingPage( IAvzEventProvider eventProvider )
        {
            // A null provider fails here at construction rather than later, at the first Activate.
            _eventProvider = eventProvider.EnsureArgumentIsNotNull();

            InitializeComponent();
        }

        /// <inheritdoc />
        public void Activate()
        {
            _eventProvider.CredentialsProcessed += OnMoveToNextPage;
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            _eventProvider.CredentialsProcessed -= OnMoveToNextPage;
        }

        private void OnMoveToNextPage( AvzPageCommandResult authResult )
        {
            // Every result other than the two credential errors is ignored.
            switch ( authResult )
            {
                case AvzPageCommandResult.LoginError:
                {
                    // The call is queued to the UI thread through Executers rather than made
                    // directly, so BringIntoView runs on the dispatcher whichever thread raised
                    // the event.
                    Executers.InUiAsync( LoginTextInput.BringIntoView );

                    break;
                }
                case AvzPageCommandResult.PasswordError:
                {
                    Executers.InUiAsync( PasswordTextInput.BringIntoView );

                    break;
                }
            }
        }
    }
}
