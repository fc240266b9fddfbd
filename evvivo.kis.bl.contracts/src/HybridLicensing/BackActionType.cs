namespace NorveVia.Kis.BL.Contracts.HybridLicensing
{
    /// <summary>
    /// What going back from the activation code entry does.
    /// </summary>
    public enum BackActionType
    {
        None,
        Back,
        BackToLicenseSelection,
    }
}
