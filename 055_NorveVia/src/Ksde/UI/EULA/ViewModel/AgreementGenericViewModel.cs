using System;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Ksde.UI.EULA.ViewModel
{
    /// <summary>
    /// The agreement view's model. Only the parameters the view launcher hands it stand here: no file holds the
    /// rest of it and nothing else calls it.
    /// </summary>
    public sealed class AgreementGenericViewModel
    {
        /// <summary>
        /// The agreement to show in the main window, whether it can only be read, whether the main agreement is
        /// loaded with it, and what runs after it is accepted or declined.
        /// </summary>
        public sealed class Parameters
        {
            public AgreementType AgreementType { get; set; }

            public bool IsReadOnly { get; set; }

            public bool LoadMainAgreement { get; set; }

            public Action OnAcceptedCustomAction { get; set; }

            public Action OnDeclinedCustomAction { get; set; }
        }
    }
}
