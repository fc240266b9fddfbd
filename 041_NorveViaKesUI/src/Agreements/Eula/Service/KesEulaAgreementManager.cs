/*
 * Keeps, as a container singleton, the list of GUIDs for patch update EULAs that have been
 * accepted. The list starts empty, and the private setter fixes the list reference after
 * construction. Callers such as KesEulaAgreementViewModel add entries directly, and the List
 * itself allows duplicates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using K = NorveVia.UI.Framework.IoC;


namespace NorveVia.Kes.UI.Agreements.Eula.Service
{
	[K.ServiceRegistration(typeof(KesEulaAgreementManager), K.LifetimeManagerFactoryType.Singleton)]
	[ComVisible(false)]
	public class KesEulaAgreementManager
	{
		private List<Guid> _acceptedPatchUpdateEulaGuidList;

		public KesEulaAgreementManager()
		{
			AcceptedPatchUpdateEulaGuidList = new List<Guid>();
		}

		public List<Guid> AcceptedPatchUpdateEulaGuidList
		{
			get => _acceptedPatchUpdateEulaGuidList;

            private set => _acceptedPatchUpdateEulaGuidList = value;
        }
    }
}
