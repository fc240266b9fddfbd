/*
 * Builds UI event statistics. KsdeUiEventFactory extends BaseUiEventFactory with methods that pick
 * an event group and action, attach a statistics data object, sometimes set a feature, and mostly
 * configure a technical-id builder that appends the view model followed by flags or enum values.
 * AbTestStatisticSenderStub and KsdeDummyDeferredUiStatisticSender implement their interfaces
 * without side effects, and the latter is the sender KsdeUIStatisticsHandler receives.
 * UiEventTechnicalIdBuilderExtensions adds toast-specific appends to TechnicalIdBuilder.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Common.Enums;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BdkUiGenerator;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Ab;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core.Attributes;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Core.ViewModel.Statistics;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Windowing.Dialogs;
using NorveVia.UI.Framework.Windowing.Threading;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Updates.Extensions;
using NorveVia.UI.Platform.Updates.Services;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using EventAction = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction;
using EventGroup = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.Platform.NativeInterop.EkaBank;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn;
using NorveVia.UI.Framework.Windowing.Visuals;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NorveVia.Ksde.UI.Settings.ViewModel.UiTheme;
using NorveVia.Ksde.UI.MainWindow.ViewModel;
using NorveVia.Ksde.UI.Toasts;
using VpnProtocol = NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocol;

namespace NorveVia.Ksde.UI.Services.Statistics.UiStatistics
{
    /// <summary>
    /// IsAb answers false for every businessId and WriteEvent ignores all its arguments, so nothing
    /// is written through this sender.
    /// </summary>
    public sealed class AbTestStatisticSenderStub : IAbTestStatisticSender
    {
        public bool IsAb( string businessId ) => false;
        public void WriteEvent( EventGroup eventGroup, EventAction eventAction, EkaStruct payload ) { }
    }

    public class KsdeDummyDeferredUiStatisticSender : IUiStatistics
    {
        /// <summary>
        /// Every event method returns ResultCode.sOk without using its arguments, so callers see
        /// success while no data leaves this object.
        /// </summary>
        public ResultCode NotificationEvent( uint notificationId, IList<byte> data ) => ResultCode.sOk;

        public ResultCode AlertEvent( AlertInfo info, IList<byte> data ) => ResultCode.sOk;

        public ResultCode ClickEvent( string fullName ) => ResultCode.sOk;

        public ResultCode PageNavigationEvent( string fullName ) => ResultCode.sOk;

        public ResultCode SettingChangedEvent( string name, object from, object to ) => ResultCode.sOk;

        public void Dispose( ) { }

        /// <summary>
        /// QueryInterface throws NotSupportedException for every T, so no other interface can be
        /// obtained from this sender.
        /// </summary>
        public T QueryInterface< T >( ) => throw new NotSupportedException( );
    }

    /// <summary>
    /// The constructor takes the concrete KsdeDummyDeferredUiStatisticSender type rather than any
    /// IUiStatistics and forwards it, with the other collaborators, unchanged to
    /// UiEventStatisticsHandler.
    /// </summary>
    public sealed class KsdeUIStatisticsHandler : UiEventStatisticsHandler
    {
        public KsdeUIStatisticsHandler( KsdeDummyDeferredUiStatisticSender sender, IStructSerializer structSerializer, BaseUiEventFactory uiEventFactory, IUiEventSender uiEventSender, DependencyObjectInfoProvider dependencyObjectInfoProvider, Lazy< ISessionIdLogic > sessionIdLogic )
            : base( sender, structSerializer, uiEventFactory, uiEventSender, dependencyObjectInfoProvider, sessionIdLogic ) { }
    }

    public sealed class KsdeUiEventFactory : BaseUiEventFactory
    {
        /// <summary>
        /// The delegate that makes a UiEventBuilder from a group, an action and data goes unchanged
        /// to the base class.
        /// </summary>
        public KsdeUiEventFactory( Func< EventGroup, EventAction, UiStatisticsData, UiEventBuilder > uiEventBuilder )
            : base( uiEventBuilder )
        { }

        /// <summary>
        /// Logged as a Click event whose action is SwitchedOn or SwitchedOff according to
        /// isSwitchedOn. For example, a property "X" with true gives SwitchedOn, and the technical
        /// id holds the view model followed by the flag for "X".
        /// </summary>
        public UiEvent CreatePropertySwitchedEvent( string propertyName, bool isSwitchedOn, object viewModel )
        {
            return CreateUiEventBuilder( EventGroup.Click, isSwitchedOn ? EventAction.SwitchedOn : EventAction.SwitchedOff, new UiStatisticsDataWithId( ) )
                   .ConfigureTechIdBuilder( builder =>
                                            {
                                                builder.AppendViewModel( viewModel );
                                                builder.AppendFlag( propertyName, isSwitchedOn );
                                            } );
        }

        /// <summary>
        /// Both enum setting switches share CreateEnumSettingSwitchedEvent, so VPN protocol and
        /// theme changes are logged identically as Click/Click_Yes and differ only in the enum
        /// appended to the technical id.
        /// </summary>
        public UiEvent CreateVpnProtocolSwitchedEvent( VpnProtocol enumValue, object viewModel ) => CreateEnumSettingSwitchedEvent( enumValue, viewModel );

        public UiEvent CreateUiThemeSwitchedEvent( UiThemeModeType enumValue, object viewModel ) => CreateEnumSettingSwitchedEvent( enumValue, viewModel );

        /// <summary>
        /// Unlike CreatePropertySwitchedEvent, the caller chooses the group. The action is Tick for
        /// true and UnTick for false.
        /// </summary>
        public UiEvent CreateTickSwitchedEvent( EventGroup group, string propertyName, bool value, object viewModel )
        {
            return CreateUiEventBuilder( group, value ? EventAction.Tick : EventAction.UnTick, new UiStatisticsDataWithId( ) )
                   .ConfigureTechIdBuilder(
                       builder =>
                       {
                           builder.AppendViewModel( viewModel );
                           builder.AppendFlag( propertyName, value );
                       } );
        }

        /// <summary>
        /// A Window/Shown event with the DashboardState appended after the view model, so the
        /// technical id tells which state the window was shown in.
        /// </summary>
        public UiEvent CreateMainWindowShownInStateEvent( object viewModel, DashboardState enumValue )
        {
            return CreateUiEventBuilder( EventGroup.Window, EventAction.Shown, new UiStatisticsDataWithId( ) )
                   .ConfigureTechIdBuilder(
                       builder =>
                       {
                           builder.AppendViewModel( viewModel );
                           builder.AppendEnum( enumValue );
                       } );
        }

        /// <summary>
        /// region, region.LocationInfo and ownerViewModel are dereferenced without checks, and the
        /// owner's type name becomes UIWindow. BusinessIdentifier joins group and action, so
        /// Click_Yes gives "Revert.Click_Yes".
        /// </summary>
        public UiEvent CreateFavoriteRevertEvent( UiLocationInfo region, string vpnProvider, object ownerViewModel, object viewModel, EventAction action )
        {
            var revertData = new FavoriteLocationData
                             {
                                 Location = region.LocationInfo.Location,
                                 Category = region.Purpose.ToString( ),
                                 VpnProvider = vpnProvider,
                                 UIWindow = ownerViewModel.GetType( ).Name,
                                 BusinessIdentifier = $"{EventGroup.Revert}.{action}",
                             };

            // The event is tagged with the VPNLocation feature, and the action is appended to the
            // technical id again after the view model.
            return CreateUiEventBuilder( EventGroup.Revert, action, revertData )
                   .SetFeature( UiStatisticsFeature.VPNLocation )
                   .ConfigureTechIdBuilder(
                       builder =>
                       {
                           builder.AppendViewModel( viewModel );
                           builder.AppendEnum( action );
                       } );
        }

        /// <summary>
        /// The three tutorial methods attach VpnTutorialEventData whose PromotedPartner is the
        /// provider's ToString name. They delegate to the base window-shown and click builders and
        /// to CreateWizardPageChangedEvent.
        /// </summary>
        public UiEvent CreateTutorialShownEvent( VpnProvider promotingVpnProvider, object viewModel )
            => CreateWindowShownEvent( viewModel, new VpnTutorialEventData( ) { PromotedPartner = promotingVpnProvider.ToString( ) } );

        public UiEvent CreateTutorialClickEvent( VpnProvider promotingVpnProvider, ClickInfo clickInfo )
            => CreateClickEvent( clickInfo, new VpnTutorialEventData( ) { PromotedPartner = promotingVpnProvider.ToString( ) } );

        public UiEvent CreateTutorialPageChangedEvent( VpnProvider promotingVpnProvider, object viewModel, Enum previousPageEnumDescriptor, Enum currentPageEnumValueDescriptor )
            => CreateWizardPageChangedEvent( viewModel, previousPageEnumDescriptor, currentPageEnumValueDescriptor,
                                             new VpnTutorialEventData( ) { PromotedPartner = promotingVpnProvider.ToString( ) } );

        /// <summary>
        /// A page change is recorded as Window/Shown. The technical id appends the view model, then
        /// the previous page enum, then the current page through AppendCommandTypeEnum.
        /// </summary>
        public UiEvent CreateWizardPageChangedEvent( object viewModel, Enum previousPageEnumDescriptor, Enum currentPageEnumValueDescriptor,
                                                     UiStatisticsData customData = null )
        {
            // Without customData, a fresh UiStatisticsDataWithId is used, so tutorial data
            // replaces it only when supplied.
            return CreateUiEventBuilder( EventGroup.Window, EventAction.Shown, customData ?? new UiStatisticsDataWithId( ) )
                   .ConfigureTechIdBuilder(
                       builder =>
                       {
                           builder.AppendViewModel( viewModel );
                           builder.AppendEnum( previousPageEnumDescriptor );
                           builder.AppendCommandTypeEnum( currentPageEnumValueDescriptor );
                       } );
        }

        /// <summary>
        /// The item string is wrapped in WhatsNewOperationsData, and the caller's action becomes
        /// the WhatsNew event action, tagged with the VpnFeatureV2 feature.
        /// </summary>
        public UiEvent CreateWhatsNewOperationEvent( EventAction action, object viewModel, string itemData )
        {
            var revertData = new WhatsNewOperationsData { Item = itemData };

            return CreateUiEventBuilder( EventGroup.WhatsNew, action, revertData )
                   .SetFeature( UiStatisticsFeature.VpnFeatureV2 )
                   .ConfigureTechIdBuilder(
                       builder =>
                       {
                           builder.AppendViewModel( viewModel );
                           builder.AppendEnum( action );
                       } );
        }

        /// <summary>
        /// Both VPN statement events share CreateVpnStatementEvent.
        /// </summary>
        public UiEvent CreateVpnStatementShownEvent( VpnProvider oldVpnProvider, VpnProvider newVpnProvider, object viewModel )
            => CreateVpnStatementEvent( oldVpnProvider, newVpnProvider, EventGroup.Window, EventAction.Shown, viewModel );

        /// <summary>
        /// The view model comes from clickInfo, and the whole clickInfo is then attached with
        /// SetClickInfo after the common setup.
        /// </summary>
        public UiEvent CreateVpnStatementClickEventOnAcceptButton( VpnProvider oldVpnProvider, VpnProvider newVpnProvider, ClickInfo clickInfo )
            => CreateVpnStatementEvent( oldVpnProvider, newVpnProvider, EventGroup.Click, EventAction.Click_Yes, clickInfo.ViewModel )
                .SetClickInfo( clickInfo );

        /// <summary>
        /// Uses WindowElementActionData, not the UiStatisticsDataWithId of the flag-based events,
        /// and always records Click/Click_Yes whatever the enum value.
        /// </summary>
        private UiEvent CreateEnumSettingSwitchedEvent( Enum enumValue, object viewModel )
        {
            return CreateUiEventBuilder( EventGroup.Click, EventAction.Click_Yes, new WindowElementActionData( ) )
                   .ConfigureTechIdBuilder(
                       builder =>
                       {
                           builder.AppendViewModel( viewModel );
                           builder.AppendEnum( enumValue );
                       } );
        }

        /// <summary>
        /// Returns the builder rather than a finished event so callers can chain more settings such
        /// as SetClickInfo. The old provider goes to ProviderVpn and the new one to
        /// VpnStatementProvider.
        /// </summary>
        private UiEventBuilder CreateVpnStatementEvent( VpnProvider oldVpnProvider, VpnProvider newVpnProvider, EventGroup eventGroup, EventAction eventAction, object viewModel )
        {
            var vpnStatementData = new VpnStatementEventData
                                   {
                                       ProviderVpn = oldVpnProvider.ToString( ),
                                       VpnStatementProvider = newVpnProvider.ToString( )
                                   };

            // Every VPN statement event is tagged VPNProviderEmergencyChange, and its technical id
            // holds only the view model.
            return CreateUiEventBuilder( eventGroup, eventAction, vpnStatementData )
                   .SetFeature( UiStatisticsFeature.VPNProviderEmergencyChange )
                   .ConfigureTechIdBuilder( builder => builder.AppendViewModel( viewModel ) );
        }
    }

    public static class UiEventTechnicalIdBuilderExtensions
    {
        /// <summary>
        /// Name of the parameter read from a toast action string.
        /// </summary>
        private const string ToastActionParameter = "action";

        /// <summary>
        /// Appends only the runtime type name of data, so a payload of class Foo appends "Foo".
        /// Null data fails the guard before anything is appended.
        /// </summary>
        public static void AppendToastTechnicalIdentifier( this TechnicalIdBuilder builder, object data )
        {
            Guard.ArgumentIsNotNull( data );
            builder.AppendBalloonData( data.GetType( ).Name );
        }

        public static void AppendToastCommandTechnicalIdentifier( this TechnicalIdBuilder builder, string action )
        {
            // Parses action into parameters and reads the "action" entry as a ToastAction, falling
            // back to the None default passed to ExtractEnumValue.
            ToastAction commandType = action.ParseParameters( ).ExtractEnumValue( ToastActionParameter, ToastAction.None );
            builder.AppendEnum( commandType );
        }
    }
}
