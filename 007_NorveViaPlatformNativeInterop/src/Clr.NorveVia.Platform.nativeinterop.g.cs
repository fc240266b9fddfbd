using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.AlternativeModels;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.BackupData;
using NorveVia.Platform.NativeInterop.Eka.Drivers.TransactionLog;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IDisk;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IKernel;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISyscc;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IFileToProcessRequestProcessor.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IWebcamInterception.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IWebcamInterception;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Events;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Database;
using NorveVia.Platform.NativeInterop.Eka.ProductComponentPlatform.Heartbeat;
using NorveVia.Platform.NativeInterop.Eka.SubsystemMDR.Public;
using NorveVia.Platform.NativeInterop.Eka.Common.Protocol.Atp;
using NorveVia.Platform.NativeInterop.Eka.Common.Monitoring.Clients;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISDK;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISDK.Cli;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISDK.Cli.Interdomain;
using NorveVia.Platform.NativeInterop.Eka.Hips.Sdk;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IZCert.Core;
using NorveVia.Platform.NativeInterop.Eka.Common.Monitoring.Hips;
using NorveVia.Platform.NativeInterop.RemoteCallTransport;
using NorveVia.Platform.NativeInterop.RemoteCallTransport.Serializer;
using NorveVia.Platform.NativeInterop.Eka.Connectors.Av.StreamScanner;
using NorveVia.Platform.NativeInterop.Eka.Connectors.Av;
using NorveVia.Platform.NativeInterop.Eka.Connectors.Scom;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IConfigurationManager;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISDK.Cli.Client;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISDK.Core.Cli.Client;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISDK.Cli.Server;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISDK.Core.Cli.Server;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IKernel.OutboundNotificationsMonitor;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.IKernel.ActionsOperations;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.Klim;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.NativeInterop.Eka.MonitoringProducts.ISDK.Prague;
using NorveVia.Platform.NativeInterop.Eka.PSeBolt;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;
using NorveVia.Platform.NativeInterop.Eka.Common.Documents.Infocenter;
using NorveVia.Platform.NativeInterop.Eka.Storage;
using NorveVia.Platform.NativeInterop.Eka.Common.Storage;
using NorveVia.Platform.NativeInterop.Eka.Common.Transport;
using NorveVia.Platform.NativeInterop.Eka.Common.Transport.All.Common.Transport;
using NorveVia.Platform.NativeInterop.Eka.Common.Protocol.Soap;
using NorveVia.Platform.NativeInterop.Eka.Common.Protocol.Transport;
using NorveVia.Platform.NativeInterop.Eka.Common.Services;
using NorveVia.Platform.NativeInterop.Eka.Common.ComponentsManagement;
using NorveVia.Platform.NativeInterop.Eka.StatusStorage;
using NorveVia.Platform.NativeInterop.Eka.Common.Status;
using NorveVia.Platform.NativeInterop.Eka.Common.Storage.EventLog;
using NorveVia.Platform.NativeInterop.Common.QBH;
 
using global::System.Collections.Generic;
using global::System.Text;
using global::System.Xml.Serialization;
using global::System.Xml.Schema;
using global::System.Xml;
using NorveVia.Platform.NativeInterop.Eka.Common.Transport.HttpTransport;
using global::NorveVia.Platform.NativeInterop.Details.StructHolderExtensions;
using global::NorveVia.Platform.NativeInterop.Details;
using global::License.Defs;
using global::ksn.common;
using global::System.Diagnostics.CodeAnalysis;
using global::License.Defs.KLicence;
using global::NorveVia.Platform.NativeInterop.Eka.Common.Protocol.Proxy;
using global::eka.database;
using global::eka.aux_serializers;

using global::custom.cpp.std.vector;
using global::custom.cpp.std.vector.@byte;
using global::custom.cpp.std.vector.@string;
using global::custom.cpp.std.vector.wstring;
using global::Std;
using global::Std.List;
namespace NorveVia.Platform.NativeInterop
{
    internal partial class Module1
    {
    #region Class members
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void aasi(global::eka.DirectServiceStrategy* stream);
    #endregion class members

