/*
 * Exposes an application-control event's localized action and result description as properties
 * that are fixed at construction.
 */
using NorveVia.UI.Platform.Reports.Model.ApplicationControl;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
	public sealed class ActionProcessedEventViewModel : AppControlEventViewModel
	{
		public ActionProcessedEventViewModel(ApplicationControlEvent actionProcessedEvent)
			: base(actionProcessedEvent)
		{
			// Runs after the base constructor, so the inherited localized event can already be
			// read here.
			this.ApplicationAction = LocalizedApplicationControlEvent.Action;
			this.Result = LocalizedApplicationControlEvent.ResultDescription;
		}

		public string ApplicationAction { get; private set; }

		public string Result { get; private set; }
	}
}
