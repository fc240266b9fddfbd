/*
 * Turns a BalloonData into an immutable snapshot that the balloon pipeline passes around. The
 * selector keys on its Data type, the tracer logs its severity and hash, and the view model reads
 * its NotificationId. Construction fails fast when the source carries no message data, so a built
 * instance always went through a successful TryGetDataCopy.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Ksde.UI.Balloons
{
    public sealed class BalloonNotification
    {
        public BalloonNotification(BalloonData balloonData)
        {
            Guard.ArgumentIsNotNull(balloonData);

            // Data is taken first; without it no view type can be chosen, so the constructor
            // throws ArgumentException rather than producing a half-filled notification.
            if (balloonData.TryGetDataCopy(out var data))
                Data = data;
            else
                throw new ArgumentException("BalloonData contains no valid message data");
            
            GuiId = balloonData.GuiId;
            NotificationId = balloonData.NotificationId;
            Severity = balloonData.Severity;
            PlaySound = balloonData.Sound;
            SendStatistics = balloonData.SendStatistics;
            // The two flags are derived from ToastDisplayMode: Silent sets only
            // SuppressToastPopup, Replace sets only RemovePreviousToast, and any other mode leaves
            // both false.
            SuppressToastPopup = balloonData.ToastDisplayMode == ToastDisplayMode.Silent;
            RemovePreviousToast = balloonData.ToastDisplayMode == ToastDisplayMode.Replace;
            ToastDisplayMode = balloonData.ToastDisplayMode;
            // ToastTimeToLive is read as milliseconds, so 5000 becomes a five-second
            // ToastDuration.
            ToastDuration = TimeSpan.FromMilliseconds(balloonData.ToastTimeToLive);
            ToastTag = balloonData.ToastTag;
            ShowToast = balloonData.ShowToast;
        }


        /// <summary>
        /// The only publicly settable property, and it feeds GetHashCode, so assigning it changes
        /// the hash printed in trace lines.
        /// </summary>
        public uint? TimeoutSeconds { get; set; }
        public ulong GuiId { get; private set; }
        public uint NotificationId { get; private set; }
        public NotificationSeverity Severity { get; private set; }
        public bool SendStatistics { get; private set; }
        public bool PlaySound { get; private set; }
        public EkaStruct Data { get; private set; }
        public bool SuppressToastPopup { get; private set; }
        public TimeSpan ToastDuration { get; private set; }
        public string ToastTag { get; private set; }
        public bool RemovePreviousToast  { get; private set; }
        public bool ShowToast { get; private set; }
        public ToastDisplayMode ToastDisplayMode { get; private set; }


        /// <summary>
        /// Unchecked downcast: asking for a type that Data is not throws InvalidCastException.
        /// </summary>
        public T GetData<T>() where T : EkaStruct => (T) Data;


        public override int GetHashCode()
        {

            // Each field is folded in as (31 * hash) ^ fieldHash, so order matters; after two
            // fields the result is (31 * h1) ^ h2. A null TimeoutSeconds contributes 0, and toast
            // settings and SendStatistics are not part of the hash.
            var hashCode = 0;
            hashCode = (31 * hashCode) ^ TimeoutSeconds.GetHashCode();
            hashCode = (31 * hashCode) ^ GuiId.GetHashCode();
            hashCode = (31 * hashCode) ^ NotificationId.GetHashCode();
            hashCode = (31 * hashCode) ^ Severity.GetHashCode();
            hashCode = (31 * hashCode) ^ PlaySound.GetHashCode();
            hashCode = (31 * hashCode) ^ Data.GetHashCode();

            return hashCode;
        }
    }
}
