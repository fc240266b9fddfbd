/*
 * Maps rows of the anti-bridging view to a device-control event that carries two nested
 * connections, the blocked one and the active one, each with a name, a description and a network
 * connection type.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using LinqToDB.Mapping;
using System;

namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
    /// <summary>
    /// Class-level Column attributes pair each dotted name with a path into the nested connection
    /// objects, so the flat view columns fill those nested members.
    /// </summary>
    [Table(Name = "AntiBridgingReport_raw")]
    [Column("BlockedConnection.Name", "BlockedConnection.Name")]
    [Column("BlockedConnection.Description", "BlockedConnection.Description")]
    [Column("BlockedConnection.Type", "BlockedConnection.Type")]
    [Column("ActiveConnection.name", "ActiveConnection.Name")]
    [Column("ActiveConnection.description", "ActiveConnection.Description")]
    [Column("ActiveConnection.Type", "ActiveConnection.Type")]
    public sealed class AntiBridgingReport : BaseDeviceControlEvent
    {
        /// <summary>
        /// Both connections start as empty instances, so a newly constructed report never holds
        /// null here.
        /// </summary>
        public AntiBridgingConnection BlockedConnection { get; set; } = new AntiBridgingConnection();
        public AntiBridgingConnection ActiveConnection { get; set; } = new AntiBridgingConnection();
    }

    public sealed class AntiBridgingConnection
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public NetworkConnectionType Type { get; set; }
    }
}
