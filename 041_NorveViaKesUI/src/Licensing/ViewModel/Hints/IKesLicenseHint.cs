using NorveVia.UI.Common;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    /// <summary>
    /// One hint shown beside a license; the license view takes the highest severity of its hints.
    /// </summary>
    public interface IKesLicenseHint
    {
        Severity Severity { get; }
    }
}
