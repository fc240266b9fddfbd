/*
 * Contract for the service behind the Tfu wizard after a silent update. It gives the previous
 * product type and version and the promos to show. It records accepted promos and agreements, and
 * it answers which wizard mode to use, whether the terms changed and whether to show the main
 * window.
 */
using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.UI.Agreements.Tfu.Common.Services;

public interface ISilentUpdateService
{
  ProductType OldProductType { get; }
  bool IsUpdatedFromBB { get; }
  Version OldProductVersion { get; }

  ProductUpdatePromoFlags PromosForShow { get; }

  void AcceptPromos(ProductUpdatePromoFlags selectedPromos);

  void SetAccepted(IEnumerable<AgreementType> acceptedAgreements);

  TfuWizardMode GetTfuWizardMode();

  bool IsTermsAndConditionsChanged();

  bool ShouldAutoShowMainWindow();
}
