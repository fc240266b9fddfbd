/*
 * Lookless control for one install component's row, exposing a name, a description, two icon
 * geometries and its current InstallationStage. The static constructor keys its default style to
 * this type, so its appearance comes entirely from a theme style for InstallComponentControl. The
 * class holds no template parts and no change handlers, so which icon appears at each stage is
 * decided only by that style.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.ComponentModel;
using NorveVia.UI.Framework.Hardcode;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit;
using NorveVia.UI.Framework.UiKit.Controls.Base;
using NorveVia.UI.Framework.UiKit.Controls.Extensions;
using NorveVia.UI.Framework.UiKit.Services;
using NorveVia.UI.Framework.UiKit.ViewModel;
using NorveVia.UI.Framework.View.Behaviors;

namespace NorveVia.Setup.UI.Visuals.Controls
{
	/// <summary>
	/// No explicit values are given, so NotInstalled is 0, which is also the dependency property's
	/// default; a new control therefore reports NotInstalled until a stage is set.
	/// </summary>
	public enum InstallationStage
	{
		NotInstalled,
		Installing,
		Installed
    }

	public class InstallComponentControl : Control
	{
        static InstallComponentControl()
		{
			// Without this override WPF would resolve the plain Control style, which supplies no
			// template, and the control would draw nothing of its own.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(InstallComponentControl), new FrameworkPropertyMetadata(typeof(InstallComponentControl)));
		}

		public static readonly DependencyProperty InstallationStageProperty = DependencyProperty.Register(
			nameof(InstallationStage), typeof(InstallationStage), typeof(InstallComponentControl));

		/// <summary>
		/// Registered without a default, so the geometry stays null until a style or binding
		/// supplies one.
		/// </summary>
		public static readonly DependencyProperty NotInstalledIconProperty = DependencyProperty.Register(
			nameof(NotInstalledIcon), typeof(Geometry), typeof(InstallComponentControl));

		public static readonly DependencyProperty InstalledIconProperty = DependencyProperty.Register(
			nameof(InstalledIcon), typeof(Geometry), typeof(InstallComponentControl));

		public static readonly DependencyProperty ComponentNameProperty = DependencyProperty.Register(
			nameof(ComponentName), typeof(Object), typeof(InstallComponentControl));

		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
			nameof(Description), typeof(Object), typeof(InstallComponentControl));

		public InstallationStage InstallationStage
		{
			get => (InstallationStage)GetValue(InstallationStageProperty);
			set => SetValue(InstallationStageProperty, value);
		}

		public Geometry NotInstalledIcon
		{
			get => (Geometry)GetValue(NotInstalledIconProperty);
			set => SetValue(NotInstalledIconProperty, value);
		}

		public Geometry InstalledIcon
        {
			get => (Geometry)GetValue(InstalledIconProperty);
			set => SetValue(InstalledIconProperty, value);
		}

		/// <summary>
		/// Typed as Object, so it can hold plain text or a whole element, and no ToString
		/// conversion happens in code.
		/// </summary>
		public Object ComponentName
		{
			get => GetValue(ComponentNameProperty);
			set => SetValue(ComponentNameProperty, value);
		}

		public Object Description
		{
			get => GetValue(DescriptionProperty);
			set => SetValue(DescriptionProperty, value);
		}
	}

}
