using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Linq;
using SellaVan.Common.Application.Toolbars;
using SellaVan.Common.Cryptography;
using SellaVan.Common.Document;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Settings;
using SellaVan.Common.Utils.Settings.Readers;
using SellaVan.Common.Utils.Settings.Versioning;
using Xunit;

namespace SellaVan.Tests
{
    public class UtilsTests
    {
        private readonly TestEnvironment environment = TestEnvironment.Instance;

        [Fact]
        public void SaveSettingsAreSavedAndReadBack()
        {
            environment.DataFolder = TestEnvironment.NewFolder();
            Assert.False(new SaveSettingsReader().Read().Autosave);

            new SaveSettings { Autosave = true, AutosaveInterval = 12 }.Save();

            var read = new SaveSettingsReader().Read();
            Assert.True(read.Autosave);
            Assert.Equal(12, read.AutosaveInterval);
        }

        [Fact]
        public void OlderSettingsFileIsUpgradedAndRead()
        {
            environment.DataFolder = TestEnvironment.NewFolder();
            var path = Path.Combine(environment.DataFolder, "settings", "Save.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<Save version=\"5\"><Autosave>true</Autosave><AutosaveInterval>7</AutosaveInterval></Save>");

            SettingsVersioning.Check();

            Assert.Equal("8", XDocument.Load(path).Root.Attribute("version").Value);
            Assert.Equal(7, new SaveSettingsReader().Read().AutosaveInterval);
        }

        [Fact]
        public void ToolbarsLayoutSavedInAnyCultureIsReadBack()
        {
            environment.DataFolder = TestEnvironment.NewFolder();
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                new ToolbarsLayoutSettings { Items = { new BarSettingsItem { BarName = "barGreek", ContainerName = string.Empty, Row = 1, Column = 2, Offset = 0.5, FloatBarOffset = new Point(1.5, 2.5), FloatBarWidth = 80 } } }.Save();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            var read = new ToolbarsLayoutReader().Read().Single();
            Assert.Equal("barGreek", read.BarName);
            Assert.False(read.Visible);
            Assert.Equal(2, read.Column);
            Assert.Equal(new Point(1.5, 2.5), read.FloatBarOffset);
        }

        [Fact]
        public void DocumentFileIsEncodedAndReadBack()
        {
            var path = Path.Combine(TestEnvironment.NewFolder(), "a.cfs");
            var document = XDocument.Parse("<document version=\"25\" type=\"Document\"><properties><property name=\"DefaultStandard\" value=\"CEN\"/></properties></document>");

            DocumentFile.Save(document, path);

            Assert.DoesNotContain("DefaultStandard", File.ReadAllText(path));
            Assert.True(XNode.DeepEquals(document, DocumentFile.Load(path)));
            Assert.Throws<FileNotFoundException>(() => DocumentFile.Load(path + ".missing"));
        }

        [Fact]
        public void DocumentNamingTheMissingLicenceIsRefused()
        {
            var path = Path.Combine(TestEnvironment.NewFolder(), "licensed.cfs");
            DocumentFile.Save(XDocument.Parse("<document version=\"25\" type=\"Document\"><licenses><license name=\"CodeProof\"/></licenses></document>"), path);

            Assert.Throws<LicenseNotFoundException>(() => DocumentFile.Load(path));
        }

        [Fact]
        public void LicensedRegionIsReadOnlyWithItsLicenceNames()
        {
            var region = XElement.Parse("<region type=\"MathExpression\" id=\"1\"><math><mi>x</mi></math></region>");
            var names = new List<string> { "CodeProof" };

            var content = XElementCryptography.Encrypt(region, names);

            Assert.True(XNode.DeepEquals(region, XElementCryptography.Decrypt(content, names)));
            Assert.ThrowsAny<CryptographicException>(() => XElementCryptography.Decrypt(content, new List<string> { "Other" }));
        }
    }
}
