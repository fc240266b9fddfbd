/*
 * Exposes agreement text to a view by asking the injected manager for it on every read, so no copy
 * of the text is kept here.
 */
using NorveVia.Kes.UI.Agreements.Ksn.Service;

// ReSharper disable once CheckNamespace
namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.Ksn;

public class KesKsnRegulationsViewModel
{
    public KesKsnRegulationsViewModel(KesKsnAgreementManager ksnAgreementManager)
    {
        _ksnAgreementManager = ksnAgreementManager;
    }

    public string AgreementText => _ksnAgreementManager.GetKsnAgreementText();
        
    private readonly KesKsnAgreementManager _ksnAgreementManager;
}
