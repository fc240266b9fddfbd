/*
 * Groups four independent operation strings: file, mail, URL and Icw.
 */
namespace NorveVia.Kis.UI.Services.Ksn
{
    public class HistoryFileInfo
    {
        public string FileOperation
        {
            // Plain auto-properties with no validation; unassigned ones stay null.
            get;
            set;
        }

        public string MailOperation
        {
            get;
            set;
        }

        public string UrlOperation
        {
            get;
            set;
        }

        public string IcwOperation
        {
            get;
            set;
        }
    }
}
