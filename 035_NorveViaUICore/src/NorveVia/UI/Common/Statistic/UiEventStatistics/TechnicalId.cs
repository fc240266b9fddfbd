namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Helper class for parsing received techIds.
    /// </summary>
    [DataContract]
    public class TechnicalId
    {
        /// <summary>
        /// Gets or sets name of ViewModel coresponding to event.
        /// </summary>
        [DataMember(Name = "viewmodel", EmitDefaultValue = false, Order = 1)]
        public string ViewModel { get; set; }

        /// <summary>
        /// Gets or sets name of Alert Enum corresponding to event.
        /// </summary>
        [DataMember(Name = "alertTaskEnum", EmitDefaultValue = false, Order = 2)]
        public string AlertTaskEnum { get; set; }

        /// <summary>
        /// Gets or sets name of balloon data corresponding to event.
        /// </summary>
        [DataMember(Name = "balloondata", EmitDefaultValue = false, Order = 3)]
        public string BalloonData { get; set; }

        /// <summary>
        /// Gets or sets name of enum corresponding to event.
        /// </summary>
        [DataMember(Name = "enumValue", EmitDefaultValue = false, Order = 4)]
        public string EnumValue { get; set; }

        /// <summary>
        /// Gets or sets name of UI control corresponding to event.
        /// </summary>
        [DataMember(Name = "control", EmitDefaultValue = false, Order = 5)]
        public string Control { get; set; }

        /// <summary>
        /// Gets or sets name of command corresponding to event.
        /// </summary>
        [DataMember(Name = "command", EmitDefaultValue = false, Order = 6)]
        public string Command { get; set; }

        /// <summary>
        /// Gets or sets name of UI Route command corresponding to event.
        /// </summary>
        [DataMember(Name = "uiRouteCommand", EmitDefaultValue = false, Order = 7)]
        public string UiRouteCommand { get; set; }

        /// <summary>
        /// Gets or sets name of Command Type enum corresponding to event.
        /// </summary>
        [DataMember(Name = "commandTypeEnum", EmitDefaultValue = false, Order = 8)]
        public string CommandTypeEnum { get; set; }

        /// <summary>
        /// Gets or sets name of view corresponding to event.
        /// </summary>
        [DataMember(Name = "view", EmitDefaultValue = false, Order = 9)]
        public string ViewFileName { get; set; }

        /// <summary>
        /// Gets or sets key of UI control corresponding to event.
        /// </summary>
        [DataMember(Name = "controlKey", EmitDefaultValue = false, Order = 10)]
        public string ControlKey { get; set; }

        /// <summary>
        /// Gets or sets flag value corresponding to event.
        /// </summary>
        [DataMember(Name = "flagValue", EmitDefaultValue = false, Order = 11)]
        public string FlagValue { get; set; }

        /// <summary>
        /// Gets or sets view type corresponding to event.
        /// </summary>
        [DataMember(Name = "viewType", EmitDefaultValue = false, Order = 12)]
        public string ViewType { get; set; }

        /// <summary>
        /// Gets or sets additional enum value corresponding to event.
        /// </summary>
        [DataMember(Name = "additionalEnumValue", EmitDefaultValue = false, Order = 14)]
        public string AdditionalEnumValue { get; set; }

        /// <summary>
        /// Gets or sets info about clicked item within the list.
        /// </summary>
        [DataMember(Name = "item", EmitDefaultValue = false, Order = 15)]
        public string Item { get; set; }
    }
}
