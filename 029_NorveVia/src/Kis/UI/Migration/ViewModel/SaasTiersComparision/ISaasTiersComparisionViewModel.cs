/*
 * Contract for a view model comparing free, personal and family tiers. It exposes a feature list
 * and one availability collection per tier. It has buy and try commands and a trial-available flag
 * for the personal and family tiers. Its interaction requests let a view show a promo, a
 * trial-expired message, or a confirmation carrying a SaasTryTrialRequestViewModel. It also
 * inherits the IActivationAware contract.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Migration.ViewModel.SaasTiersComparision;

public interface ISaasTiersComparisionViewModel : IActivationAware
{
    public InteractionRequest PromoRequest
    { 
        get; 
    }

    public InteractionRequest TrialPeriodExpiredRequest
    {
        get;
    }

    public ConfirmationRequest<SaasTryTrialRequestViewModel> TryTrialRequest
    {
        get;
    }

    public ObservableCollection<SaasFeatureViewModel> Features
    {
        get;
    }

    /// <summary>
    /// These collections are ObservableCollection and get-only, so contents change by adding or
    /// removing items, which raises CollectionChanged for bound lists.
    /// </summary>
    public ObservableCollection<PromoFeatureAvailabilty> FreeTierFeaturesAvailability
    {
        get;
    }

    public ObservableCollection<PromoFeatureAvailabilty> PersonalTierFeaturesAvailability
    {
        get;
    }

    public ObservableCollection<PromoFeatureAvailabilty> FamilyTierFeaturesAvailability
    {
        get;
    }

    public ICommand BuyPersonalTierCommand
    {
        get;
    }

    public ICommand TryPersonalTierCommand
    {
        get;
    }

    public ICommand BuyFamilyTierCommand
    {
        get;
    }

    public ICommand TryFamilyTierCommand
    {
        get;
    }

    public bool IsFamilyTrialAvailable
    {
        get;
    }

    public bool IsPersonalTrialAvailable
    {
        get;
    }
}
