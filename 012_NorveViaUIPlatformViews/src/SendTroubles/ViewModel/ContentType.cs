/*
 * Three content kinds, Send, DataList and Progress; Send is zero.
 */
namespace NorveVia.UI.Platform.Views.SendTroubles.ViewModel
{
    public enum ContentType
    {
        Send,
        DataList,
        Progress
    }
}
