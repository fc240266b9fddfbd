/*
 * Chains path validators. The first validator to report an error other than None decides the
 * result, so the order of Add matters and later validators are skipped. An empty list accepts
 * every path.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Services.Interactivity
{
    public sealed class CombinedPathValidator : List<Func<string, PathValidationError>>
    {
        public Func<string, PathValidationError> CombinedValidator
        {
            get { return GetCombinedValidator; }
        }

        private PathValidationError GetCombinedValidator(string path)
        {
            foreach (var componentValidator in this)
            {
                var error = componentValidator(path);
                if (error != PathValidationError.None)
                    return error;
            }

            return PathValidationError.None;
        }
    }
}
