/*
 * Turns parental-control notices from the product into warning windows for the signed-in user. The
 * constructor registers five private handlers with ProductEvents. Each handler traces the message
 * and drops it with NoDeciders when its User differs from the SID read at construction; otherwise
 * it raises the matching public event and returns Decided. The constructor also subscribes a Show
 * method to each event, and those methods work out display times through
 * ParentalControlTimeProvider and open windows through a lazily created ViewNavigator. Outside
 * subscribers to the public events receive the same messages, after the built-in window has been
 * requested.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public sealed class ParentalControlWarningLauncher
    {
        /// <summary>
        /// Each event starts with an empty delegate, so the handlers below can invoke it without a
        /// null check even when nothing else has subscribed.
        /// </summary>
        public event DataEventHandler<InternetControlGuiMessage> InternetUsageRestrictedEvent = delegate { };
        public event DataEventHandler<ComputerControlGuiMessage> ComputerUsageRestrictedEvent = delegate { };
        public event DataEventHandler<AppCloseGuiWarning> ApplicationUsageRestrictedEvent = delegate { };
        public event DataEventHandler<AppTerminateGuiMessage> ApplicationSafetyClosingEvent = delegate { };
        public event DataEventHandler<QuitAppCloseGuiWarning> ApplicationClosedEvent = delegate { };

        /// <summary>
        /// viewLauncher is a factory, not a navigator. It is wrapped in Lazy and first called when
        /// a warning is actually shown, so building this object does not build the navigator.
        /// </summary>
        public ParentalControlWarningLauncher(ProductEvents productEvents, ParentalControlTimeProvider timeProvider, Func<ViewNavigator> viewLauncher, IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(productEvents, nameof(productEvents));
            Guard.ArgumentIsNotNull(timeProvider, nameof(timeProvider));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));

            _timeProvider = timeProvider;
            _viewLauncher = new Lazy<ViewNavigator>(viewLauncher);
            // The user SID is read once here, so a later change of identity is not seen by
            // IsMessageForCurrentUser.
            _userId = identityProvider.CurrentUserSid;

            productEvents.SetInternetUsageRestrictedHandler(InternetUsageRestricted);
            productEvents.SetComputerUsageRestrictedHandler(ComputerUsageRestricted);
            productEvents.SetApplicationUsageRestrictedHandler(ApplicationUsageRestricted);
            productEvents.SetApplicationSafelyClosingHandler(ApplicationSafetyClosing);
            productEvents.SetApplicationClosedHandler(ApplicationClosed);

            // These subscriptions come after the empty delegate and before any outside subscriber,
            // so each window is requested before external handlers see the message.
            ApplicationClosedEvent += ShowApplicationClosedWindow;
            ApplicationSafetyClosingEvent += ShowApplicationSafetyClosingWindow;
            ApplicationUsageRestrictedEvent += ShowApplicationUsageRestrictedWindow;
            InternetUsageRestrictedEvent += ShowInternetUsageRestrictedWindow;
            ComputerUsageRestrictedEvent += ShowComputerUsageRestrictedWindow;
        }

        private RequestResult ApplicationClosed(QuitAppCloseGuiWarning message)
        {
            ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: 'QuitAppCloseGuiWarning' message arrived: {message.Dump()}");

            // A notice for another user returns NoDeciders (the next decider gets it) and raises no event.
            if (!IsMessageForCurrentUser(message.User))
                return RequestResult.NoDeciders;

            // Decided is returned only after every subscriber, including the Show method, has run;
            // an exception thrown by a subscriber leaves this method before the return.
            ApplicationClosedEvent(this, new DataEventArgs<QuitAppCloseGuiWarning>(message));
            return RequestResult.Decided;
        }

        private RequestResult ApplicationSafetyClosing(AppTerminateGuiMessage message)
        {
            ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: 'AppTerminateGuiMessage' message arrived: {message.Dump()}");

            if (!IsMessageForCurrentUser(message.User))
                return RequestResult.NoDeciders;

            ApplicationSafetyClosingEvent(this, new DataEventArgs<AppTerminateGuiMessage>(message));
            return RequestResult.Decided;
        }

        private RequestResult ApplicationUsageRestricted(AppCloseGuiWarning message)
        {
            ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: 'AppCloseGuiWarning' message arrived: {message.Dump()}");

            if (!IsMessageForCurrentUser(message.User))
                return RequestResult.NoDeciders;

            ApplicationUsageRestrictedEvent(this, new DataEventArgs<AppCloseGuiWarning>(message));
            return RequestResult.Decided;
        }

        private RequestResult InternetUsageRestricted(InternetControlGuiMessage message)
        {
            ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: 'InternetControlGuiMessage' message arrived: {message.Dump()}");

            if (!IsMessageForCurrentUser(message.User))
                return RequestResult.NoDeciders;

            InternetUsageRestrictedEvent(this, new DataEventArgs<InternetControlGuiMessage>(message));
            return RequestResult.Decided;
        }

        private RequestResult ComputerUsageRestricted(ComputerControlGuiMessage message)
        {
            ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: 'ComputerControlGuiMessage' message arrived: {message.Dump()}");

            if (!IsMessageForCurrentUser(message.User))
                return RequestResult.NoDeciders;

            ComputerUsageRestrictedEvent(this, new DataEventArgs<ComputerControlGuiMessage>(message));
            return RequestResult.Decided;
        }

        private void ShowApplicationClosedWindow(object sender, DataEventArgs<QuitAppCloseGuiWarning> args)
        {
            // The safely-closing window is requested for every closed notice, with the current
            // local time and true as its last argument, before ForceClose is looked at.
            _viewLauncher.Value.ShowParentalControlApplicationSafelyClosingWarning(args.Value.AppID, _timeProvider.CurrentLocalTime, true);

            if (!args.Value.ForceClose)
            {
                ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: Skip showing 'Application is closed' warning as application is not forcely closed: AppId = {args.Value.AppID}");
            }
            else // Application must be forcely closed
            {
                ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: Show 'Application is closed' warning: AppId = {args.Value.AppID}");
                // The closed window gets a deadline 20 seconds past the local clock, so a notice
                // handled at 14:00:00 passes 14:00:20.
                _viewLauncher.Value.ShowParentalControlApplicationClosedWarning(args.Value.AppID, DateTime.Now.AddSeconds(20));
            }
        }

        private void ShowApplicationSafetyClosingWindow(object sender, DataEventArgs<AppTerminateGuiMessage> args)
        {
            // GetTerminateTime turns the raw TerminateTime of the message into a DateTime.
            // timeLeft is used only in the trace line, while the view gets the absolute time and
            // false as its last argument, unlike the closed path above.
            DateTime terminateTime = _timeProvider.GetTerminateTime(args.Value.TerminateTime);
            TimeSpan timeLeft = _timeProvider.CalculateTimeLeft(terminateTime);

            ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: Show 'Application is safely closing' warning: AppId = {args.Value.AppID}, TimeLeft = {timeLeft}, TerminateTime = {terminateTime}");
            _viewLauncher.Value.ShowParentalControlApplicationSafelyClosingWarning(args.Value.AppID, terminateTime, false);
        }

        private void ShowApplicationUsageRestrictedWindow(object sender, DataEventArgs<AppCloseGuiWarning> args)
        {
            // The close time of the message goes through the same conversion as a terminate time.
            DateTime closeTime = _timeProvider.GetTerminateTime(args.Value.CloseTime);
            TimeSpan timeLeft = _timeProvider.CalculateTimeLeft(closeTime);

            ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: Show 'Application usage is restricted' warning: AppId = {args.Value.AppID}, TimeLeft = {timeLeft}, CloseTime = {closeTime}");
            _viewLauncher.Value.ShowParentalControlApplicationUsageRestrictedWarning(args.Value.AppID, closeTime);
        }

        private void ShowInternetUsageRestrictedWindow(object sender, DataEventArgs<InternetControlGuiMessage> args)
        {
            DateTime terminateTime = _timeProvider.GetTerminateTime(args.Value.TerminateTime);
            TimeSpan timeLeft = _timeProvider.CalculateTimeLeft(terminateTime);
            
            ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: Show 'Internet usage is restricted' warning: TimeLeft = {timeLeft}, TerminateTime = {terminateTime}");
            // No app ID is passed, because this warning covers Internet use as a whole rather than
            // one application.
            _viewLauncher.Value.ShowParentalControlInternetUsageRestrictedWarning(terminateTime);
        }

        private void ShowComputerUsageRestrictedWindow(object sender, DataEventArgs<ComputerControlGuiMessage> args)
        {
            DateTime terminateTime = _timeProvider.GetTerminateTime(args.Value.TerminateTime);
            TimeSpan timeLeft = _timeProvider.CalculateTimeLeft(terminateTime);
            // Severity 0 marks a cancelled restriction, and the same view call then gets true to
            // hide the warning; any other severity shows it with the computed deadline.
            bool isRestrictionCancelled = args.Value.Severity == 0;

            if (isRestrictionCancelled)
                ParCtrlTrace.Tracer.TraceInformation("WarningLauncher: Hide 'Computer usage is restricted' warning as restriction is cancelled.");
            else
                ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: Show 'Computer usage is restricted' warning: TimeLeft = {timeLeft}, TerminateTime = {terminateTime}");

            _viewLauncher.Value.ShowParentalControlComputerUsageRestrictedWarning(terminateTime, isRestrictionCancelled);
        }

        private bool IsMessageForCurrentUser(string user)
        {
            // The comparison is ordinal and ignores case, so SIDs differing only in letter case
            // match; two null strings also compare equal, while null against a non-null SID does
            // not.
            bool result = string.Compare(user, _userId, StringComparison.OrdinalIgnoreCase) == 0;

            if (!result)
                ParCtrlTrace.Tracer.TraceInformation($"WarningLauncher: Ignoring message for user {user}, current user is {_userId}");

            return result;
        }

        private readonly Lazy<ViewNavigator> _viewLauncher;
        private readonly string _userId;
        private readonly ParentalControlTimeProvider _timeProvider;
    }
}
