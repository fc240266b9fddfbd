using System;

namespace NorveVia.UI.Framework.Mvvm
{
    /// <summary>Represents an extended event's arguments</summary>
    public sealed class CommandEventArgs : EventArgs
    {
        /// <summary>Initialize a new instance of <see cref="CommandEventArgs"/></summary>
        internal CommandEventArgs(object parameter) => Parameter = parameter;

        /// <summary>Gets a command parameter</summary>
        public object Parameter { get; }

        /// <summary>Gets or sets whether the event had been Handled</summary>
        public bool Handled { get; set; }
    }
}
