using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.UI.Shell.Agreements.Services;
using Prism.Regions;
using NorveVia.UI.Common.Navigation;

namespace NorveVia.Kis.UI.Agreements.ForRead.ViewModel
{
  /// <summary>
  /// Read agreement view model.
  /// ViewModel of the dialog for reading the text of an agreement
  /// </summary>
  public class AgreementForReadViewModel : BaseViewModel, INavigationAware
  {
    /// <summary>
    /// Navigation parameter for agreement code
    /// </summary>
    public const string AgreementTypeParameter = @"AgreementTypeParameter";

    /// <summary>
    /// Agreement code, used to read test
    /// </summary>
    public AgreementType Agreement { get;private set; }

    /// <summary>
    /// Constructor principal
    /// </summary>
    /// <param name="agreementsManager">Manager agreements</param>
    /// <param name="brinenoAgreementsManager">BRINENO agreements manager</param>
    /// <param name="parametersRetriever">Used to extract dialog navigation parameters</param>
    public AgreementForReadViewModel(AgreementsManager agreementsManager, BrinenoAgreementsManager brinenoAgreementsManager, RegionContextParametersRetriever parametersRetriever)
    {
      Guard.ArgumentIsNotNull(agreementsManager);
      Guard.ArgumentIsNotNull(brinenoAgreementsManager);
      Guard.ArgumentIsNotNull(parametersRetriever);

      _agreementsManager = agreementsManager;
      _parametersRetriever = parametersRetriever;
      // Read once at construction; moving to another agreement does not refresh it.
      BrinenoAgreementType = brinenoAgreementsManager.GetAcceptedBrinenoAgreementType();

      Trace.TraceInformation($"BrinenoAgreementType: {BrinenoAgreementType}");
    }

    /// <summary>
    /// BRINENO agreement type
    /// </summary>
    public BrinenoAgreementType BrinenoAgreementType { get; }

    #region INavigationAware
    /// <summary>
    /// Always true, so Prism reuses this instance for any navigation to the view, and OnNavigatedTo
    /// replaces its content each time.
    /// </summary>
    public bool IsNavigationTarget(Prism.Regions.NavigationContext navigationContext)
    {
      return true;
    }

    /// <summary>
    /// Nothing to release; Text and Agreement keep their values until the next OnNavigatedTo.
    /// </summary>
    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
    }

    public void OnNavigatedTo(NavigationContext navigationContext)
    {
      // The agreement comes from the region context parameter named by AgreementTypeParameter, not
      // from navigationContext.Parameters.
      AgreementType agreementType = _parametersRetriever.ExtractParameter<AgreementType>(AgreementTypeParameter);

      Trace.TraceInformation($"AgreementType: {agreementType}");

      // Both values are replaced on every navigation because the same instance serves every
      // agreement.
      Text = _agreementsManager.GetAgreementText(agreementType);
      Agreement = agreementType;
      RaisePropertyChanged(nameof(Text), nameof(Agreement));
    }
    #endregion

    /// <summary>
    /// Agreement text
    /// </summary>
    public string Text { get; private set; }

    /// <summary>
    /// Tracer
    /// </summary>
    private static readonly ComponentTracer Trace = ComponentTracer.Get("AgreementsManager");

    /// <summary>
    /// Region context utils
    /// </summary>
    private readonly RegionContextParametersRetriever _parametersRetriever;

    /// <summary>
    /// Agreements manager
    /// </summary>
    private readonly AgreementsManager _agreementsManager;
  }
}
