/*
 * Four actions valued 1 to 4; default zero matches none.
 */
namespace NorveVia.Kis.UI.ApplicationControl.Service.ApplicationCategorizer
{
    public enum SecurityRatingAction
    {
        Start = 1,
        Update = 2,
        Close = 3,
        Cancel = 4
    }
}
