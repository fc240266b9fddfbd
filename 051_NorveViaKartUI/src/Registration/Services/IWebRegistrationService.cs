/*
 * Asynchronous registration through a web form. The result enum separates a general error from a
 * form that was not found and a submit that failed.
 */
using System.Threading.Tasks;
using NorveVia.Platform.UI.Shell;

namespace NorveVia.Kart.UI.Registration.Services
{
    public interface IWebRegistrationService
    {
        Task<WebRegistrationResult> RegisterUserAsync(RegistrationData registrationData);

        Task<bool> IsRegistrationFormLoadedAsync(bool isRuCountry, ProductEdition productEdition);
    }

    public enum WebRegistrationResult
    {
        OK,
        Error,
        FormNotFound,
        FormSubmitFailed
    }
}
