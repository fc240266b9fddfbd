/*
 * Sends one feature-usage alert made of an EventGroup, an EventAction and an EkaStruct payload.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Stat
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 2798033220u)]
    public interface IPerfToolStat : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "SendFeatureUsageAlert" Method
        /// <summary>
        /// Reports the send through a ResultCode; EventGroup and EventAction come from the imported
        /// feature-usage namespace.
        /// </summary>
        ResultCode SendFeatureUsageAlert(EventGroup eventGroup, EventAction eventAction, EkaStruct payload);
        #endregion
        #endregion
    }    
    #endregion
}
