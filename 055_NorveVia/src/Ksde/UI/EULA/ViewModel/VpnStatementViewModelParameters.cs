using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Ksde.UI.EULA.ViewModel
{
    public sealed class VpnStatementViewModelParameters
    {
        /// <summary>
        /// Callers must set this. The null! default only silences the compiler.
        /// </summary>
        public IVpnStatement StatementProxy { get; init; } = null!;
        /// <summary>
        /// When this is None, the main window is shown after accepting.
        /// </summary>
        public Option<Action> OnAcceptedNavigation { get; init; }
        /// <summary>
        /// Ignored while an emergency switch or free-mode revocation is pending.
        /// </summary>
        public VpnStatementRequirementScenario CustomScenario { get; init; }
    }
}
