/*
 * Adds a window-specific callback for showing one agreement's acceptance check box.
 */
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.Services;

public interface IWindowTfuStateObserver : ITfuStateObserver
{
  void OnAgreementsForAcceptCheckBox(AgreementType agreementType);
}
