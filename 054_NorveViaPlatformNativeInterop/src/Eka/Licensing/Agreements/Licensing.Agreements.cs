/*
 * Declares the agreements manager contract: it lists main and auxiliary agreements, records
 * acceptance facts one at a time or as a list, and reads them back by agreement name, by name with
 * version, or all at once. Each bool return crosses the native boundary as one byte.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{

/// <summary>
/// NoAnswerYet has the value 0, so it is also the default of any unset AcceptanceState field.
/// </summary>
public enum AcceptanceState : uint
{
	NoAnswerYet,
	Accepted,
	Rejected
}

[Interface(Id = 1874101781u)]
public interface IAgreementsManager : IUnknownInterface, IDisposable
{
	IList<Agreement> GetAgreements();
	IList<Agreement> GetAuxiliaryAgreements();

	[return: MarshalAs(UnmanagedType.U1)]
	bool RegisterAcceptanceFact(AcceptanceFact fact);

	[return: MarshalAs(UnmanagedType.U1)]
	bool RegisterAcceptanceFacts(IList<AcceptanceFact> facts);

	AcceptanceFact GetAcceptanceFact(string agreement);
	AcceptanceFact GetAcceptanceFactWithVersion(AgreementWithVersion agreement);
	IList<AcceptanceFact> GetAllAcceptanceFacts();
	IList<AcceptanceFactInfo> GetAllAcceptanceFactInfos();
}

} // namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
