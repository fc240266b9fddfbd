/*
 * Opens the editor page for one message template and passes extra navigation parameters keyed by
 * name.
 */
using System.Collections.Generic;

namespace NorveVia.Kes.UI.MessageTemplates.Services
{
    public interface IMessageTemplatesViewLauncher
    {
        void ShowMessageTemplateEditorPage(IMessageTemplate messageTemplate, Dictionary<string, object> navigationParameters);
    }
}
