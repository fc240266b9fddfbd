using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList
{
    /// <summary>
    /// Id must match the native interface identifier exactly.
    /// </summary>
    [Interface(
        Id = 700755358u
    )]
    public interface IRegionList : IDisposable, IUnknownInterface
    {
        /// @brief Retrieves a region list from UCP server
        /// @param completionCallback Callback that will be called upon operation completion
        /// @param operationController The controller for aborting an operation
        /// @return Operation result code
        ResultCode AsyncGetRegionList(
            IGetRegionListCallback completionCallback,
            out IAsyncOperationController operationController);

        /// @brief Retrieves a region list from UCP server for the specified service
        /// @param serviceId Service identifier
        /// @param completionCallback Callback that will be called upon operation completion
        /// @param operationController The controller for aborting an operation
        /// @return Operation result code
        ResultCode AsyncGetRegionListForService(
            uint serviceId,
            IGetRegionListCallback completionCallback,
            out IAsyncOperationController operationController);
    }
}
