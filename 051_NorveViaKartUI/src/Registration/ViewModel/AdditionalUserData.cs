/*
 * Immutable record of company, NodesNumber, country, optional state and phone.
 */
namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed record AdditionalUserData(
    string Company,
    PcNumber? NodesNumber,
    Country Country,
    State? State,
    string Phone);
