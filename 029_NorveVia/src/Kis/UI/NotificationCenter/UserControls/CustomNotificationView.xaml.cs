/*
 * NotDefined is -1, so the advice values follow as 0, 1 and 2.
 */
namespace NorveVia.Kis.UI.NotificationCenter.UserControls;

public enum ContainerColor
{
    NotDefined = -1,
    FirstAdvice,
    SecondAdvice,
    ThirdAdvice
}
