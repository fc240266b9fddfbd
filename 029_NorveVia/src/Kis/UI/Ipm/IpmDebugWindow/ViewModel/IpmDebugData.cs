/*
 * One named value with a severity, as a view-model row; setters raise no change notification.
 */
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ipm.IpmDebugWindow.ViewModel
{
    public class IpmDebugData : BaseViewModel
    {
        public Severity Severity { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
