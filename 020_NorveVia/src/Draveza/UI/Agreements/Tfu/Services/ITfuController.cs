/*
 * Declares an agreement-acceptance flow: reading one or all agreements, checking for changes,
 * accepting, and stepping with Continue, CanBack and Back.
 */
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.UI.Agreements.Tfu.Services
{
	public interface ITfuController
	{
		string TierName
		{
			get;
		}

		bool ShouldShowAgreementsInSeparatedPages
		{
			get;
		}

		void ShowAgreementForRead(AgreementType agreementType);

		bool IsAgreementChanged(AgreementType agreementType);
	
		void AcceptAgreement(AgreementType agreementType);

		void Continue();

		bool CanBack();

		void Back();

		void ShowAgreementsForRead();

		AgreementType[] GetAgreementsForRead();
	}
}
