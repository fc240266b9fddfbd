/*
 * Callback signature that delivers a region list together with the request's UCP result code.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
namespace NorveVia.Kis.UI.UcpRegistration.Services;

public delegate void RegionsReceivedHandler(UcpResultCode resultCode, IList<Region> regions);
