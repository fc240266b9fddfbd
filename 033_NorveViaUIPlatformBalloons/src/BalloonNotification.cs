/*
 * Turns a queued native balloon record, or a gaming-mode notification, into one object whose
 * properties the display controllers and statistics read. The public constructor copies the
 * message data and flags out of BalloonData and keeps the record and IPM content for
 * GetNativeBalloonData. Create maps a GamingModeNotification onto the same properties through the
 * private constructor. Both paths end in FillContentId, and both set Data and RawNotificationId
 * before it because its trace line prints them.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Balloons
{
    public sealed class BalloonNotification
    {
        private readonly BalloonData _balloonData;
        private readonly IUnknownInterface _ipmContent;

        public BalloonNotification(BalloonData balloonData, IUnknownInterface ipmContent)
        {
            balloonData.ArgumentIsNotNull();

            // When TryGetDataCopy fails, the constructor throws ArgumentException and no
            // notification is built.
            if (balloonData.TryGetDataCopy(out var data))
                Data = data;
            else 
                throw new ArgumentException("BalloonData contains no valid message data");

            GuiId = balloonData.GuiId;
            RawNotificationId = balloonData.NotificationId;
            NotificationId = balloonData.UnwrapNotificationId();
            ComponentId = balloonData.ComponentId;
            Severity = balloonData.Severity;
            ShowToast = balloonData.ShowToast;
            PlaySound = balloonData.Sound;
            SendStatistics = balloonData.SendStatistics;
            DisplayMode = balloonData.ToastDisplayMode;
            // Both flags come from the one display mode, so at most one is true: Silent sets
            // SuppressToastPopup, Replace sets RemovePreviousToast, and any other mode leaves both
            // false.
            SuppressToastPopup = balloonData.ToastDisplayMode == ToastDisplayMode.Silent;
            RemovePreviousToast = balloonData.ToastDisplayMode == ToastDisplayMode.Replace;
            // ToastTimeToLive is read as milliseconds, so 5000 gives a five-second ToastDuration.
            ToastDuration = TimeSpan.FromMilliseconds(balloonData.ToastTimeToLive);
            ToastTag = balloonData.ToastTag;

            FillContentId(ipmContent);

            _balloonData = balloonData;
            _ipmContent = ipmContent;
        }

        /// <summary>
        /// SerId fills all three identifier properties, ComponentId gets the fixed value
        /// 0xfffffff0, and the toast flags are derived from DisplayMode exactly as in the public
        /// constructor.
        /// </summary>
        public static BalloonNotification Create(GamingModeNotification notification, IUnknownInterface ipmContent)
        {
            notification.ArgumentIsNotNull();
            var balloonNotification = new BalloonNotification
            {
                GuiId = notification.SerId,
                RawNotificationId = notification.SerId,
                NotificationId = notification.SerId,
                ComponentId = 0xfffffff0,
                ToastTag = notification.Tag,
                Data = notification,
                DisplayMode = notification.DisplayMode,
                ShowToast = notification.ShowToast,
                SuppressToastPopup = notification.DisplayMode == ToastDisplayMode.Silent,
                RemovePreviousToast = notification.DisplayMode == ToastDisplayMode.Replace,
                ToastDuration = TimeSpan.FromMilliseconds(notification.TimeToLive),
                PlaySound = notification.PlaySoundW,
                Severity = notification.Severity,
                SendStatistics = notification.SendStatistics
            };
            balloonNotification.FillContentId(ipmContent);
            return balloonNotification;
        }
        private BalloonNotification(){}
        /// <summary>
        /// This is the only property with a public setter. It starts null and feeds GetHashCode, so
        /// setting it changes the hash shown in trace lines.
        /// </summary>
        public uint? TimeoutSeconds { get; set; }

        public ulong GuiId { get; private set; }

        public uint NotificationId { get; private set; }

        public uint RawNotificationId { get; private set; }

        public NotificationSeverity Severity { get; private set; }

        public bool ShowToast { get; private set; }

        public bool SendStatistics { get; private set; }

        public bool PlaySound { get; private set; }

        public EkaStruct Data { get; private set; }

        public ToastDisplayMode DisplayMode { get; private set; }

        public bool SuppressToastPopup { get; private set; }

        public TimeSpan ToastDuration { get; private set; }

        public string ToastTag { get; private set; }

        public Guid ContentId { get; private set; }

        public bool RemovePreviousToast { get; private set; }

        public uint ComponentId { get; private set; }

        /// <summary>
        /// Data is cast directly, so asking for a type Data does not have throws
        /// InvalidCastException rather than returning null.
        /// </summary>
        public T GetData<T>()
            where T : EkaStruct
        {
            return (T)Data;
        }

        /// <summary>
        /// Each step computes (31 * hash) ^ field, since * binds tighter than ^. Only the eight
        /// listed members count, so ContentId, ToastTag and the toast flags do not change the
        /// result.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 0;
            hash = 31 * hash ^ TimeoutSeconds.GetHashCode();
            hash = 31 * hash ^ GuiId.GetHashCode();
            hash = 31 * hash ^ RawNotificationId.GetHashCode();
            hash = 31 * hash ^ ComponentId.GetHashCode();
            hash = 31 * hash ^ Severity.GetHashCode();
            hash = 31 * hash ^ ShowToast.GetHashCode();
            hash = 31 * hash ^ PlaySound.GetHashCode();
            hash = 31 * hash ^ Data.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Only the public constructor fills these fields; Create leaves both null, so a
        /// gaming-mode notification returns (null, null).
        /// </summary>
        internal (BalloonData balloonData, IUnknownInterface ipmContent) GetNativeBalloonData()
        {
            return (_balloonData, _ipmContent);
        }

        /// <summary>
        /// ContentId stays Guid.Empty in three cases: no content is given, neither a direct
        /// IContent cast nor a query through a BaseProxy yields the interface, or GetId reports
        /// failure.
        /// </summary>
        private void FillContentId(IUnknownInterface ipmContent)
        {
            if (ipmContent == null)
                return;

            BalloonTracer.TraceInformation($"IpmContent is of type {ipmContent.GetType()}");

            if (!(ipmContent is IContent content) && !((content = (ipmContent as BaseProxy)?.InternalQueryInterface<IContent>()) != null))
            {
                BalloonTracer.TraceError($"Сant get interface {nameof(IContent)} from ipmContent");
                return;
            }

            var contentId = Guid.Empty;
            if (content.GetId(ref contentId))
            {
                BalloonTracer.TraceInformation($"Get {nameof(contentId)} {contentId} for balloon: {Data?.GetType()} notificationId: {RawNotificationId}");
                ContentId = contentId;
            }
            else
            {
                BalloonTracer.TraceError($"Can't get {nameof(contentId)}");
            }
        }
    }
}
