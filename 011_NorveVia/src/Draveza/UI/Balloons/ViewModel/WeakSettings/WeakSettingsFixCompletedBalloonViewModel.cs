/*
 * Summarises a finished weak-settings fix for a balloon. It exposes the counts of fixed and
 * unfixed settings, a result category derived from them, and a command that opens the
 * weak-settings list. The constructor asserts that the payload reports at least one setting and
 * traces the counts along with the all-fixed flag.
 */
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.WeakSettings
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using IWeakSettingsFixCompletedBalloonData = NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettingsFixCompletedBalloonData;

    public sealed class WeakSettingsFixCompletedBalloonViewModel : BalloonNotificationViewModel<IWeakSettingsFixCompletedBalloonData>
    {
        public WeakSettingsFixCompletedBalloonViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            // Precondition: at least one of the two lists is non-empty. If both were empty,
            // FixResultType would still return AllFailed.
            Guard.Assert(Data.NotFixedWeakSettings.Any() || Data.FixedWeakSettings.Any(),
                "NotFixedWeakSettings or FixedWeakSettings should be more then 0 ");

            BalloonTracer.TraceInformation("Show WeakSettingsFixCompletedBalloon. FixedWeakSettings={0}, NotFixedWeakSettings={1}, AreAllWeakSettingsFixed = {2}",
                Data.FixedWeakSettings.Count, Data.NotFixedWeakSettings.Count, Data.AreAllWeakSettingsFixed);

            ShowWeakSettingsCommand = new DelegateCommand(viewNavigator.ShowWeakSettingsList);
        }

        public int FixedWeakSettings => Data.FixedWeakSettings.Count;

        public int NotFixedWeakSettings => Data.NotFixedWeakSettings.Count;

        /// <summary>
        /// Cases are checked in this order. With 0 fixed and 2 not fixed the result is AllFailed,
        /// and with 3 fixed and 1 not fixed it is SucceededAndFailed. With 3 fixed and 0 not fixed
        /// it is AllSucceeded if AreAllWeakSettingsFixed is true, otherwise
        /// AllSucceededButMoreWsExist. The zero-fixed test comes first, so it wins whatever the
        /// other list holds.
        /// </summary>
        public WeakSettingsFixResultType FixResultType
        {
            get
            {
                if (Data.FixedWeakSettings.Count == 0)
                    return WeakSettingsFixResultType.AllFailed;

                if (Data.NotFixedWeakSettings.Count != 0)
                    return WeakSettingsFixResultType.SucceededAndFailed;

                return Data.AreAllWeakSettingsFixed
                    ? WeakSettingsFixResultType.AllSucceeded
                    : WeakSettingsFixResultType.AllSucceededButMoreWsExist;
            }
        }

        public ICommand ShowWeakSettingsCommand { get; private set; }
    }
}
