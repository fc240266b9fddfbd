/*
 * Returns the stored PLC records that belong to a given PLC type.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;

namespace NorveVia.Kes.UI.Services.Plc
{
    public interface IPlcStorage
    {
        IEnumerable<PlcRecord> GetPlcRecords(PlcTypes plcType);
    }
}
