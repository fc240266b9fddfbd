using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// Extends the Prism journal, so callers can still use the plain IRegionNavigationJournal
    /// members alongside these.
    /// </summary>
    [PublicAPI]
    public interface IRegionNavigationExtendedJournal : IRegionNavigationJournal
    {
        /// <summary>
        /// Значение true, если навигация в текущий момент осуществляется вглубь истории
        /// </summary>
        bool IsGoingBack { get; }

        /// <summary>
        /// true, если навигация в настоящий момент осуществляется вглубь истории вызовом метода GoBack() с переданным настраиваемым обратным вызовом <see cref="GoBack(Action{NavigationResult})"/>
        /// </summary>
        bool IsGoingLoopBack { get; }
        /// <summary>
        /// Доступ к предыдущему элементу истории независимо от типа обратного перехода
        /// </summary>
        IRegionNavigationJournalEntry PreviousEntry { get; }


        /// <summary>
        /// Sets IsGoingLoopBack while this overload runs, which lets observers tell it apart from a
        /// plain GoBack().
        /// </summary>
        void GoBack(Action<NavigationResult> navigationCallback);

        /// <summary>
        /// The explicit public modifier changes nothing, since interface members are public by
        /// default.
        /// </summary>
        public ViewNavigationResult SmartNavigate(Uri uri);
        /// <summary>
        /// The navigationAction overload is the one session-id logic treats as manual navigation
        /// when no action is passed.
        /// </summary>
        ViewNavigationResult SmartNavigate(Uri uri, Action navigationAction);

        /// <summary>
        /// Проверяет наличие вьюшки в истории
        /// </summary>
        /// <param name="uri">uri вьюшки</param>
        /// <returns></returns>
        bool HasInHistory(Uri uri);

        /// <summary>
        /// Возвращает историю
        /// </summary>
        /// <returns></returns>
        ICollection<IRegionNavigationJournalEntry> GetHistory();
    }
}
