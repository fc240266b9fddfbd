/*
 * Chooses a Path's geometry from a resource dictionary by the Path's size. Enabling the behavior
 * on a Path hooks its Loaded event and a style-change notifier kept in a private attached
 * property. Either one calls SelectVector, which works only for a square Path: it looks up the
 * dictionary key equal to the width as invariant text and assigns that Geometry as Data. When no
 * geometry matches, a rectangle outline of the same size is drawn instead.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
	using System.Linq;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Media;
	using Shared.Wpf.Common;
	using Shapes = System.Windows.Shapes;

	public class IconSizeSelectionBehavior : DependencyObject
	{
		

		private static DependencyPropertyChangeNotifier GetStyleChangeNotifier(DependencyObject obj)
		{
			return (DependencyPropertyChangeNotifier)obj.GetValue(StyleChangeNotifierProperty);
		}

		private static void SetStyleChangeNotifier(DependencyObject obj, DependencyPropertyChangeNotifier value)
		{
			obj.SetValue(StyleChangeNotifierProperty, value);
		}

		/// <summary>
		/// Private slot for the notifier that reports changes to the Path's Style property. It is
		/// created on the first IsEnabled change, even a change to false.
		/// </summary>
		private static readonly DependencyProperty StyleChangeNotifierProperty =
			DependencyProperty.RegisterAttached(
				"StyleChangeNotifier",
				typeof(DependencyPropertyChangeNotifier),
				typeof(IconSizeSelectionBehavior));


		public static readonly DependencyProperty VectorsDictionaryProperty =
			DependencyProperty.RegisterAttached(
				"VectorsDictionary",
				typeof(ResourceDictionary),
				typeof(IconSizeSelectionBehavior));

		public static ResourceDictionary GetVectorsDictionary(DependencyObject obj)
		{
			return (ResourceDictionary)obj.GetValue(VectorsDictionaryProperty);
		}

		public static void SetVectorsDictionary(DependencyObject obj, ResourceDictionary value)
		{
			obj.SetValue(VectorsDictionaryProperty, value);
		}


		public static readonly DependencyProperty IsEnabledProperty =
			DependencyProperty.RegisterAttached(
				"IsEnabled",
				typeof(bool),
				typeof(IconSizeSelectionBehavior),
				new PropertyMetadata(false, OnEnabledChanged));

		public static bool GetIsEnabled(DependencyObject obj)
		{
			return (bool)obj.GetValue(IsEnabledProperty);
		}

		public static void SetIsEnabled(DependencyObject obj, bool value)
		{
			obj.SetValue(IsEnabledProperty, value);
		}

		private static void OnEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var path = d as Shapes.Path;

			if (path == null)
			{
				return;
			}

			// The notifier stored on the path is reused, so disabling unsubscribes the same one.
			var styleChangeNotifier = GetStyleChangeNotifier(path) ?? new DependencyPropertyChangeNotifier(path, FrameworkElement.StyleProperty);

			SetStyleChangeNotifier(path, styleChangeNotifier);

			if ((bool)e.NewValue)
			{
				path.Loaded += SelectActualVectorOnLoaded;
				styleChangeNotifier.ValueChanged += SelectActualVectorOnStyleChanged;
			}
			else
			{
				path.Loaded -= SelectActualVectorOnLoaded;
				styleChangeNotifier.ValueChanged -= SelectActualVectorOnStyleChanged;
			}
		}

		private static void SelectActualVectorOnStyleChanged(object sender, System.EventArgs eventArgs)
		{
			SelectVector(sender);
		}

		private static void SelectActualVectorOnLoaded(object sender, RoutedEventArgs e)
		{
			SelectVector(sender);
		}

		private static void SelectVector(object sender)
		{
			if (!(sender is Shapes.Path path))
			{
				return;
			}

			var pathWidth = path.Width;
			var pathHeight = path.Height;

			// Only square icons are handled, so a 16 by 24 Path keeps its current Data.
			// Object.Equals on boxed doubles treats two NaN values as equal, so a Path with
			// neither size set also passes this check.
			if (!Equals(pathWidth, pathHeight))
			{
				return;
			}

			var vectorsDictionary = GetVectorsDictionary(path);

			if (vectorsDictionary == null)
			{
				return;
			}

			// Keys must be strings that equal the width's invariant text: a width of 16 matches
			// "16" and 16.5 matches "16.5", while a key stored as a number never matches. A
			// matching entry that is not a Geometry yields null.
			var vector = vectorsDictionary
				.Keys.Cast<object>()
				.Where(vectorSize => Equals(vectorSize, pathWidth.ToString(CultureInfo.InvariantCulture)))
				.Select(vectorSize => vectorsDictionary[vectorSize] as Geometry)
				.FirstOrDefault();

            path.Data = vector ?? CreatePathStub(pathWidth, pathHeight);
		}

		private static Geometry CreatePathStub(double width, double height)
		{
			// Draws a closed rectangle outline the size of the Path; for 16 by 16 it parses "M0,0
			// h 16 v 16 h -16 v -16". Invariant formatting keeps the decimal point a period in
			// every culture.
			return Geometry.Parse(System.FormattableString.Invariant($"M0,0 h {width} v {height} h {-width} v {-height}"));
		}
	}
}
