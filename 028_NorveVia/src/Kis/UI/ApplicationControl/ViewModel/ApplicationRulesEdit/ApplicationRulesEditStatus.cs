/*
 * Lists edit statuses numbered implicitly from 0, Trusted through Custom.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

public enum ApplicationRulesEditStatus
{
    Trusted,

    Restricted,

    Untrusted,

    Undefined,

    Custom
}
