namespace NorveVia.Kart.UI.Registration.Services;

/// <summary>
/// Contains data used in registration endpoint creation.
/// </summary>
/// <remarks>
/// Creates a new instance of the <see cref="RegistrationData"></see> type.
/// </remarks>
/// <param name="FirstName">First Name</param>
/// <param name="LastName">Last Name</param>
/// <param name="Email">Email address</param>
/// <param name="Phone">Phone number</param>
/// <param name="Company">Company</param>
/// <param name="NodesNumber">Count of nodes</param>
/// <param name="IsRuForm">IS Ru form or not</param>
/// <param name="Country">Country</param>
/// <param name="State">State</param>
/// <param name="IsHomeEdition">Is Home Edition</param>
/// <param name="AuthCode">Authorization Token</param>
public sealed record RegistrationData(string FirstName, string LastName, string Email, string Phone, string Company, int NodesNumber, bool IsRuForm, int Country, int State, bool IsHomeEdition, string AuthCode);
