using System;

namespace NorveVia.UI.Common.Ioc
{
    /// <summary>
    /// Names a contract under which the marked class is offered to the container; a class may name several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(Type contractType)
        {
            ContractType = contractType;
        }

        public Type ContractType { get; }
    }
}
