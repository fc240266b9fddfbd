/*
 * Tracks navigation history for a Prism region as a back stack, a forward stack and a current
 * entry, and adds a "loop back" jump to an earlier page that trims the history. GoBack, GoForward
 * and NavigateBackToUri peek their target, request navigation through InternalNavigate, and move
 * entries between stacks only in the success callback. While such a request is in flight,
 * RecordNavigation ignores the navigation it is told about. SmartNavigate stays put on the current
 * Uri, does a fresh navigation for an unseen Uri, or sets IsGoingLoopBack and navigates back for
 * one already in the back stack. Denied navigations are logged; failed ones are logged and
 * rethrown.
 */
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Core.Visuals;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prism.Regions;
using System.Windows;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Common.Navigation
{

    public sealed class RegionNavigationJournal : IRegionNavigationExtendedJournal
    {
        #region fields

        /// <summary>
        /// Most recent previous page is on top; not readonly because the history-removal methods
        /// replace it with a filtered copy.
        /// </summary>
        private Stack<IRegionNavigationJournalEntry> _backStack = new Stack<IRegionNavigationJournalEntry>();
        private readonly Stack<IRegionNavigationJournalEntry> _forwardStack = new Stack<IRegionNavigationJournalEntry>();
        #endregion

        #region Properties

        public bool IsGoingBack
        {
            get;
            private set;
        }

        /// <summary>
        /// Set by SmartNavigateDoAction when the target is already in the back stack; makes
        /// RecordNavigation rewind the stack and NavigateBackToUri pop down to the target; cleared
        /// after each completed journal navigation.
        /// </summary>
        public bool IsGoingLoopBack
        {
            get;
            private set;
        }

        public INavigateAsync NavigationTarget
        {
            get;
            set;
        }

        /// <summary>
        /// Null after Clear, after RemovePage erases the current view, and briefly during a
        /// loop-back rewind, so readers must handle null.
        /// </summary>
        public IRegionNavigationJournalEntry CurrentEntry
        {
            get;
            internal set;
        }

        public bool CanGoBack
        {
            get
            {
                return _backStack.Count > 0;
            }
        }

        public bool CanGoForward
        {
            get
            {
                return _forwardStack.Count > 0;
            }
        }

        /// <summary>
        /// The entry GoBack would navigate to; null when the back stack is empty.
        /// </summary>
        public IRegionNavigationJournalEntry PreviousEntry
        {
            get
            {
                return CanGoBack ? _backStack.Peek() : null;
            }
        }
        #endregion

        #region IRegionNavigationJournal

        public void GoBack()
        {
            GoBack(null);
        }

        /// <summary>
        /// Does nothing, and never invokes the callback, when there is no history; otherwise the
        /// callback runs only after the navigation completes.
        /// </summary>
        public void GoBack(Action<NavigationResult> navigationCallback)
        {
            if (!CanGoBack)
                return;

            IsGoingBack = true;
            IsGoingLoopBack = false;

            NavigateBack(navigationCallback);
        }

        public void GoForward()
        {
            if (!CanGoForward)
                return;

            // Since entry is just peeked from the stack, IRegionMemberLifetime.KeepAlive == false for previous view won't remove KeepAlive views from region. 
            IRegionNavigationJournalEntry entry = _forwardStack.Peek();
            // Captured before navigating so a failure log can name the page that was left.
            Uri previous = CurrentEntry?.Uri;

            IsGoingBack = false;
            IsGoingLoopBack = false;
            
            InternalNavigate(entry, (NavigationResult result) =>
            {
                if (result.Result.GetValueOrDefault())
                {
                    // Popping the forward stack only after success leaves both stacks untouched
                    // when navigation is denied.
                    SetStackEntryAskCurrent(entry, _forwardStack, _backStack);
                }
                else
                {
                    HandleFailedNavigation(result, entry.Uri, previous);
                }
            });

        }

        public void RecordNavigation(IRegionNavigationJournalEntry entry, bool persistInHistory)
        {
            // Navigations started by InternalNavigate are skipped here, because their callback
            // moves the entries between stacks instead.
            if (_isNavigatingInternal)
                return;
            // In loop-back mode this trims the back stack and nulls CurrentEntry, so the old page
            // is not pushed below.
            RewindBackStack(entry);

            // Re-navigating to the current Uri does not push a duplicate: current A, record A, and
            // the back stack is unchanged.
            if (CurrentEntry != null && !IsSameEntry(entry.Uri))
            {
                _backStack.Push(CurrentEntry);
            }

            // Any new navigation invalidates forward history.
            _forwardStack.Clear();

            CurrentEntry = entry;
            IsGoingBack = false;
            IsGoingLoopBack = false;
        }

        public void Clear()
        {
            CurrentEntry = null;
            _backStack.Clear();
            _forwardStack.Clear();
        }

        #endregion

        #region ext

        public bool HasInHistory(Uri uri)
        {
            // Uri's == operator compares by value, not by reference.
            return _backStack.Any(x => x.Uri == uri);
        }

        public ICollection<IRegionNavigationJournalEntry> GetHistory()
        {
            // Copy ordered top first, so index 0 is the most recent previous page.
            return _backStack.ToArray();
        }

        public bool HasViewInHistory(object view)
        {
            return _backStack.Any(x => EntryHasView(x, view));
        }

        public ViewNavigationResult SmartNavigate(Uri uri)
        {
            // The default action navigates back to the matching entry and then discards region
            // views no longer referenced by the journal.
            return SmartNavigateDoAction(uri, () => NavigateBackToUri(ForceCleanupPrevHistory, uri));
        }

        public ViewNavigationResult SmartNavigate(Uri uri, Action navigationAction)
        {
            return SmartNavigateDoAction(uri, navigationAction);            
        }

        public void RemovePage(string escapedViewName)
        {
            // Only CurrentEntry or the back stack is touched; the forward stack is never filtered.
            if (EntryHasViewName(CurrentEntry, escapedViewName))
            {
                NavigationTrace.Tracer.TraceInformation($"Current view is erased: {CurrentEntry?.Uri}");
                CurrentEntry = null;
            }
            else
            {
                RemoveViewFromHistory(escapedViewName);
            }
        }

        public void RemoveFromHistory(Uri uri)
        {
            NavigationTrace.Tracer.TraceInformation($"Erased from navigation history: {uri}");
            // Where enumerates top first, and the Stack constructor pushes in order, so Reverse
            // keeps the order: top C,B,A minus B gives C,A, reversed A,C, pushed back as top C.
            _backStack = new Stack<IRegionNavigationJournalEntry>(_backStack.Where(x => x.Uri != uri).Reverse());
        }

        public void RemoveViewFromHistory(string escapedViewName)
        {
            NavigationTrace.Tracer.TraceInformation($"Erased from navigation history by prefix: {escapedViewName}");
            NavigationTrace.Tracer.TraceInformation($"Journal before erasing: {DumpNavigationStack()}");

            _backStack = new Stack<IRegionNavigationJournalEntry>(_backStack.Where(x => !EntryHasViewName(x, escapedViewName)).Reverse());
            NavigationTrace.Tracer.TraceInformation($"Journal after erasing: {DumpNavigationStack()}");
        }

        public void TraceNavigationStack()
        {
            NavigationTrace.Tracer.TraceInformation(DumpNavigationStack());
        }
        #endregion

        #region private methods

        private void RewindBackStack(IRegionNavigationJournalEntry entry)
        {
            // Target in history: pop down to it and pop it too, so the following RecordNavigation
            // makes it current. Example: back C,B,A and entry B leaves A. Target not in history:
            // LastOrDefault is the bottom (oldest) entry, so for entry X the stack is cut to just
            // A. CurrentEntry is nulled so the page being left is not pushed.
            if (IsGoingLoopBack)
            {
                Uri toUri = entry.Uri;
                if (!HasInHistory(entry.Uri))
                {
                    toUri = _backStack.LastOrDefault()?.Uri;
                }

                PopUntil(toUri);
                if (toUri == entry.Uri)
                    _backStack.Pop();
                CurrentEntry = null;
            }

        }

        private string DumpNavigationStack()
        {
            var builder = new StringBuilder();
            builder.AppendLine($"Current entry: {CurrentEntry?.Uri.OriginalString ?? "empty"}");
            builder.AppendLine($"Navigation backStack:");

            foreach(var entry in _backStack)
            {
                builder.AppendLine(entry.Uri.OriginalString);
            }

            return builder.ToString();
        }

        private ViewNavigationResult SmartNavigateDoAction(Uri uri, Action navigationAction)
        {
            Guard.ArgumentIsNotNull(uri, null, nameof(uri));

            // No request is made; the false result tells the caller the page did not change.
            if (IsSameEntry(uri))
            {
                IsGoingBack = false;
                IsGoingLoopBack = false;

                NavigationTrace.Tracer.TraceInformation($"SmartNavigate(Stay on same URI): {uri}");
                return new ViewNavigationResult(uri.OriginalString, false);
            }
            else
            {
                IsGoingBack = false;

                // An unseen Uri is a plain forward navigation, which RecordNavigation records.
                if (!HasInHistory(uri))
                {
                    // Copied to a local because RecordNavigation clears IsGoingLoopBack during the
                    // navigation, before this callback could read it.
                    bool shouldCheckInactiveViewsLifetime = IsGoingLoopBack; // previous navigation - from back adorner
                    Uri previous = CurrentEntry?.Uri;

                    NavigationTrace.Tracer.TraceInformation($"SmartNavigate: {uri.OriginalString}");
                    NavigationTarget?.RequestNavigate(uri, (r) =>
                    {
                        // A null Result does not compare equal to false, so it is not handled as a
                        // failure here.
                        if (r.Result == false)
                        {
                            HandleFailedNavigation(r, uri, previous);
                        }
                        else
                        {
                            // discard views from prev history - only if IRegionMemberLifetime.KeepAlive == true.
                            // But navigation can be canceled or regions can be used
                            // In this case that views will never be removed.
                            if (shouldCheckInactiveViewsLifetime)
                            {
                                ForceCleanupPrevHistory(r);
                            }
                        }
                    });
            }
            else
            {
                // Tells the navigation action and RecordNavigation to cut the back stack down to
                // the target.
                IsGoingLoopBack = true;

                NavigationTrace.Tracer.TraceInformation($"SmartNavigate(Go back): {uri.OriginalString}");
                navigationAction();
            }
            // Reports a page change even though the request is asynchronous and may still fail.
            return new ViewNavigationResult(uri.OriginalString, true);
        }
      }

        private void ForceCleanupPrevHistory(NavigationResult r)
        {
            if (r.Result.GetValueOrDefault())
            {
                var region = r.Context.NavigationService.Region;

                // Region views matching neither a history entry nor the current entry are handed
                // to the discarding behavior as a synthetic Remove of those views.
                var viewsWithKeepAlive = region.Views.Where(view => !HasViewInHistory(view) && !EntryHasView(CurrentEntry, view)).ToArray();
                if (viewsWithKeepAlive.Count() > 0)
                {
                    DiscardingRegionMemberLifetimeBehavior.OnActiveViewsChanged(region,
                        new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
                            System.Collections.Specialized.NotifyCollectionChangedAction.Remove, viewsWithKeepAlive.ToArray(), 0), true);
                }
            }
        }

        private void HandleFailedNavigation(NavigationResult r, Uri uri, Uri previous)
        {
            string error = $"navigation on '{uri}'. Previous uri '{previous}'. Current uri '{CurrentEntry?.Uri}'";
            // A result without an Error is treated as a denial and only logged as a warning; with
            // an Error it is logged and rethrown from the navigation callback.
            if (r.Error == null)
            {
                NavigationTrace.Tracer.TraceWarning($"Denied {error}");
            }
            else
            {
                NavigationTrace.Tracer.TraceError($"Can't perform {error}");
                throw r.Error ?? new InvalidOperationException("Can't perform " + error);
            }
        }

        private static bool EntryHasView(IRegionNavigationJournalEntry entry, object view)
        {
            if (view == null)
            {
                return false;
            }

            // The view is reduced to its wrapper interface or view type, escaped, and compared
            // with the entry's Uri by name.
            var viewInterface = RegionExtensions.GetWrapperInterfaceOrViewType(view);
            string name = ClassNameEscapeHelper.GetEscapedName(viewInterface);

            return EntryHasViewName(entry, name);
        }

        private static bool EntryHasViewName(IRegionNavigationJournalEntry entry, string escapedViewName)
        {
            if (entry == null || string.IsNullOrEmpty(escapedViewName))
            {
                return false;
            }

            string currentViewUri = entry.Uri.ToString();

            if (string.Equals(currentViewUri, escapedViewName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // A substring hit is confirmed against the Uri with its query removed: "Orders?id=5"
            // matches "Orders" but not "Order".
            if (currentViewUri.IndexOf(escapedViewName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                int indexOfArgumentsBeginning = currentViewUri.IndexOf('?');
                // A '?' at index 0 is not stripped.
                if (indexOfArgumentsBeginning > 0)
                {
                    currentViewUri = currentViewUri.Remove(indexOfArgumentsBeginning);
                }

                return string.Equals(currentViewUri, escapedViewName, StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        private void NavigateBackToUri(Action<NavigationResult> navigationCallback, Uri uri)
        {
            // The first match in top-first history is the most recent matching entry; if none
            // matches, entry is null and navigation is requested with a null Uri.
            var entry = GetHistory().FirstOrDefault(j => uri == j.Uri);

            Uri previous = CurrentEntry?.Uri;

            InternalNavigate(entry, (result) =>
            {
                if (result.Result.GetValueOrDefault())
                {
                    // PopUntil leaves the target on top for SetStackEntryAskCurrent. Example: back
                    // C,B,A, current D, target B: C is popped, D goes to the forward stack, B
                    // becomes current, leaving back stack A.
                    if (IsGoingLoopBack && uri != null)
                    {
                        if (HasInHistory(uri))
                        {
                            PopUntil(uri);
                        }
                    }
                    SetStackEntryAskCurrent(entry, _backStack, _forwardStack);
                }
                else
                {
                    HandleFailedNavigation(result, uri, previous);
                }
                navigationCallback?.Invoke(result);
                // Flags are reset only after the callback, so the callback still sees a loop-back
                // in progress.
                IsGoingBack = false;
                IsGoingLoopBack = false;
            });
        }

        private void NavigateBack(Action<NavigationResult> navigationCallback)
        {
            // Peek, not Pop: the entry leaves the stack only once navigation succeeds.
            IRegionNavigationJournalEntry entry = _backStack.Peek();
            Uri previous = CurrentEntry?.Uri;

            InternalNavigate(entry, (NavigationResult result) =>
                       {
                           if (result.Result.GetValueOrDefault())
                           {
                               SetStackEntryAskCurrent(entry, _backStack, _forwardStack);
                           }
                           else
                           {
                               HandleFailedNavigation(result, entry.Uri, previous);
                           }
                           navigationCallback?.Invoke(result);
                           IsGoingBack = false;
                           IsGoingLoopBack = false;
                       });
        }

        private bool IsSameEntry(Uri uri)
        {
            return CurrentEntry != null && uri == CurrentEntry.Uri;
        }

        private void PopUntil(Uri uri)
        {
            // Trying to pop page that is not in the stack will result in Exception
            while (uri != _backStack.Peek().Uri)
                _backStack.Pop();
        }

        /// <summary>
        /// Assumes entry is the top of from, as the callers peeked it; a null CurrentEntry is not
        /// pushed onto to.
        /// </summary>
        private void SetStackEntryAskCurrent(IRegionNavigationJournalEntry entry, Stack<IRegionNavigationJournalEntry> from, Stack<IRegionNavigationJournalEntry> to)
        {
            NavigationTrace.Tracer.TraceInformation("Set stack entry " + (entry?.Uri?.ToString() ?? "null"));
            if (CurrentEntry != null)
                to.Push(CurrentEntry);

            from.Pop();
            CurrentEntry = entry;
        }

        private bool _isNavigatingInternal;

        private void InternalNavigate(IRegionNavigationJournalEntry entry, Action<NavigationResult> navigationCallback)
        {
            // Set before the request so the RecordNavigation call it triggers is ignored; cleared
            // in the result callback before the caller's callback runs.
            _isNavigatingInternal = true;
            NavigationTarget?.RequestNavigate(entry?.Uri, (NavigationResult navigationResult) =>
            {
                _isNavigatingInternal = false;
                navigationCallback(navigationResult);
            });
        }

        #endregion
    }
}
