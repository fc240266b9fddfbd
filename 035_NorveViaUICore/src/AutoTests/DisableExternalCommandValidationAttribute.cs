using System;

namespace NorveVia.UI.Core.AutoTests
{
    /// <summary>
    /// Атрибут, отключающий отправку статистики <see cref="ExternalCommand"/>
    /// Могут быть ситуации, где считать активацию команды неверно
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DisableExternalCommandValidationAttribute : Attribute
    {
        /// <summary>
        /// The description records why counting this command's activation would be wrong.
        /// </summary>
        public DisableExternalCommandValidationAttribute(string description) => 
            Description = description;

        public string Description { get; }
    }
}
