// The fields of the feedback record that its Equals compares and the Kart feedback dialogs set. The
// layout is inferred, the fields lying in the order Equals reads them: the type's 4 bytes at 0, a text
// taking 32 bytes from 8, the system info (one text) as 32 bytes, the rating's 4 bytes.
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback
{
    public partial class FeedbackInfo
    {
        public FeedbackInfo()
        {
        }

        public FeedbackType Type
        {
            get => (FeedbackType)F.U32(this, 0);
            set => F.SetU32(this, 0, (uint)value);
        }

        public string UserDescription
        {
            get => F.Text(this, 8);
            set => F.SetText(this, 8, value);
        }

        public string MalfunctionSymptom
        {
            get => F.Text(this, 40);
            set => F.SetText(this, 40, value);
        }

        public unsafe SystemInfo SystemInfo => new SystemInfo(m_holder, F.At(this, 72));

        public string Url
        {
            get => F.Text(this, 104);
            set => F.SetText(this, 104, value);
        }

        public string Referer
        {
            get => F.Text(this, 136);
            set => F.SetText(this, 136, value);
        }

        public uint FeedbackRating
        {
            get => F.U32(this, 168);
            set => F.SetU32(this, 168, value);
        }

        public string WindowId
        {
            get => F.Text(this, 176);
            set => F.SetText(this, 176, value);
        }
    }
}
