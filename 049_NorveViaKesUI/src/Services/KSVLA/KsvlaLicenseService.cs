/*
 * Works out the KSVLA license picture once, in the constructor, from the key's licensed objects:
 * whether the Enterprise object is present, which unit type the license counts, and how many units
 * it has. GetLicenseInfo keeps only the ids listed in _ksvlaLicenseObjects and moves Enterprise
 * into its own flag. It then matches the remaining set against a few fixed shapes, and anything
 * unmatched falls back to Computer with zero units. The result is logged and held in read-only
 * properties.
 */
using System.Linq;
using NorveVia.Kes.UI.Services.Licensing;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Services.KSVLA;

public sealed class KsvlaLicenseService : IKsvlaLicenseService
{
    public KsvlaLicenseService(CheckInfoT checkInfoT)
    {
        // The tracer is created before GetLicenseInfo runs because that method logs through it.
        _tracer = ComponentTracer.Get("Licensing", this);
        (IsEnterprise, LicenseUnitType, LicenseUnitCount) = GetLicenseInfo(checkInfoT);
        _tracer.TraceInformation($"Is enterprise: [{IsEnterprise}]; Unit type: [{LicenseUnitType}]; Units count: [{LicenseUnitCount}]");
    }

    private (bool isEnterprise, LicenseUnitType licenseUnitType, uint licenseUnitCount) GetLicenseInfo(CheckInfoT checkInfoT)
    {
        // Without check info the license is treated as a non-enterprise Computer license with no
        // units.
        if (checkInfoT == null)
        {
            return (false, LicenseUnitType.Computer, 0);
        }

        // Keys are the raw object ids cast to LicenseObjectIDs, and ToDictionary throws if the key
        // lists the same id twice.
        var licensedObjects = checkInfoT.KeyInfo.LicensedObjectList.ToDictionary(lo => (LicenseObjectIDs)lo.LicensedObjectId, lo => lo.ObjectsCount);
        // Intersect drops ids outside the recognised set and yields each remaining id once.
        var foundLicenseObjects = licensedObjects.Keys.Intersect(_ksvlaLicenseObjects).ToList();
        _tracer.TraceInformation($"License objects: [{foundLicenseObjects.Dump()}]");
        // Remove both reports whether Enterprise was present and takes it out of the list, so
        // Enterprise never affects the unit-type matching below.
        var isEnterprise = foundLicenseObjects.Remove(LicenseObjectIDs.Enterprise);

        var licenseUnitType = LicenseUnitType.Computer;
        uint licenseUnitCount = 0;
        // Exactly Server plus Workstation counts both kinds; for example, 5 server objects and 20
        // workstation objects give ServerAndComputer with 25 units.
        if (foundLicenseObjects.Count == 2 && foundLicenseObjects.Contains(LicenseObjectIDs.Server) && foundLicenseObjects.Contains(LicenseObjectIDs.Workstation))
        {
            licenseUnitType = LicenseUnitType.ServerAndComputer;
            licenseUnitCount = licensedObjects[LicenseObjectIDs.Server] + licensedObjects[LicenseObjectIDs.Workstation];
        }
        else if (foundLicenseObjects.Count == 2 && foundLicenseObjects.Contains(LicenseObjectIDs.Node) &&
                 foundLicenseObjects.Contains(LicenseObjectIDs.KesBundle))
        {
            // When Node and KesBundle appear together, only the Node count is used and the
            // bundle's count is ignored.
            licenseUnitType = LicenseUnitType.Node;
            licenseUnitCount = licensedObjects[LicenseObjectIDs.Node];
        }
        else if (foundLicenseObjects.Count == 1)
        {
            (licenseUnitType, licenseUnitCount) = foundLicenseObjects.FirstOrDefault() switch
            {
                LicenseObjectIDs.Core => (LicenseUnitType.Core, licensedObjects[LicenseObjectIDs.Core]),
                LicenseObjectIDs.Cpu => (LicenseUnitType.Cpu, licensedObjects[LicenseObjectIDs.Cpu]),
                LicenseObjectIDs.Node => (LicenseUnitType.Node, licensedObjects[LicenseObjectIDs.Node]),
                LicenseObjectIDs.Server => (LicenseUnitType.Server, licensedObjects[LicenseObjectIDs.Server]),
                LicenseObjectIDs.Workstation => (LicenseUnitType.Computer, licensedObjects[LicenseObjectIDs.Workstation]),
                _ => (LicenseUnitType.Computer, 0u)
            };
        }

        // Other shapes keep Computer with zero units: no recognised ids, three or more ids, a pair
        // other than the two above, or KesBundle alone.
        return (isEnterprise, licenseUnitType, licenseUnitCount);
    }
    /// <summary>
    /// The ids this service recognises; any other licensed object in the key is ignored.
    /// </summary>
    private static readonly LicenseObjectIDs[] _ksvlaLicenseObjects = {
        LicenseObjectIDs.Node,
        LicenseObjectIDs.Cpu,
        LicenseObjectIDs.Server,
        LicenseObjectIDs.Workstation,
        LicenseObjectIDs.Core,
        LicenseObjectIDs.Enterprise,
        LicenseObjectIDs.KesBundle
    };
    public bool IsEnterprise { get; }
    public LicenseUnitType LicenseUnitType { get; }
    public uint LicenseUnitCount { get; }

    private readonly ComponentTracer _tracer;
}
