/*
 * Feeds the grace-period expired-license alert with bindable values taken from the alert struct,
 * the license state service and the selling-buttons service. All of these are computed on read.
 * When license information changes, the base handler runs first, and then every property is raised
 * again so the bindings pick up new values. The factory supplies the alert's command as its
 * expired-license command.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License;

public sealed class RenewalExpiredLicenseGraceAlertViewModel : LicenseAlertViewModelBase<RenewalExpiredGraceLicenseRequest>
{
    #region Constructors

    public RenewalExpiredLicenseGraceAlertViewModel(
        AlertContext alertContext, LicenseStateService licenseStateService,
        SellingButtonsVisibilityService sellingButtonsVisibilityService,
        ILicenseAlertCommandFactory commandFactory)
        : base(alertContext, commandFactory, licenseStateService)
    {
        _sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService);
        // This reads AlertStruct through DaysTillGraceEnd, after the base constructor has already
        // run.
        Tracer.TraceInformation(
            $"RenewalExpiredGraceLicenseRequest: DaysTillGraceEnd = {DaysTillGraceEnd}");
    }

    #endregion

    #region Properties

    public bool HideSellingButtons => _sellingButtonsVisibilityService.ShouldHideBuyButtons;

    public LicenseState LicenseState => LicenseStateService.LicenseType.LicenseState;

    public byte DaysTillGraceEnd => AlertStruct.DaysTillGraceEnd;

    /// <summary>
    /// A byte is never negative, so this holds only for 0: a value of 0 gives true and a value of 1
    /// gives false.
    /// </summary>
    public bool IsGraceToday => DaysTillGraceEnd <= 0;

    #endregion

    #region Methods

    protected override LicenseCommand CreateLicenseCommand(
        AlertContext alertContext, ILicenseAlertCommandFactory commandFactory)
    {
        // This reuses the factory's expired-license command and passes this alert's name as the
        // label string.
        return commandFactory.GetExpiredLicenseAlertCommand(alertContext, "RenewalExpiredLicenseGraceAlert");
    }

    protected override void OnLicenseInfoChanged()
    {
        base.OnLicenseInfoChanged();
        // Every property is derived, so one broad change notification refreshes all of the bound
        // values.
        RaiseAllPropertiesChanged();
    }

    #endregion

    #region Data

    private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;

    #endregion
}
