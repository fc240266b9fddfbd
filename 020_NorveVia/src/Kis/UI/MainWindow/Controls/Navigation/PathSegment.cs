/*
 * Pairs a view and its URI with a command that, when executed, hands this segment to the caller's
 * navigation callback.
 */
using System;
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.MainWindow.Controls.Navigation
{
    public class PathSegment
    {
        public ICommand NavigateToViewCommand { get; }

        public PathSegment(FrameworkElement view, Action<PathSegment> requestNavigate, Uri uri)
        {
            View = view;
            Uri = uri;
            // The callback runs only when the command executes, not during construction.
            NavigateToViewCommand = new DelegateCommand(() => requestNavigate(this));
        }

        public FrameworkElement View { get; }

        public Uri Uri { get; }
    }
}
