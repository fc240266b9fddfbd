/*
 * Extends Prism's navigation journal with back and loop-back state, the previous entry, history
 * lookup by URI, a history snapshot, and two SmartNavigate overloads, one of them taking an extra
 * action.
 */
using System;
using System.Collections.Generic;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
  public interface IRegionNavigationExtendedJournal : IRegionNavigationJournal
  {
    bool IsGoingBack { get; }
    bool IsGoingLoopBack { get; }
    IRegionNavigationJournalEntry PreviousEntry { get; }
    void GoBack(Action<NavigationResult> navigationCallback);
    ViewNavigationResult SmartNavigate(Uri uri);
    ViewNavigationResult SmartNavigate(Uri uri, Action navigationAction);
    bool HasInHistory(Uri uri);
    ICollection<IRegionNavigationJournalEntry> GetHistory();
  }
}
