using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Platform.Views.NotificationCenter.ViewModel;
using NorveVia.UI.Platform.Services.ViewModel;

namespace NorveVia.Kis.UI.Dashboard.ViewModel
{
    /// <summary>
    /// The main application status enumeration.
    /// </summary>
    public enum DashboardStatus
    {
        // Normal
        ComputerIsProtected,

        // Attention required
        ComputerSecurityIsAtRisk,
        /// <summary>
        /// Members are implicitly numbered from 0 in declaration order. Insert new ones at the end
        /// if the values are stored or compared.
        /// </summary>
        ProtectionMightBeAtRisk,
        
	    ProtectionDisabled,
	    ProtectionPaused,
        LicenseWarning,
        LicenseCritical,
        SubscriptionWarning,
        SubscriptionCritical,
        CustomMessage,
        SomeComponentsAreOff,
        NotDefaultSecurityApplication,
        LicenseModificationExpected,
        LicenseExpiring,
        SubscriptionExpiring,
        EndOfLife
    }

    /// <summary>
    /// The main status action type.
    /// </summary>
    public enum StatusBarActionType
    {
        /// <summary>
        /// None means the status bar shows no action button.
        /// </summary>
        None,
        MakeDefaultSecurityApplication,
        ShowAccountPage,
        ShowNotificationCenter,
        StartDatabaseUpdate,
        RestartOs,
        RestartApplication,
        OpenEndOfLifeUpdateLink,
        // The Kes status bar's action that opens the problem list (KesStatusBarViewModel); no value given: the next free value.
        WhatUpdate
    }

    /// <summary>
    /// Describes the status bar view model.
    /// </summary>
    public interface IStatusBarViewModel : IActivationAware
	{
		#region Properties

        /// <summary>
        /// Gets the default action.
        /// </summary>
        StatusBarActionViewModel DefaultAction { get; }

        /// <summary>
        /// Gets the additional action.
        /// </summary>
        StatusBarActionViewModel AdditionalAction { get; }

        /// <summary>
        /// Gets the dashboard status.
        /// </summary>
        DashboardStatus DashboardStatus { get; }

        /// <summary>
        /// Gets the summary information.
        /// </summary>
        StatusBarSummaryInfo SummaryInfo { get; }

        /// <summary>
        /// Gets the protection information.
        /// </summary>
        StatusBarProtectionInfo ProtectionInfo { get; }

        /// <summary>
        /// Gets the database information.
        /// </summary>
        StatusBarDatabaseInfo DatabaseInfo { get; }

        /// <summary>
        /// Gets the component information.
        /// </summary>
        StatusBarComponentInfo ComponentInfo { get; }

        /// <summary>
        /// Gets the progress information.
        /// </summary>
        StatusBarProgressInfo ProgressInfo { get; }

		/// <summary>
		/// Gets the purchase (buy) button.
		/// </summary>
		IDashboardPurchaseButtonViewModel PurchaseButton { get; }

        /// <summary>
        /// Gets the type of the product.
        /// </summary>
        /// <value>
        /// The type of the product.
        /// </value>
        ProductType ProductType { get; }

        /// <summary>
        /// Gets a value that indicates whether the cube is animated.
        /// </summary>
        bool IsCubeAnimationEnabled { get; }

		#endregion
	}
}
