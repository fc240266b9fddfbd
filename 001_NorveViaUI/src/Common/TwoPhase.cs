/*
 * Splits control setup into two phases: the main initializer runs immediately, and the secondary
 * initializers run on the control's first Loaded event.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;

namespace NorveVia.UI.Common;

public class TwoPhase
{
    public static void Initialize(FrameworkElement control, TimeSpan threshold, Action mainInitializer,
        params Action[] secondaryInitializers)
    {
        var stopwatch = Stopwatch.StartNew();
        mainInitializer();

        RoutedEventHandler handler = null!;
        handler = (sender, args) =>
        {
            // If Loaded arrives within the threshold of the start, the secondaries run inline.
            // With a 100 ms threshold, a Loaded at 80 ms runs them now, while a Loaded at 150 ms
            // queues each one on the dispatcher at Loaded priority instead.
            if (stopwatch.Elapsed < threshold)
            {
                foreach (var secondaryInitializer in secondaryInitializers)
                {
                    secondaryInitializer();
                }
            }
            else
            {
                foreach (var secondaryInitializer in secondaryInitializers)
                {
                    control.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, secondaryInitializer);
                }
            }

            // Removing the handler makes this happen only once; a control that never loads never
            // runs the secondaries.
            control.Loaded -= handler;
        };

        control.Loaded += handler;
    }
}
