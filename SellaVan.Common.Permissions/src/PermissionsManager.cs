/*
 * Holds fixed build and license flags, set once when the class is first used.
 */
using System;
using System.Collections.Generic;

namespace SellaVan.Common.Permissions
{
    public static class PermissionsManager
    {
        public const bool IsInternalBuild = false;

        private static readonly List<string> CurrentLicensesNames = new List<string> { "SellaVan" };

        /// <summary>
        /// Needs the list above initialized first; with only "SellaVan" listed, this starts false.
        /// </summary>
        public static bool IsCodeProof = CurrentLicensesNames.Contains("CodeProof");
    }
}
