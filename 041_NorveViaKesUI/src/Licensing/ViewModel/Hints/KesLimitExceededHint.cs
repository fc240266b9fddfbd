/*
 * A data-free hint that reports Critical severity and prints only its type name and severity.
 */
using NorveVia.UI.Common;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    public sealed class KesLimitExceededHint : IKesLicenseHint
    {
        public Severity Severity => Severity.Critical;

        public override string ToString() =>
            $"{GetType().Name} ({nameof(Severity)} = {Severity})";
    }
}
