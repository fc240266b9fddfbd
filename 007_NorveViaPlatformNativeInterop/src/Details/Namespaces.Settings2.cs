// Names that the generated settings wrappers alias (using X = ...) and that hold no type they use.

namespace NorveVia.Platform.NativeInterop.Details.HashKey { }
namespace NorveVia.Platform.NativeInterop.Details.IUnknownInterop { }
