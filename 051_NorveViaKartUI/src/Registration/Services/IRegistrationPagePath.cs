/*
 * Abstraction that supplies the registration page path as a string.
 */
namespace NorveVia.Kart.UI.Registration.Services
{
    public interface IRegistrationPagePath
    {
        string GetPath();
    }
}
