// The update task's settings record (native layout updater.KISUpdateSettings), which the updater
// settings controller reads and saves through the task manager as an on-demand task. No caller reads
// its fields yet, so only the wrapper's shape is written; the code gives no native struct id for it,
// so it carries no NativeStructInfo of its own.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Updater
{
    public partial class KISUpdateSettings : EkaStruct, IUnknownStruct
    {
    }
}
