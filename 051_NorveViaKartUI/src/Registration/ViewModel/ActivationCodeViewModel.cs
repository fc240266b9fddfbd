/*
 * Holds the user's activation code, lets a command submit it to the registration service, and
 * turns the service's answer into a confirmation. The command can run only while the code has
 * non-blank text and no result is stored, and editing the code clears the stored result, which
 * enables the command again. A Success result calls Confirm on the base object. Any other result
 * is traced and makes IsActivationCodeValidOrUndefined false, so the view can show the error until
 * the next edit.
 */
using System.Windows.Input;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.Registration.ViewModel
{
    /// <summary>
    /// ViewModel for activation code input and validation
    /// </summary>
    public sealed class ActivationCodeViewModel : ConfirmationObject
    {
        private string _activationCode;
        /// <summary>
        /// Null means no attempt has been made since the last edit. Success is stored here as well
        /// as failures, so a non-null value means "some result exists", not "an error exists".
        /// </summary>
        private ActivationResult? _activationError;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActivationCodeViewModel(IRegistrationService registrationService)
        {
            registrationService.ArgumentIsNotNull();

            // Execute stores whatever the service returns. CanExecute needs both non-blank text
            // and a null result, so after any result, Success included, the command stays disabled
            // until the code is edited.
            TryActivateCode = new ObservableCommand(
                () => { ActivationError = registrationService.ApplyActivationCode(ActivationCode); },
                () => IsActivationCodeValid && ActivationError == default);
        }

        /// <summary>
        /// Try activate a code command
        /// </summary>
        public ICommand TryActivateCode { get; }

        /// <summary>
        /// User's activation code input
        /// </summary>
        public string ActivationCode
        {
            get => _activationCode;
            // The callback clears the previous result so a wrong code can be retried. It also
            // announces IsActivationCodeValid, which reads the field directly and so has no setter
            // of its own to raise the change.
            set => SetProperty(ref _activationCode, value, () =>
                                                           {
                                                               // This goes through the private setter, so when a
                                                               // result was stored its callback also refreshes
                                                               // IsActivationCodeValidOrUndefined.
                                                               ActivationError = default;
                                                               RaisePropertyChanged(
                                                                   nameof(IsActivationCodeValid));
                                                           });
        }

        /// <summary>
        /// True if current activation status is undefined or Success.
        /// </summary>
        public bool IsActivationCodeValidOrUndefined =>
            ActivationError is null or ActivationResult.Success;

        /// <summary>
        /// True if current activation code is not empty or white space
        /// </summary>
        public bool IsActivationCodeValid => _activationCode.IsNotNullOrWhiteSpace();

        /// <summary>
        /// Current activation result
        /// After this is successfully finished, ConfirmationObject confirmed
        /// </summary>
        public ActivationResult? ActivationError
        {
            get => _activationError;
            // Only the command and the ActivationCode setter write this value, which keeps the
            // result tied to the text it was computed for.
            private set => SetProperty(ref _activationError, value, () =>
                                                                    {
                                                                        if (ActivationError == ActivationResult.Success)
                                                                        {
                                                                            // After Success the stored result is non-null, so
                                                                            // the command remains disabled and cannot submit
                                                                            // again.
                                                                            Confirm();
                                                                        }
                                                                        else
                                                                        {
                                                                            // A null value reaches this branch when an edit
                                                                            // clears the result; only actual non-success results
                                                                            // are traced.
                                                                            if (ActivationError.HasValue)
                                                                            {
                                                                                Tracer.TraceInformation(
                                                                                    $"Activation code is wrong, error: {ActivationError}");
                                                                            }
                                                                        }

                                                                        // This is raised for every change, including the
                                                                        // reset to null, so an error indicator bound to it
                                                                        // disappears as soon as the user edits the code.
                                                                        RaisePropertyChanged(
                                                                            nameof(
                                                                                IsActivationCodeValidOrUndefined));
                                                                    });
        }
    }
}
