/*
 * Loads the available standards and their languages from an embedded XML resource once, at
 * construction, into a map from standard id to language ids. When PermissionsManager.IsCodeProof
 * is true every standard is loaded; otherwise only the one whose id equals DefaultStandard is
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;
using SellaVan.Common.Application;
using System.Xml.Linq;
using SellaVan.Common.Permissions;

namespace SellaVan.Model.Services
{
    internal class StandardsManager : IStandardsManager
    {
        #region Fields

        private readonly Dictionary<string, IEnumerable<string>> standardsAndLanguages = new Dictionary<string, IEnumerable<string>>();

        #endregion

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardsManager"/> class.
        /// </summary>
        public StandardsManager()
        {
            LoadStandards();
        }

        #endregion Ctors

        public string DefaultStandard
        {
            get { return "CEN"; }
        }

        public Dictionary<string, IEnumerable<string>> StandardsAndLanguages
        {
            // Callers get a copy of the map, so adding or removing entries does not change this
            // instance; the language lists themselves are shared.
            get { return new Dictionary<string, IEnumerable<string>>(standardsAndLanguages); }
        }

        /// <summary>
        /// Load standards data from the resources.
        /// </summary>
        private void LoadStandards()
        {
            try
            {
                XDocument standardsAndLanguagesDoc = XDocument.Parse(SellaVan.Common.Utils.Properties.Resources.Standards);
                var query = 
                    ( SellaVan.Common.Permissions.PermissionsManager.IsCodeProof 
                    ? standardsAndLanguagesDoc.Root.Elements("standard")
                    : standardsAndLanguagesDoc.Root.Elements("standard")
                        .Where(standard => standard.Attribute("id").Value == DefaultStandard)
                    )
                    .Select(standard =>
                        new
                        {
                            Name = standard.Attribute("id").Value,
                            Languages = standard.Elements("language")
                                .Select(language => language.Attribute("id").Value).ToList()
                        }
                    );

                // A repeated standard id overwrites the earlier entry, so the last one in the XML
                // wins.
                foreach (var standardLanguagePair in query)
                    standardsAndLanguages[standardLanguagePair.Name] = standardLanguagePair.Languages;
            }
            catch
            {
                // Any parse error or missing id attribute lands here; the user sees an error
                // dialog naming the file, and the exception is rethrown, so the constructor fails.
                var message = string.Format(Resources.MessageFailedToOpenFile, "StandardsAndLanguages.xml");
                Program.Instance.UI.Dialogs.ShowOkDialog(message, Program.Instance.Environment.ApplicationName, DialogIcons.Stop);
                throw;
            }
        }
    }
}
