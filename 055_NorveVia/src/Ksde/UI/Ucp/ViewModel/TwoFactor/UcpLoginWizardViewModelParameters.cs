#nullable enable

using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Ksde.UI.Ucp.ViewModel.Login;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;

#region public class UcpLoginWizardViewModelParameters

/// <summary>
/// Carries the optional inputs for a login wizard; both values default to None, so an instance
/// built without setting them has neither account data nor scenario parameters.
/// </summary>
public class UcpLoginWizardViewModelParameters
{
    #region public Option<UcpAccountData> AccountData { get; set; }

    public Option<UcpAccountData> AccountData { get; set; } = Option.None<UcpAccountData>();

    #endregion
    #region public Option<UcpLoginScenarioParameters> UcpLoginParameters { get; set; }

    public Option<UcpLoginScenarioParameters> UcpLoginParameters { get; set; } =
        Option.None<UcpLoginScenarioParameters>();

    #endregion
}

#endregion
