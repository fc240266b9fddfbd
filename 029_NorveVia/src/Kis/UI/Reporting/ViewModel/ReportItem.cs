/*
 * Base for report rows; both update hooks do nothing unless overridden.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Reporting.ViewModel;

public class ReportItem : BaseViewModel
{
    public virtual void UpdateAll()
    {
    }

    public virtual void UpdateOnlyCompletionPercents()
    {
    }
}
