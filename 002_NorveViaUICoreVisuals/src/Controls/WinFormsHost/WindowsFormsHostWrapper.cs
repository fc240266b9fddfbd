using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using JetBrains.Annotations;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Visuals.Fonts;

namespace NorveVia.UI.Core.Visuals.Controls.WinFormsHost
{
	/// <summary>
	/// Hosts a Windows Forms child, disposes itself when its DispositionContext is disposed, and
	/// can skip DPI conversion of layout sizes.
	/// </summary>
	public sealed class WindowsFormsHostWrapper :
		WindowsFormsHost
	{
		public WindowsFormsHostWrapper()
		{
			Trace.TraceInformation("WindowsFormsHost is created");
			Loaded += (o,
				e) =>
			{
				Trace.TraceInformation("WindowsFormsHost is loaded");
				// Loaded can fire again after re-parenting, so the context is looked up each time
				// and the subscription moves to the new one.
				DispositionContext newContext = DispositionContext.Get(this);

				if (newContext == null)
				{
					Trace.TraceError("Cannot find DispositionContext. It might causes memory leak.");
					return;
				}

				if (_dispositionContext == newContext)
				{
					Trace.TraceInformation("DispositionContext not changed, skipping subscription on dispose event");
					return;
				}

				if (_dispositionContext != null)
				{
					Trace.TraceInformation("DispositionContext was changed");

					// Detach from the old context so its disposal no longer disposes this host.
					_dispositionContext.Disposed -= OnContextDisposed;
					_dispositionContext = null;
				}

				newContext.Disposed     += OnContextDisposed;
				_dispositionContext = newContext;
			};
			// NaN never compares equal, so the next arrange always resizes a newly set child.
			ChildChanged += (o,
				e) => _priorConstraint = new Size(double.NaN,
				double.NaN);
			Unloaded += (o,
					e) => Trace.TraceInformation("WindowsFormsHost is unloaded");
		}

		/// <summary>
		/// When true, measure and arrange skip the base host and hand WPF sizes to the child as
		/// whole units without DPI conversion.
		/// </summary>
		public bool DisableDpiScaling { get; set; }

		public static readonly DependencyProperty
			FontFamilyProperty =
				System.Windows.Controls.Control.FontFamilyProperty
					.AddOwner(
						typeof(WindowsFormsHostWrapper),
						new FrameworkPropertyMetadata(
							new System.Windows.Media.FontFamily(ProductFonts.AvailableFontFamily),
							FrameworkPropertyMetadataOptions.Inherits));

		private Size _priorConstraint;

		protected override Size MeasureOverride(Size constraint)
		{
			if (!DisableDpiScaling)
			{
				return base.MeasureOverride(constraint);
			}

			if (Visibility == Visibility.Collapsed || Child == null)
			{
				return new Size(0,
					0);
			}

			System.Drawing.Size proposed = ConstraintToSystemDrawingSize(constraint);

			// The preferred size is clamped so the host never reports more than the constraint
			// offers.
			System.Drawing.Size minSize = Child.GetPreferredSize(proposed);
			Size size    = ToSystemWindowsSize(minSize);
			size.Width  = Math.Min(size.Width,
				constraint.Width);
			size.Height = Math.Min(size.Height,
				constraint.Height);
			return size;
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			if (!DisableDpiScaling)
			{
				return base.ArrangeOverride(finalSize);
			}

			if (Visibility == Visibility.Collapsed || Child == null)
			{
				return new Size(0,
					0);
			}

			System.Drawing.Size proposedBoundsSize = ConstraintToSystemDrawingSize(finalSize);

			// Resizing only when the constraint itself changed stops a child that settles on
			// another size from being resized on every pass.
			if (Child.Size != proposedBoundsSize && finalSize != _priorConstraint)
			{
				_priorConstraint = finalSize;
				Child.Size       = proposedBoundsSize;
			}

			Size actualCalculatedBounds = ToSystemWindowsSize(Child.Size);
			actualCalculatedBounds.Width  = Math.Min(actualCalculatedBounds.Width,
				finalSize.Width);
			actualCalculatedBounds.Height = Math.Min(actualCalculatedBounds.Height,
				finalSize.Height);
			return actualCalculatedBounds;
		}

		private void OnContextDisposed(object sender, EventArgs e)
		{
			Trace.TraceInformation("WindowsFormsHost will be disposed");

			var dispositionContext = _dispositionContext;

			if (dispositionContext != null)
			{
				_dispositionContext = null;
				dispositionContext.Disposed -= OnContextDisposed;
			}

			Dispose(true);

			Trace.TraceInformation("WindowsFormsHost is disposed");
		}

		private static System.Drawing.Size ConstraintToSystemDrawingSize(
			Size size)
		{
			// Infinite extents become 0 instead of saturating to int.MaxValue.
			if (DoubleExtensions.NearlyEqual(size.Width,
				double.PositiveInfinity,
				double.Epsilon))
			{
				size.Width = 0;
			}

			if (DoubleExtensions.NearlyEqual(size.Height,
				double.PositiveInfinity,
				double.Epsilon))
			{
				size.Height = 0;
			}

			return ToSystemDrawingSize(size);
		}

		private static Size ToSystemWindowsSize(
			System.Drawing.Size size) => new Size(size.Width,
			size.Height);

		private static System.Drawing.Size ToSystemDrawingSize(
			Size size) => new System.Drawing.Size(ToBoundedInt(size.Width),
			ToBoundedInt(size.Height));

		/// <summary>
		/// Clamps to the int range; Convert.ToInt32 rounds halves to even, so 2.5 gives 2 and 3.5
		/// gives 4.
		/// </summary>
		private static int ToBoundedInt(
			double value) => value > int.MaxValue
			? int.MaxValue
			: value <                    int.MinValue
				? int.MinValue
				: Convert.ToInt32(value);

		private static readonly ComponentTracer Trace =
			ComponentTracer
				.Get(
					CoreTraceComponents
						.CustomControls);

		private DispositionContext _dispositionContext =
			new DispositionContext();
	}
}
