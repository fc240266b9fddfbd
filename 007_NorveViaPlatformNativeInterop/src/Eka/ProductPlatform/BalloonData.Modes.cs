using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// The enum fields of the balloon record that its Equals compares and the balloon dispatcher
    /// sets, at the four-byte slots that the other fields leave between them (Severity before
    /// ComponentId, the two display modes between ToastTimeToLive and BalloonId).
    /// </summary>
    public partial class BalloonData
    {
        public unsafe NotificationSeverity Severity
        {
            get
            {
                var value = *(uint*)((byte*)m_holder.GetValue() + 32);
                System.GC.KeepAlive(this);
                return (NotificationSeverity)value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 32) = (uint)value;
                System.GC.KeepAlive(this);
            }
        }

        public unsafe ToastDisplayMode ToastDisplayMode
        {
            get
            {
                var value = *(uint*)((byte*)m_holder.GetValue() + 76);
                System.GC.KeepAlive(this);
                return (ToastDisplayMode)value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 76) = (uint)value;
                System.GC.KeepAlive(this);
            }
        }

        public unsafe BalloonDisplayType BalloonDisplayType
        {
            get
            {
                var value = *(uint*)((byte*)m_holder.GetValue() + 80);
                System.GC.KeepAlive(this);
                return (BalloonDisplayType)value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 80) = (uint)value;
                System.GC.KeepAlive(this);
            }
        }
    }
}
