/*
 * Code-behind for the message template editing page, which derives from
 * ConfirmationSettingsControl and only loads its markup.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.MessageTemplates.View
{
    /// <summary>
    /// Интерфейс редактирования шаблона сообщения
    /// </summary>
    public partial class MessageTemplateView : ConfirmationSettingsControl
    {
        public MessageTemplateView()
        {
            InitializeComponent();
        }
    }
}
