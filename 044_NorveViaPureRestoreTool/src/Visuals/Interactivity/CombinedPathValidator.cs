/*
 * Runs a list of path validators in insertion order and reports the first error other than None.
 * It returns None if every validator passes or the list is empty. CombinedValidator is bound to
 * this list, so validators added later still take part.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
    public sealed class CombinedPathValidator : List<Func<string, PathValidationError>>
    {
        #region Properties

        public Func<string, PathValidationError> CombinedValidator => this.GetCombinedValidator;

        #endregion

        private PathValidationError GetCombinedValidator(string path)
        {
            foreach (var pathValidator in this)
            {
                var pathValidationError = pathValidator(path);
                if (pathValidationError != PathValidationError.None)
                {
                    return pathValidationError;
                }
            }

            return PathValidationError.None;
        }
    }
}