        internal static unsafe EkaStruct pps(IStructHolder holder, void *ptr, uint id)
        {
            EkaStruct val = null;
            if (ppr(holder, ptr, id, ref val))
                return val;
            throw new NotSupportedException(string.Format("struct with id 0x{0:X}", id));
        }
        internal static unsafe void ppv ( global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcStorageEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents)listener;
        }
        internal static unsafe int ppw ( global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcStorageEventsStub* stub, global::eka.types.fr* items)
        {
            global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents listener = rnd((global::NorveVia.UI.Clr.bjh*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            global::System.Collections.Generic.IList<string> itemList = tiv(items);
            try
            {
                bool success = listener.OnPlcItemsAdded(itemList);
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int ppx ( global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcStorageEventsStub* stub, global::eka.types.fr* items)
        {
            global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents listener = rnd((global::NorveVia.UI.Clr.bjh*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            global::System.Collections.Generic.IList<string> itemList = tiv(items);
            try
            {
                bool success = listener.OnPlcItemsDeleted(itemList);
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int ppy ( global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcStorageEventsStub* stub, global::eka.types.fr* items)
        {
            global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents listener = rnd((global::NorveVia.UI.Clr.bjh*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            global::System.Collections.Generic.IList<string> itemList = tiv(items);
            try
            {
                bool success = listener.OnPlcItemsModified(itemList);
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void ppz ( global::eka.avn* stream)
        {
            aasi((global::eka.DirectServiceStrategy*)stream);
        }
        internal static unsafe void pqc ( global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationEvents)listener;
        }
        internal static unsafe int pqd ( global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationEvents listener = rna((global::NorveVia.UI.Clr.bjg*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnNeedToResendRegistrationForm();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int pqe ( global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationEvents listener = rna((global::NorveVia.UI.Clr.bjg*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnNeedToShowRegistrationForm();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int pqf ( global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationEvents listener = rna((global::NorveVia.UI.Clr.bjg*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnRegistrationCompleted();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void pqi ( global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.KesKartMigrationDistributiveEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents)listener;
        }
        internal static unsafe int pqj ( global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.KesKartMigrationDistributiveEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents listener = rmx((global::NorveVia.UI.Clr.bjf*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnDistributiveIsReady();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void pqm ( global::NorveVia.Platform.NativeInterop.Eka.Product.KsnAgreementRequstBreakerEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementRequstBreakerEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementRequstBreakerEvents)listener;
        }
        internal static unsafe int pqn ( global::NorveVia.Platform.NativeInterop.Eka.Product.KsnAgreementRequstBreakerEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementRequstBreakerEvents listener = rmt((global::NorveVia.UI.Clr.bje*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.CloseAllRequests();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void pqq ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueueEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueueEvents)listener;
        }
        internal static unsafe int pqr ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueueEvents listener = rmr((global::NorveVia.UI.Clr.bjd*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnBalloonQueueNotEmpty();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int pqs ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueEventsStub* stub, global::eka.types.fb* toastTag)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueueEvents listener = rmr((global::NorveVia.UI.Clr.bjd*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnBalloonsRemovedByTag(pja(toastTag));
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void pqv ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationQueueEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueueEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueueEvents)listener;
        }
        internal static unsafe int pqw ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationQueueEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueueEvents listener = rmo((global::NorveVia.UI.Clr.bjb*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnNotificationReady();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int pqx ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationQueueEventsStub* stub, ulong sessionId, global::eka.types.fb* toastTag)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueueEvents listener = rmo((global::NorveVia.UI.Clr.bjb*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnNotificationRemovedByTag(sessionId, pja(toastTag));
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void pra ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AdvancedDisinfectionEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionEvents)listener;
        }
        internal static unsafe int prb ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AdvancedDisinfectionEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionEvents listener = rml((global::NorveVia.UI.Clr.bja*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnAdvancedDisinfectionStartRequested();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int prc ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AdvancedDisinfectionEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionEvents listener = rml((global::NorveVia.UI.Clr.bja*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnAdvancedDisinfectionStarted();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void prf ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents)listener;
        }
        internal static unsafe int prg ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsStub* stub, global::eka.aoj channelId, uint traceLevel)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents listener = rmj((global::NorveVia.UI.Clr.biz*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnChannelEnabled(rxt(channelId), traceLevel);
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int prh ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsStub* stub, global::eka.aoj channelId)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents listener = rmj((global::NorveVia.UI.Clr.biz*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnChannelDisabled(rxt(channelId));
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int pri ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents listener = rmj((global::NorveVia.UI.Clr.biz*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnUpdateTracerConfig();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void prl ( global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.CompatibleSettingsEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsEvents)listener;
        }
        internal static unsafe int prm ( global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.CompatibleSettingsEventsStub* stub, uint id)
        {
            global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsEvents listener = rmh((global::NorveVia.UI.Clr.bix*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnChanged(id);
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void prp ( global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.ComponentStatusChangeEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents)listener;
        }
        internal static unsafe int prq ( global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.ComponentStatusChangeEventsStub* stub, global::eka.types.fb* componentId, global::product.facade.component_status_provider.ComponentStatus* componentStatus)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents listener = rmd((global::NorveVia.UI.Clr.biw*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnStatusChanged(pja(componentId), rxw(componentStatus));
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int prt ( global::NorveVia.Platform.NativeInterop.Eka.Product.ModuleInventoryCallbackStub* stub, global::product.ExecutableInfo* info)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.IModuleInventoryCallback listener = rly((global::NorveVia.UI.Clr.biv*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnExecutableFound(rxx(info));
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe int pru ( global::NorveVia.Platform.NativeInterop.Eka.Product.ModuleInventoryCallbackStub* stub)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.IModuleInventoryCallback listener = rly((global::NorveVia.UI.Clr.biv*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnCompleted();
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void prx ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedAgreementsEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedAgreementsEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedAgreementsEvents)listener;
        }
        internal static unsafe int pry ( global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedAgreementsEventsStub* stub, global::licensing.agreements.AcceptanceFact* changedFact)
        {
            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedAgreementsEvents listener = rlt((global::NorveVia.UI.Clr.bis*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnAcceptanceFactChanged(ryd(changedFact));
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void psb ( global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ViisConnectionStatusEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IViisConnectionStatusEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IViisConnectionStatusEvents)listener;
        }
        internal static unsafe int psc ( global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ViisConnectionStatusEventsStub* stub, global::eka.types.ei* serviceAddress, global::eka.afl status)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IViisConnectionStatusEvents listener = rlp((global::NorveVia.UI.Clr.bir*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnViisConnectionStatusChanged(pja(serviceAddress), rtm(status));
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void psf ( global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.SvmConnectionStatusEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ISvmConnectionStatusEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ISvmConnectionStatusEvents)listener;
        }
        internal static unsafe int psg ( global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.SvmConnectionStatusEventsStub* stub, global::eka.aoo state, global::product.ksvla.SvmConnectionInfo* connectionInfo)
        {
            global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ISvmConnectionStatusEvents listener = rlm((global::NorveVia.UI.Clr.biq*)((byte*)stub + 8));
            if (listener == null)
                return 1;
            try
            {
                bool success = listener.OnSvmConnectionStatusChanged(ryg(state), ryh(connectionInfo));
                return (int)(success ? global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_OK : global::eka.result_code.RtlSuccessCode.RtlSuccessCode_S_FALSE);
            }
            catch (Exception e)
            {
                global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(e);
                return -2147483534;
            }
        }
        internal static unsafe void psj ( global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.PolicyStateEventsStub* stub, global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.IPolicyStateEvents listener)
        {
            global::System.Runtime.InteropServices.GCHandle h = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*((int*)((byte*)stub + 8)));
            h.Target =  (global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.IPolicyStateEvents)listener;
        }
    }
#pragma warning restore

#pragma warning restore
#pragma warning restore

}
