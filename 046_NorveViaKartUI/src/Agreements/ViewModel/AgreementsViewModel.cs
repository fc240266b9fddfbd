using NorveVia.Kart.UI.Tracing;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Agreements.ViewModel
{
    /// <summary>
    /// View model of both agreements windows; the launcher reads from it, when the window closes,
    /// whether all agreements were committed.
    /// </summary>
    public sealed class AgreementsViewModel : BaseViewModel
    {
        public AgreementsViewModel()
            : base(TraceComponents.Agreements)
        {
        }

        public bool AreAllAgreementsCommited { get; private set; }
    }
}
