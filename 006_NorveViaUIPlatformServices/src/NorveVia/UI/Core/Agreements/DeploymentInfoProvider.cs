/*
 * Resolves the paths of agreement text files by asking AgreementsManager for the agreement info of
 * each type.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.UI.Core.Agreements
{
	public sealed class DeploymentInfoProvider
	{
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.LocalizationEngine);

		private readonly AgreementsManager _pathProvider;

		public DeploymentInfoProvider(AgreementsManager pathProvider)
		{
			Guard.ArgumentIsNotNull(pathProvider);

			_pathProvider = pathProvider;
		}

		/// <summary>
		/// Each read asks the manager again, so nothing is cached between accesses.
		/// </summary>
		public string RdpFilePath => _pathProvider.GetAgreementInfo(AgreementType.RDP).TextPath;
		
		/// <summary>
		/// Unlike RdpFilePath, this asks for the accepted agreement when there is one, and
		/// otherwise the latest.
		/// </summary>
		public string KsnAgreementFilePath => _pathProvider.GetAcceptedOrLatestAgreementInfo(AgreementType.Ksn).TextPath;
	}
}
