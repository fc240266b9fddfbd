/*
 * Holds five settable strings: a complain recipient and subject, plus warn, deny and complain
 * message templates.
 */
namespace NorveVia.Kes.UI.Settings.Model.MessagesTemplates;

public class MessagesTemplatesSettings
{
    public string ComplainRecepient { get; set; }

    public string ComplainSubject { get; set; }

    public string WarnMessageTemplate { get; set; }

    public string DenyMessageTemplate { get; set; }

    public string ComplainMessageTemplate { get; set; }
}
