namespace NorveVia.Kis.UI.Chat.View
{
    /// <summary>
    /// The chat page that the module registers with ChatPageViewModel and the launcher finds in its region.
    /// </summary>
    public partial class ChatPage
    {
        public ChatPage()
        {
            InitializeComponent();
        }
    }
}
