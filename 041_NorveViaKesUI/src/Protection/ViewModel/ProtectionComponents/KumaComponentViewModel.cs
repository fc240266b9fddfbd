/*
 * View model for the Kuma component whose State merges its own base state with a Kuma agent child
 * view model's state. Activate subscribes to the child's PropertyChanged before activating it, and
 * Deactivate reverses both. Each base status update, and each State change on the child,
 * recomputes the merged value and stores it in base.State.
 */
using System.ComponentModel;
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class KumaComponentViewModel : KesProtectionComponentViewModelBase
	{
		public override bool HasSettings => false;

		private readonly KumaAgentComponentViewModel _kumaAgentComponentViewModel;

		public KumaComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider, KumaAgentComponentViewModel kumaAgentComponentViewModel)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.Kuma, componentTypeConverter, protectionComponentInfoProvider)
		{
			_kumaAgentComponentViewModel = Guard.EnsureArgumentIsNotNull(kumaAgentComponentViewModel, null, "kumaAgentComponentViewModel");
			// Placed after the field is assigned so any status refresh it starts can see the agent
			// view model.
			UpdateStatus();
		}

		public override void Activate()
		{
			// The handler is attached before the child is activated, so a State change raised
			// during its activation is already caught.
			base.Activate();
			_kumaAgentComponentViewModel.PropertyChanged += OnKumaAgentPropertyChanged;
			_kumaAgentComponentViewModel.Activate();
		}

		public override void Deactivate()
		{
			// Unsubscribing stops a deactivated child from driving this view model's state.
			base.Deactivate();
			_kumaAgentComponentViewModel.PropertyChanged -= OnKumaAgentPropertyChanged;
			_kumaAgentComponentViewModel.Deactivate();
		}

		protected override void OnStatusUpdate()
		{
			base.OnStatusUpdate();
			// The field is assigned only after the base constructor has run; this check covers any
			// call made before then.
			if (_kumaAgentComponentViewModel == null)
			{
				return;
			}
			KesProtectionComponentState state = _kumaAgentComponentViewModel.State;
			// Failed on either side wins. Green plus Green or Gray gives Green. Two Gray values
			// give Gray, and two NotSupportedByLicense values keep that state. Any other pair
			// gives Gray; for example, agent NotSupportedByLicense with own Green gives Gray.
			KesProtectionComponentState newState = (state, base.State) switch
			{
				(KesProtectionComponentState.Failed, _) => KesProtectionComponentState.Failed,
				(_, KesProtectionComponentState.Failed) => KesProtectionComponentState.Failed,
				(KesProtectionComponentState.Green, KesProtectionComponentState.Green) => KesProtectionComponentState.Green,
				(KesProtectionComponentState.Green, KesProtectionComponentState.Gray) => KesProtectionComponentState.Green,
				(KesProtectionComponentState.Gray, KesProtectionComponentState.Green) => KesProtectionComponentState.Green,
				(KesProtectionComponentState.Gray, KesProtectionComponentState.Gray) => KesProtectionComponentState.Gray,
				(KesProtectionComponentState.NotSupportedByLicense, KesProtectionComponentState.NotSupportedByLicense) => KesProtectionComponentState.NotSupportedByLicense,
				_ => KesProtectionComponentState.Gray
			};
			base.Tracer.TraceInformation($"Updating 'Kuma Integration' state to [{newState}]. Current state: [{base.State}]; 'Kuma agent' state: [{state}]");
			// The merged value becomes base.State, which the next call reads as its own side after
			// base.OnStatusUpdate.
			base.State = newState;
		}

		private void OnKumaAgentPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only changes to State trigger the merge; other property names are ignored.
			if (e.PropertyName == "State")
			{
				OnStatusUpdate();
			}
		}
	}
}
