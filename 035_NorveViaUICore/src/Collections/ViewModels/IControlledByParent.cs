/*
 * Lets an item hold a settable, possibly null parent group controller.
 */
namespace NorveVia.UI.Core.Collections.ViewModels;

public interface IControlledByParent
{
    IGroupController? Parent { get; set; }
}
