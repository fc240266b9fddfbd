/*
 * Immutable positional record that carries one registration form's values: contact details, node
 * count, country and state codes, the form-variant and edition flags, and an authorization code.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.Platform.NativeInterop.Product.Kart.Registration.BackEnd;
using NorveVia.UI.Core.Tracing;

namespace NorveVia.Kart.UI.Registration.Services
{
    public sealed record RegistrationData(string FirstName,
        string LastName,
        string Email,
        string Phone,
        string Company,
        int NodesNumber,
        bool IsRuForm,
        int Country,
        int State,
        bool IsHomeEdition,
        string AuthCode);

}
