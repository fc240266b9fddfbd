/*
 * Adds a read-write selection flag to a base report event.
 */
namespace NorveVia.UI.Platform.Reports.Model.Common
{
    public interface ISelectableEvent : IBaseEvent
    {
        bool IsSelected
        {
            get;
            set;
        }
    }
}
