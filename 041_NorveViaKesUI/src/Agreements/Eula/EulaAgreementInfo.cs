/*
 * Immutable record holding an agreement's Guid identifier, its text and a patch title, all set
 * once by the constructor.
 */
using System;

namespace NorveVia.Kes.UI.Agreements.Eula
{
    public class EulaAgreementInfo
    {
        public EulaAgreementInfo(Guid id, string text, string patchTitle)
        {
            Id = id;
            Text = text;
            PatchTitle = patchTitle;
        }

        public Guid Id { get; }

        public string Text { get; }

        public string PatchTitle { get; }
    }
}
