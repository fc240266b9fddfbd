using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Navigation.AttachedProperties
{
    /// <summary>
    /// Declares in XAML that a content control hosts the region of the given name.
    /// </summary>
    public static class RegionProperties
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionProperties), new PropertyMetadata(null, OnRegionNameChanged));

        private static readonly List<(string Name, WeakReference<ContentControl> Host)> Hosts = new List<(string, WeakReference<ContentControl>)>();

        internal static event Action<string, ContentControl> HostDeclared;

        public static string GetRegionName(DependencyObject element) => (string)element.GetValue(RegionNameProperty);

        public static void SetRegionName(DependencyObject element, string value) => element.SetValue(RegionNameProperty, value);

        internal static IEnumerable<(string Name, ContentControl Host)> DeclaredHosts
        {
            get
            {
                foreach (var (name, reference) in Hosts.ToArray())
                {
                    if (reference.TryGetTarget(out var host))
                    {
                        yield return (name, host);
                    }
                }
            }
        }

        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ContentControl host || e.NewValue is not string name || string.IsNullOrEmpty(name))
            {
                return;
            }

            Hosts.RemoveAll(h => !h.Host.TryGetTarget(out _));
            Hosts.Add((name, new WeakReference<ContentControl>(host)));
            HostDeclared?.Invoke(name, host);
        }
    }
}
