using System;

namespace NorveVia.Pure.RestoreTool.Environment
{
    public sealed partial class ParamResolver
    {
        /// <summary>
        /// The resolver is a managed object and answers for no other native interface, like the
        /// other managed implementers of IUnknownInterface.
        /// </summary>
        public T QueryInterface<T>() => throw new NotSupportedException();
    }
}
