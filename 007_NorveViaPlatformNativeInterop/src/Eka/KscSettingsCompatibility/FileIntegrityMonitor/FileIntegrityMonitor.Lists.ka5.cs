// The list views that the integrity monitor's rule policy (PolicyValueec002add) and its rules (scope and
// exclusions) build over their native vectors, under the names those files give them: apl over the rules,
// ajb over the texts (a StringVectorWrapper, the string vector view of Details). Declared in this namespace
// because the layout namespace holds a struct of the name apl that would otherwise answer for it.
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    internal class apl : VectorWrapperBase<FileIntegrityMonitor.Rule>
    {
        public apl(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(FileIntegrityMonitor.Rule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, FileIntegrityMonitor.Rule item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }

    internal class ajb : StringVectorWrapper
    {
        public ajb(IStructHolder holder) : base(holder)
        {
        }
    }
}
