namespace NorveVia.Kis.BL.Contracts.Account.Models
{
    /// <summary>
    /// What a licence manager button does; the members are those the licence state provider (010) and the licence
    /// manager view models (013, 029) name.
    /// </summary>
    public enum DetailedLicenseActionType
    {
        Activate,
        ActivateCloud,
        ActivateFree,
        ActivateLicenseCode,
        AddCodeToMyK,
        Buy,
        ChangeLicenseTier,
        ChooseLicense,
        DeleteLicense,
        DeletePrimaryLicense,
        DependsOnCondition,
        EditPaymentDetails,
        InAppActivation,
        Prolong,
        Reactivate,
        Renew,
        ReplaceActivationCode,
        ResumeSubscription,
        ShowMyDaldario,
        Support,
        UpdateBlacklist,
        UpdateLicenseOnline,
        Updates,
    }

    /// <summary>
    /// The group an action belongs to; purchase actions are hidden where the rebranding hides the buy button.
    /// </summary>
    public enum DetailedLicenseActionCategory
    {
        None,
        Purchase,
    }

    /// <summary>
    /// One action offered for a licence state: its type, its category and whether it is the state's primary action.
    /// The values are fixed once made.
    /// </summary>
    public sealed class DetailedLicenseAction
    {
        public DetailedLicenseAction(DetailedLicenseActionType type, DetailedLicenseActionCategory category = DetailedLicenseActionCategory.None, bool isPrimaryAction = false)
        {
            Type = type;
            Category = category;
            IsPrimaryAction = isPrimaryAction;
        }

        /// <summary>
        /// Offered in place of replacing the code while the online account is connected.
        /// </summary>
        public static DetailedLicenseAction ChooseLicense { get; } = new(DetailedLicenseActionType.ChooseLicense);

        public static DetailedLicenseAction ReplaceActivationCode { get; } = new(DetailedLicenseActionType.ReplaceActivationCode);

        public static DetailedLicenseAction ShowMyDaldario { get; } = new(DetailedLicenseActionType.ShowMyDaldario);

        public DetailedLicenseActionType Type { get; }

        public DetailedLicenseActionCategory Category { get; }

        public bool IsPrimaryAction { get; }

        public override string ToString() => Type.ToString();
    }
}
