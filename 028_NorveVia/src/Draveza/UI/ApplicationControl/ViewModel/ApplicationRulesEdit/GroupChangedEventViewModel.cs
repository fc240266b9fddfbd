/*
 * Presents an application control event about a group change. It copies the action and the object
 * name of the localized event, set up by the base class, into Action and ResourceGroupName.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Reports.Model.ApplicationControl;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public sealed class GroupChangedEventViewModel : AppControlEventViewModel
    {
        public GroupChangedEventViewModel(ApplicationControlEvent groupChangedEvent)
            : base(groupChangedEvent)
        {
            Guard.ArgumentIsNotNull(groupChangedEvent);

            Action = LocalizedApplicationControlEvent.Action;
            ResourceGroupName = LocalizedApplicationControlEvent.ObjectName;
        }

        public string Action { get; private set; }

        public string ResourceGroupName { get; private set; }
    }
}
