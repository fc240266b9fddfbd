/*
 * Immutable value record bundling company, optional PcNumber, country, optional State and phone.
 */
namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed record AdditionalUserData(string Company, PcNumber? NodesNumber, Country Country, State? State, string Phone);
