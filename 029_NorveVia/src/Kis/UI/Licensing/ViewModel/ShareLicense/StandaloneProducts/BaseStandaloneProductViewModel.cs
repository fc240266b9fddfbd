/*
 * Base for standalone-product view models: subclasses supply activation, the download command is
 * set once at initialization, and the parent view type is appended to command technical ids for UI
 * event statistics.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Behaviors;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts
{
	[UiEventStatistics]
	public abstract class BaseStandaloneProductViewModel : BaseViewModel, IStandaloneProductBehavior, IActivationAware, ICommandTechnicalIdModifier
	{
        private bool _isInstalled;
        private readonly Type _parentViewType;
        public abstract void Activate();

        public abstract void Deactivate();

		protected BaseStandaloneProductViewModel( Type parentViewType )
		{
			// The view type is required because every command technical id built here includes it.
			_parentViewType = Guard.EnsureArgumentIsNotNull( parentViewType );
		}
        
		public bool IsInstalled 
		{ 
			get => _isInstalled;
			set => SetProperty(ref _isInstalled, value);
		}

		public ICommand DownloadCommand { get; init; }

		/// <summary>
		/// Explicit implementation, so this hook is reachable only through the interface; the
		/// command argument is not used.
		/// </summary>
		void ICommandTechnicalIdModifier.ModifyCommandTechnicalId( CommandInfo command, TechnicalIdBuilder builder )
		{
			builder.AppendViewType( _parentViewType );
		}
	}
}
