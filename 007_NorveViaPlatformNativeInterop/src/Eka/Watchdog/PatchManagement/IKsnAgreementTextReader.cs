/*
 * Declares a reader that, for a patch Guid, fills the agreement text and its id list through ref
 * parameters in the chosen KsnAgreementTextFormat, returning a bool.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

[Interface(Id = 626654791u)]
public interface IKsnAgreementTextReader : IUnknownInterface, IDisposable
{
    bool GetKsnAgreementData(Guid patchId, ref string ksnAgreementData, ref IList<string> ksnAgreementIds, KsnAgreementTextFormat mode);
}
